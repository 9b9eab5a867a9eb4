/*
 * Runs the ten-level time-trial menu. Start preloads an interstitial, reads one PlayerPrefs flag
 * per level and swaps each level's locked object for its unlocked one. EasyButton presses on
 * unlocked levels show an ad, store the chosen level in CurrentTimeTrial and load the GamePlay
 * scene. Escape returns to ModeSelection, and OnGUI paints bg over the whole screen.
 */
using UnityEngine;

public class TimeTrialLevelSelection : MonoBehaviour {
    /// <summary>
    /// Stretched over the full screen on every OnGUI call.
    /// </summary>
    public Texture2D bg;
    /// <summary>
    /// Locked and unlocked objects pair by number; Start hides the locked one and shows the
    /// unlocked one for each level whose flag is 1.
    /// </summary>
    public GameObject lockedLevel1;
    public GameObject lockedLevel2;
    public GameObject lockedLevel3;
    public GameObject lockedLevel4;
    public GameObject lockedLevel5;
    public GameObject lockedLevel6;
    public GameObject lockedLevel7;
    public GameObject lockedLevel8;
    public GameObject lockedLevel9;
    public GameObject lockedLevel10;

    public GameObject unlockedLevel1;
    public GameObject unlockedLevel2;
    public GameObject unlockedLevel3;
    public GameObject unlockedLevel4;
    public GameObject unlockedLevel5;
    public GameObject unlockedLevel6;
    public GameObject unlockedLevel7;
    public GameObject unlockedLevel8;
    public GameObject unlockedLevel9;
    public GameObject unlockedLevel10;

    private void OnEnable()
    {
        // Subscribing only while enabled keeps a disabled menu from reacting to presses; removing
        // a handler that is not attached does nothing, so the second removal in OnDestroy is
        // harmless.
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
        AdmobAd.Instance().LoadInterstitialAd(true);
        WPresage.Initialize();

        WPresage.Initialize();
        // Level 1's flag is written as 1 before it is read, so level 1 always appears unlocked.
        PlayerPrefs.SetInt("Level1TimeTrial", 1);
        if(PlayerPrefs.GetInt("Level1TimeTrial") == 1)
        {
            lockedLevel1.SetActive(false);
            unlockedLevel1.SetActive(true);
        }
      
        // GetInt returns 0 for a key that was never saved, so a level stays locked until a 1 is
        // stored under its key; any value other than 1 also leaves it locked.
        if (PlayerPrefs.GetInt("Level2TimeTrial") == 1)
        {
            lockedLevel2.SetActive(false);
            unlockedLevel2.SetActive(true);
        }
     
        if (PlayerPrefs.GetInt("Level3TimeTrial") == 1)
        {
            lockedLevel3.SetActive(false);
            unlockedLevel3.SetActive(true);
        }
        
        if (PlayerPrefs.GetInt("Level4TimeTrial") == 1)
        {
            lockedLevel4.SetActive(false);
            unlockedLevel4.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level5TimeTrial") == 1)
        {
            lockedLevel5.SetActive(false);
            unlockedLevel5.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level6TimeTrial") == 1)
        {
            lockedLevel6.SetActive(false);
            unlockedLevel6.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level7TimeTrial") == 1)
        {
            lockedLevel7.SetActive(false);
            unlockedLevel7.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level8TimeTrial") == 1)
        {
            lockedLevel8.SetActive(false);
            unlockedLevel8.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level9TimeTrial") == 1)
        {
            lockedLevel9.SetActive(false);
            unlockedLevel9.SetActive(true);
        }
        if (PlayerPrefs.GetInt("Level10TimeTrial") == 1)
        {
            lockedLevel10.SetActive(false);
            unlockedLevel10.SetActive(true);
        }

    }

    public void showads()
    {
        // Shows the interstitial loaded earlier, requests a fresh one for the next call, and also
        // asks WPresage for an interstitial through a new handler.
        AdmobAd.Instance().ShowInterstitialAd();
        AdmobAd.Instance().LoadInterstitialAd(true);
        WHandlerImpl handler = new WHandlerImpl();
        WPresage.AdToServe("interstitial", handler);
    }

	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is also the Android back key, so either one returns to the mode menu.
            Application.LoadLevel("ModeSelection");
        }
	}
    void OnGUI()
    {
        // OnGUI can run several times per frame, so the texture is redrawn on each GUI event.
        GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), bg);
    }

    void On_ButtonDown(string buttonName)
    {
        // Each name must match an EasyButton name exactly; a name that matches none of these
        // checks does nothing.
        if (buttonName == "Level1UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            // The level number, 1 to 10, is saved to CurrentTimeTrial before the scene changes, so
            // it lasts across the load.
            PlayerPrefs.SetInt("CurrentTimeTrial", 1);
            Application.LoadLevel("GamePlay");
        }
        if (buttonName == "Level2UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            PlayerPrefs.SetInt("CurrentTimeTrial", 2);
            Application.LoadLevel("GamePlay");
        }
        if (buttonName == "Level3UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            PlayerPrefs.SetInt("CurrentTimeTrial", 3);
            Application.LoadLevel("GamePlay");
        }
        if (buttonName == "Level4UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            PlayerPrefs.SetInt("CurrentTimeTrial", 4);
            Application.LoadLevel("GamePlay");
        }
        if (buttonName == "Level5UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            PlayerPrefs.SetInt("CurrentTimeTrial", 5);
            Application.LoadLevel("GamePlay");
        }
        if (buttonName == "Level6UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            PlayerPrefs.SetInt("CurrentTimeTrial", 6);
            Application.LoadLevel("GamePlay");
        }
        if (buttonName == "Level7UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            PlayerPrefs.SetInt("CurrentTimeTrial", 7);
            Application.LoadLevel("GamePlay");
        }
        if (buttonName == "Level8UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            PlayerPrefs.SetInt("CurrentTimeTrial", 8);
            Application.LoadLevel("GamePlay");
        }
        if (buttonName == "Level9UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            PlayerPrefs.SetInt("CurrentTimeTrial", 9);
            Application.LoadLevel("GamePlay");
        }
        if (buttonName == "Level10UnLocked")// this has to match EasyButton's inspector Name field
        {
            showads();
            PlayerPrefs.SetInt("CurrentTimeTrial", 10);
            Application.LoadLevel("GamePlay");
        }
    }
}
