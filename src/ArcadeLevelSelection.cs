/*
 * Drives the arcade level-select screen. On start it preloads an interstitial ad, then checks each
 * of the ten levels: if the level's saved flag equals 1, it hides the locked button object and
 * shows the unlocked one. Button presses arrive through the EasyButton.On_ButtonDown event, which
 * is subscribed only while the component is enabled. Pressing an unlocked level shows an ad,
 * stores that level number in CurrentArcade and loads the GamePlay scene. Escape returns to
 * ModeSelection.
 */
using UnityEngine;

public class ArcadeLevelSelection : MonoBehaviour {

	public Texture2D bg;

	/// <summary>
	/// Ten locked/unlocked pairs, where pair n matches the PlayerPrefs key LevelnArcade. Start only
	/// ever turns locked objects off and unlocked objects on, so each pair's initial active state
	/// has to be set in the scene.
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



	void OnEnable() {
		EasyButton.On_ButtonDown += On_ButtonDown;
	}
	void OnDisable() {
		EasyButton.On_ButtonDown -= On_ButtonDown;
	}
	
	/// <summary>
	/// Unsubscribing again after OnDisable is harmless, because removing a handler that is not
	/// attached leaves the event unchanged.
	/// </summary>
	void OnDestroy() {
		EasyButton.On_ButtonDown -= On_ButtonDown;
	}


	void Start ()
	{
		AdmobAd.Instance().LoadInterstitialAd(true);

		WPresage.Initialize ();
		WPresage.Initialize ();
		
		
		// Level 1 is saved as unlocked before the checks run, so its branch below always runs.
		PlayerPrefs.SetInt("Level1Arcade",1);

		// GetInt returns 0 for a missing key, so a level that was never flagged stays locked.
		if (PlayerPrefs.GetInt("Level1Arcade") == 1)
		{
			lockedLevel1.SetActive(false);
			unlockedLevel1.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Level2Arcade") == 1)
		{
			lockedLevel2.SetActive(false);
			unlockedLevel2.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Level3Arcade") == 1)
		{
			lockedLevel3.SetActive(false);
			unlockedLevel3.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Level4Arcade") == 1)
		{
			lockedLevel4.SetActive(false);
			unlockedLevel4.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Level5Arcade") == 1)
		{
			lockedLevel5.SetActive(false);
			unlockedLevel5.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Level6Arcade") == 1)
		{
			lockedLevel6.SetActive(false);
			unlockedLevel6.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Level7Arcade") == 1)
		{
			lockedLevel7.SetActive(false);
			unlockedLevel7.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Level8Arcade") == 1)
		{
			lockedLevel8.SetActive(false);
			unlockedLevel8.SetActive(true);
		}

		if (PlayerPrefs.GetInt("Level9Arcade") == 1)
		{
			lockedLevel9.SetActive(false);
			unlockedLevel9.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("Level10Arcade") == 1)
		{
			lockedLevel10.SetActive(false);
			unlockedLevel10.SetActive(true);
		}



		
	}


	/// <summary>
	/// Shows the loaded interstitial, then immediately requests the next one so a later call has an
	/// ad ready. It also asks the second ad service for an interstitial, using a fresh handler each
	/// time.
	/// </summary>
	public void showads()
	{

		
				AdmobAd.Instance().ShowInterstitialAd();
				AdmobAd.Instance().LoadInterstitialAd(true);
				
				WHandlerImpl whandlerObj = new WHandlerImpl();
				WPresage.AdToServe ("interstitial",whandlerObj);




	}

	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyDown (KeyCode.Escape)){
			Application.LoadLevel("ModeSelection");
		}
	}

	void OnGUI(){

		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bg);
	
	}
	
	
	/// <summary>
	/// Button names are matched exactly, so a name like Level3UnLocked maps to CurrentArcade 3 for
	/// the GamePlay scene to read. Names that match no level, including those of locked buttons, do
	/// nothing. The ad is shown before the level is saved and the scene is loaded.
	/// </summary>
	void On_ButtonDown(string buttonName)
	{
		if (buttonName == "Level1UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",1);
			Application.LoadLevel("GamePlay");
		}
		
		if (buttonName == "Level2UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",2);
			Application.LoadLevel("GamePlay");
		}
		
		if (buttonName == "Level3UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",3);
			Application.LoadLevel("GamePlay");
		}
		
		if (buttonName == "Level4UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",4);
			Application.LoadLevel("GamePlay");
		}
		
		if (buttonName == "Level5UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",5);
			Application.LoadLevel("GamePlay");
		}
		
		if (buttonName == "Level6UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",6);
			Application.LoadLevel("GamePlay");
		}
		
		if (buttonName == "Level7UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",7);
			Application.LoadLevel("GamePlay");
		}
		
		if (buttonName == "Level8UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",8);
			Application.LoadLevel("GamePlay");
		}
		
		if (buttonName == "Level9UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",9);
			Application.LoadLevel("GamePlay");
		}
		
		if (buttonName == "Level10UnLocked")
		{
			showads();
			PlayerPrefs.SetInt("CurrentArcade",10);
			Application.LoadLevel("GamePlay");
		}
	
	}

}
