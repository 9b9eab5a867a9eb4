using UnityEngine;

public class PauseButtonsScript : MonoBehaviour {
    private GameController controller;

    private void OnEnable()
    {
        EasyButton.On_ButtonDown += On_ButtonDown;
    }

    private void OnDisable()
    {
        EasyButton.On_ButtonDown -= On_ButtonDown;
    }

    private void OnDestroy()
    {
        EasyButton.On_ButtonDown -= On_ButtonDown;
    }

	// Use this for initialization
	void Start () {

        // The Load is requested again right after each Show in showads, so a later call has an
        // interstitial to show.
        AdmobAd.Instance().LoadInterstitialAd(true);
        WPresage.Initialize();

        WPresage.Initialize();
        controller = GameObject.Find("GeneralScripts").GetComponent<GameController>();
	}

    public void showads()
    {
        AdmobAd.Instance().ShowInterstitialAd();
        AdmobAd.Instance().LoadInterstitialAd(true);
        WHandlerImpl handler = new WHandlerImpl();
        WPresage.AdToServe("interstitial", handler);
    }


	// Update is called once per frame
	void Update () {

	}


    void On_ButtonDown(string buttonName)
    {
        // Shows an ad, then leaves for the main menu without changing Time.timeScale.
        if (buttonName == "PauseMenu button")// this has to match EasyButton's inspector Name field
        {
            showads();
            Application.LoadLevel("MainMenu");
        }
        if(buttonName == "Pause button")// this has to match EasyButton's inspector Name field
        {
            controller.isPaused = true;
            Time.timeScale = 0;
        }
        if(buttonName == "PauseResume button")// this has to match EasyButton's inspector Name field
        {
            showads();
            controller.isPaused = false;
            Time.timeScale = 1.0F;
        }
    }
}
