using UnityEngine;

/// <summary>
/// The device services the menus and the match reach on the object "Etcetera" or
/// "EtceteraManager": push notifications, the e-mail composer and the review prompt.
/// </summary>
public class Etcetera : MonoBehaviour
{
	public static Etcetera instance;
	
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Development builds register with the development keys, released ones with the live keys.
	/// </summary>
	public void RegisterForNotifications()
	{
		if(Debug.isDebugBuild)
			PushNotificationService.Register(Constants.VERSION_BR ? Constants.ETCETERA_DEV_ID_BR : Constants.ETCETERA_DEV_ID,
				Constants.VERSION_BR ? Constants.ETCETERA_DEV_SECRET_KEY_BR : Constants.ETCETERA_DEV_SECRET_KEY);
		else
			PushNotificationService.Register(Constants.VERSION_BR ? Constants.ETCETERA_LIVE_ID_BR : Constants.ETCETERA_LIVE_ID,
				Constants.VERSION_BR ? Constants.ETCETERA_LIVE_SECRET_KEY_BR : Constants.ETCETERA_LIVE_SECRET_KEY);
	}
	
	public void UnregisterForNotifications()
	{
		PushNotificationService.Unregister();
	}
	
	public void EmailComposer()
	{
		MailComposerService.Compose(Strings.MAIL_SUBJECT, Strings.MAIL_MESSAGE);
	}
	
	/// <summary>
	/// Android asks with its own title and message and sends the player to the market page.
	/// </summary>
	public void AskForReview()
	{
		if(Application.platform == RuntimePlatform.Android)
			ReviewService.AskForReview(Strings.ETCETERA_ASK_REVIEW_TITLE_ANDROID, Strings.ETECETERA_ASK_REVIEW_MESSAGE_ANDROID,
				"market://details?id=" + Constants.ETCETERA_ANDROID_MARKET);
		else
			ReviewService.AskForReview(Strings.ETCETERA_ASK_REVIEW_TITLE, Strings.ETECETERA_ASK_REVIEW_MESSAGE,
				Constants.VERSION_BR ? Constants.ETCETERA_ITUNES_URL_BR : Constants.ETCETERA_ITUNES_URL);
	}
}
