/*
 * Singleton that owns the waiting, message and confirmation popups. It builds each one through
 * PopUpFrame.CreatePopUpButtons, shows it with BringIn, plays the click and back sounds the frames
 * request, and stores the pending ConfirmationAction that the confirmation frame's Confirm later
 * sends. The timed purchase waiting popup runs a coroutine that shows an error on timeout if the
 * purchase component is still connecting.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Describes a deferred call for a confirmation popup: the target object and method name used with
/// SendMessage, the popup title and text, and optional parameters. Parameters are null when the
/// first constructor is used.
/// </summary>
public class ConfirmationAction
{
	public GameObject gameObject;
	public string method;
	public string title;
	public string text;
	public object parameters;
	
	public ConfirmationAction(GameObject gameObjectToCall, string methodToInvoke, string title, string text)
	{
		gameObject = gameObjectToCall;
		method = methodToInvoke;
		this.title = title;
		this.text = text;
		parameters = null;
	}
	
	public ConfirmationAction(GameObject gameObjectToCall, string methodToInvoke, object parametersToSend, string title, string text)
	{
		gameObject = gameObjectToCall;
		method = methodToInvoke;
		this.title = title;
		this.text = text;
		parameters = parametersToSend;
	}
}

public class PopUpManager : MonoBehaviour
{
	public AudioClip audioClick;
	public AudioClip audioBack;
	
	public Camera GUICamera;
	
	public PopUpFrame waitingPopUp;
	public PopUpFrame confirmationPopUp;
	public PopUpFrame messagePopUp;

	public static PopUpManager instance;
	/// <summary>
	/// True only on the component that claimed the static instance, so OnDestroy on a duplicate
	/// leaves the instance alone.
	/// </summary>
	private bool bInstance;
	
	public UIButton confirmationButton;
	
	public ConfirmationAction confirmationAction;
	
	private IAP iap;
	
	// CORUTINE STATUS
	private float deltaTime;
	/// <summary>
	/// Seconds counted by the waiting coroutine. It is reset by each WaitingPopUpIAP call and at
	/// timeout.
	/// </summary>
	private float timer;
	
	#region audio
	public void PlayClickSound()
	{
		AudioManager.instance.Play(audioClick);
	}
	
	public void PlayBackSound()
	{
		AudioManager.instance.Play(audioBack);
	}
	#endregion
	
	void Awake()
	{
		// STATIC 
		if(instance == null)
		{
			// The first instance claims the singleton. Later copies destroy only this component
			// and skip the rest of Awake.
			instance = this;
			bInstance = true;
			
			if(GUICamera != null)
			{
				// Hands the GUI camera to children here, and again in Start.
				this.gameObject.BroadcastMessage("SetCamera",GUICamera);
			}
		}	
		else
		{
			Destroy(this);
			return;
		}
		
		if(GameObject.Find("StoreKitManager") != null)
		{
			// get the IAP scripT
			iap = GameObject.Find("StoreKitManager").GetComponent<IAP>();
		}
		
		// Find the pop ups
		waitingPopUp = GameObject.Find("WaitingPopUp").GetComponent<PopUpFrame>();
		// The three popups must exist under these object names, or the GetComponent calls here
		// fail.
		confirmationPopUp = GameObject.Find("ConfirmationPopUp").GetComponent<PopUpFrame>();
		messagePopUp = GameObject.Find("MessagePopUp").GetComponent<PopUpFrame>();
		
		confirmationButton = confirmationPopUp.transform.Find("Buttons").FindChild("02OK").GetComponent<UIButton>();
	}
	
	void Start()
	{
		if(GUICamera != null)
		{
			this.gameObject.BroadcastMessage("SetCamera",GUICamera);
		}
		
		// The frame time is captured once here and reused as the coroutine's step.
		deltaTime = Time.deltaTime;
	}
	
	public void BringIn(PopUpFrame popUp)
	{
		popUp.OnSelect();
	}
	
	public void Dismiss(PopUpFrame popUp)
	{
		popUp.OnDismiss();
	}
	
	public void WaitingPopUpIAP(string message)
	{
		// Defaults to the IAP failure text and a 20-second timeout.
		WaitingPopUpIAP(message,Strings.IAP_FAIL,20);
	}
	
	
	public void WaitingPopUpIAP(string message, string errorMessage, float time)
	{
		waitingPopUp.CreatePopUpButtons(" ",message,200,0);
		BringIn(waitingPopUp);
		
		timer = 0;
		StartCoroutine(DismissWaitingCoroutine(time, errorMessage));
	}
	
	// Coroutine a la espera de ooption a que se reciba GET ITEM INFO o dé time out, en este caso
	// muestra un mensaje de error
	IEnumerator DismissWaitingCoroutine(float time, string error)
	{
		// Adds the delta captured in Start on each frame, so the timeout counts frames times that
		// value rather than real time.
		while(timer < time)
		{
			timer += deltaTime;
			yield return null;
		}
		
		timer = 0;
		WaitingPopUpIAPDismiss(error);
	}
	
	public void WaitingPopUpIAPDismiss(string error)
	{
		// The error is shown only if the purchase component still reports it is connecting, and
		// that flag is then cleared.
		if(iap != null && iap.tryingToConnect)
		{
			ShowMessage(error);
			iap.tryingToConnect = false;
		}
	}
	
	public void MovePopup(PopUpFrame popUp, Vector3 newPosition)
	{
		popUp.MovePopUp(newPosition);
	}
	
	public void WaitingPopUp(string message)
	{
		waitingPopUp.CreatePopUpButtons(" ",message,200,0);
		BringIn(waitingPopUp);
	}
	
	public void WaitingPopUp(string message, float width, float textOffset)
	{
		waitingPopUp.CreatePopUpButtons(" ",message,width,textOffset);
		BringIn(waitingPopUp);
	}
	
	public void ShowMessage(string message)
	{
		// Each message first dismisses the waiting popup.
		Dismiss(waitingPopUp);
		messagePopUp.CreatePopUpButtons(" ",message,200,0);
		BringIn(messagePopUp);
	}
	
	public void ShowMessage(string[] message)
	{
		Dismiss(waitingPopUp);
		// Takes the title from element 0 and the text from element 1, so the array needs at least
		// two entries.
		messagePopUp.CreatePopUpButtons(message[0],message[1],200,0);
		BringIn(messagePopUp);
	}
	
	public void ShowMessage(string message, int width, float textOffset)
	{
		Dismiss(waitingPopUp);
		messagePopUp.CreatePopUpButtons(" ",message,width,textOffset);
		BringIn(messagePopUp);
	}
	
	public void DismissWaiting()
	{
		waitingPopUp.OnDismiss();
	}
	
	public void ShowConfirmation(ConfirmationAction action)
	{
		// Stores the action for PopUpFrame.Confirm to read, and clears the previous confirmed flag
		// before showing the popup.
		confirmationAction = action;
		confirmationPopUp.confirmed = false;
		confirmationPopUp.CreatePopUpButtons(confirmationAction.title, confirmationAction.text,200,0);
		BringIn(confirmationPopUp);
	}
	
	void OnDestroy()
	{
		if(bInstance)
			instance = null;
	}
}
