/*
 * Keeps a single Unity component alive across scenes that gates banner calls behind start-up and a
 * disabled flag, opens the offer wall, and turns reported points into crystals. Start runs once
 * and looks up the Analytics, PopUpManager and Profile objects by name, and most entry points
 * return early until it has run. ReceivedTapPoints stores the reported total and calls
 * SpendTapPoints, while SpentTapPointsSucess credits the stored amount to Profile, shows a message
 * and logs analytics.
 */
using UnityEngine;

public class TapJoy : MonoBehaviour {

    public bool createBannerCalled = false;
    private int x;
    private int y;
    private int tapPoints = 0;
    
    private GameObject popUpManager;
    private GameObject profile;
    private Analytics analytics;
    private bool isStarted = false;

    public bool bannerDisabled = false;

	// Use this for initialization
	void Start () {
        // A second Start does nothing, so the lookups and the reset of both banner flags happen
        // only once.
        if (isStarted)
            return;

		DontDestroyOnLoad(gameObject);
        if (GameObject.Find("Analytics") != null)
            analytics = GameObject.Find("Analytics").GetComponent<Analytics>();
        popUpManager = GameObject.Find("PopUpManager");
        profile = GameObject.Find("Profile");
        isStarted = true;
        createBannerCalled = false;
        bannerDisabled = false;
	}
  
    public void CreateBanner(int xOffset, int yOffset, bool newBanner)
    {
        // A banner is recorded only when the saved TUTORIAL_MENU_ITEMS value equals 1; any other
        // value, such as 0, leaves createBannerCalled false.
        if (Profile.instance.RestoreInt(SaveKey.TUTORIAL_MENU_ITEMS) != 1)
        {
            return;
        }

        if (bannerDisabled)
            return;

        if (!isStarted)
            return;

        // DestroyBanner clears this flag, and FixedUpdate checks it before reacting to rotation.
        createBannerCalled = true;

        x = xOffset;
        y = yOffset;
    }

    public void RefreshBanner()
    {
        if (bannerDisabled)
            return;
    }

    public void FailedToGetBanner()
    {
        if (bannerDisabled)
            return;
    }

    public void DestroyBanner()
    {
        if (bannerDisabled)
        {
            return;
        }

        if (!isStarted)
            return;

        if (!createBannerCalled)
            return;

        createBannerCalled = false;
    }

    public void StopRefresh(bool stop)
    {
        if (bannerDisabled)
            return;

        if (!isStarted)
            return;
    }

    public void ShowOfferWall()
    {
        if (!isStarted)
            return;

        TapjoyService.ShowOffers();
    }

    public void Error(string error)
    {
        if (!isStarted)
            return;

        // The lookup is retried because PopUpManager may not have existed when Start ran; if it is
        // still absent, the message is dropped.
        if (popUpManager == null && GameObject.Find("PopUpManager") != null)
            popUpManager = GameObject.Find("PopUpManager");

        if (popUpManager != null)
            popUpManager.SendMessage("ShowMessage", error);
    }
   
    public void OnApplicationPause(bool paused)
    {
        // Only resuming, when paused is false, leads on to a points query.
        if (paused)
            return;

        if (!isStarted)
            return;

        GetTapPoints();
    }

    public void GetTapPoints()
    {
        if (!isStarted)
            return;
    }

    public void SpendTapPoints(int points)
    {
        if (!isStarted)
            return;
    }

    public void RotateToOrientation()
    {
        if (bannerDisabled)
            return;

        if (!isStarted)
            return;
    }

    public void SpentTapPointsSucess(int remaningPoints)
    {
        if (!isStarted)
            return;

        // Credits the amount stored by ReceivedTapPoints, then replaces it with remaningPoints;
        // for example, stored 50 and remaining 0 adds 50 crystals and leaves 0.
        if (tapPoints > 0)
        {
            profile.SendMessage("AddCrystals", tapPoints);

            if (popUpManager == null && GameObject.Find("PopUpManager") != null)
                popUpManager = GameObject.Find("PopUpManager");

            if (popUpManager != null)
                popUpManager.SendMessage("ShowMessage", (tapPoints + Strings.TAPJOY_RECEIVEDPOINTS));

            if (analytics != null)
            {
                analytics.AddData(SaveKey.FLURRY_TAPJOY, tapPoints.ToString() + " points");
                analytics.SendData(SaveKey.FLURRY_FREE_CRYSTALS);
            }

            tapPoints = remaningPoints;
        }
    }

    public void SpentTapPointsFailed()
    {
        if (!isStarted)
            return;

        Error(Strings.TAPJOY_NOTRECEIVED);
    }

    public void ReceivedTapPoints(int totalPoints)
    {
        if (!isStarted)
            return;

        // A total of zero or less is ignored and leaves the stored amount unchanged.
        if (totalPoints > 0)
        {
            tapPoints = totalPoints;
            SpendTapPoints(totalPoints);
        }
    }
 
    public void FixedUpdate()
    {
        if (bannerDisabled)
            return;

        if (!isStarted)
            return;

        if (createBannerCalled)
        {
            // Only the two landscape orientations call RotateToOrientation, once per physics step
            // while a banner is marked as created.
            if ((Input.deviceOrientation == DeviceOrientation.LandscapeLeft) || (Input.deviceOrientation == DeviceOrientation.LandscapeRight))
            {
                RotateToOrientation();
            }
        }
    }
}
