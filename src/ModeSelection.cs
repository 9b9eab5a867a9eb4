/*
 * Drives the mode-choice scene. Each of the two named buttons shows an interstitial, stores the
 * mode in PlayerPrefs and loads that mode's level list, and Escape returns to the main menu.
 */
using UnityEngine;

public class ModeSelection : MonoBehaviour {
	
	public Texture2D bg;
	
	
	/// <summary>
	/// Subscribes only while enabled, so presses are ignored once the component is disabled or
	/// destroyed.
	/// </summary>
	void OnEnable(){
		EasyButton.On_ButtonDown += On_ButtonDown;
	}
	
	void OnDisable(){
		EasyButton.On_ButtonDown -= On_ButtonDown;
	}
	
	void OnDestroy(){
		EasyButton.On_ButtonDown -= On_ButtonDown;
	}
	
	void Start(){
			AdmobAd.Instance().LoadInterstitialAd(true);
			
			if(GoogleAnalytics.instance){
				GoogleAnalytics.instance.LogScreen("Mode Selection");
			}
			
			WPresage.Initialize ();
			WPresage.Initialize ();
	}
	
	public void showads(){
			
			AdmobAd.Instance().ShowInterstitialAd();
			AdmobAd.Instance().LoadInterstitialAd(true);
			WHandlerImpl handlerImpl = new WHandlerImpl ();
			WPresage.AdToServe ("interstitial", handlerImpl);
	}
	
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel("MainMenu");
		}
	}
	
	void OnGUI(){
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bg);
	}
	
	private void On_ButtonDown(string buttonName){
		
		if(buttonName == "Arcade Button"){
			showads();
			// GameController reads this value as 1 for kill-target play and 2 for timed play, so
			// it must be saved before the level scenes load.
			PlayerPrefs.SetInt("Mode",1);
			Application.LoadLevel("ArcadeLevelSelection");
		}
		
		if(buttonName == "Time Trial Button"){
			showads();
			PlayerPrefs.SetInt("Mode",2);
			Application.LoadLevel("TimeTrialLevelSelection");
		}
		
	}

}
