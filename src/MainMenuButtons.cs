/*
 * Routes main-menu button presses, matched by name from the EasyButton event, to scene loads,
 * store pages, sharing, quitting, or flag changes on the MainMenuScript of the same object. Start
 * preloads an interstitial, logs the screen, restores the time scale and caches that
 * MainMenuScript.
 */
using UnityEngine;

public class MainMenuButtons : MonoBehaviour {
	
	MainMenuScript menu;
	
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
			GoogleAnalytics.instance.LogScreen("Main Menu");
		}
		
		WPresage.Initialize ();
		WPresage.Initialize ();
		
		// A level can be left through Escape while the time scale is 0, and the setting survives
		// the scene load, so it is reset here.
		Time.timeScale=1;
		
		menu=gameObject.GetComponent<MainMenuScript>();
	}
	
	public void showads(){
			
			AdmobAd.Instance().ShowInterstitialAd();
			AdmobAd.Instance().LoadInterstitialAd(true);
			WHandlerImpl handlerImpl = new WHandlerImpl ();
			WPresage.AdToServe ("interstitial", handlerImpl);
	}
	
	void Update(){
	}
	
	private void On_ButtonDown(string buttonName){
		
		if(buttonName == "Play Button"){
			Application.LoadLevel("ModeSelection");
		}
		
		if(buttonName == "More Games Button"){
			Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio&hl=en");
		}

        if(buttonName == "RateUs Button"){
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.desert.sniper.shooting3d");
		}
		
		if(buttonName == "Share Button"){
			gameObject.GetComponent<FacebookSharing>().ShareScoreOnFB();
		}
		
		// Only the flag is set here. MainMenuScript.Update turns it into the saved Sound value and
		// the audio state.
		if(buttonName == "Sound On Button"){
			menu.soundOn=true;
		}
		
		if(buttonName == "Sound Off Button"){
			menu.soundOn=false;
		}
		
		if(buttonName == "ExitYes button"){
			Application.Quit();
		}
		
		// Declining to exit shows an ad and clears the flag, and the next Update restores the
		// normal menu buttons.
		if(buttonName == "ExitNo button"){
			showads();
			menu.sureToExit=false;
		}
		
			
   	}
	
}
