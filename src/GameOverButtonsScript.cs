/*
 * Handles the two game-over buttons by name through the EasyButton press event, which it
 * subscribes to only while enabled. Back goes to mode selection and Retry reloads the current
 * scene; each first shows an interstitial ad and loads the next one.
 */
using UnityEngine;

public class GameOverButtonsScript: MonoBehaviour {
	
	void OnEnable(){
		EasyButton.On_ButtonDown += On_ButtonDown;
	}
	
	void OnDisable(){
		EasyButton.On_ButtonDown -= On_ButtonDown;
	}
	
	void OnDestroy(){
		EasyButton.On_ButtonDown -= On_ButtonDown;
	}
	
	void Start () {
			AdmobAd.Instance().LoadInterstitialAd(true);
			WPresage.Initialize ();
			WPresage.Initialize ();
	
	}
	
	public void showads(){
			
			AdmobAd.Instance().ShowInterstitialAd();
			AdmobAd.Instance().LoadInterstitialAd(true);
			WHandlerImpl handlerImpl = new WHandlerImpl ();
			WPresage.AdToServe ("interstitial", handlerImpl);
			
		}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void On_ButtonDown(string buttonName){
		
		if(buttonName == "GameOverBack button"){
				showads();
				Application.LoadLevel("ModeSelection");
		}
		
		if(buttonName == "GameOverRetry button"){
			showads();
			Application.LoadLevel (Application.loadedLevel);
		}	
	}
}
