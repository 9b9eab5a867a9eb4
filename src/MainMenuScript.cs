/*
 * Defines a logging ad-callback handler and the main-menu state holder. MainMenuScript keeps two
 * flags, soundOn and sureToExit, which the button script changes. Its Update saves the sound
 * choice to PlayerPrefs and toggles the matching buttons and audio every frame. OnGUI draws the
 * background and, when an exit is pending, the confirmation box.
 */
using UnityEngine;

/// <summary>
/// The menu scripts pass this handler to WPresage.AdToServe, and each of its callbacks only writes
/// to the log.
/// </summary>
public class WHandlerImpl : WPresage.IADHandler
{
	public void OnAdNotFound ()
	{
		
		Debug.Log ("onAdNotFound");
	}

	public void OnAdFound ()
	{
		Debug.Log ("onAdFound");
	}
    public void OnAdClosed()
    {
        Debug.Log("onAdClosed");
    }
	
}

public class MainMenuScript : MonoBehaviour {
	//Textures
	public Texture2D bg;
	
	public bool soundOn=true;
	public bool sureToExit=false;
	public Texture2D exitDialogueBox;
	
	//UI Buttons
	public GameObject playBtn,shareBtn,soundOnBtn,soundOffBtn,moreGamesBtn,rateUsBtn,exitYesBtn,exitNoBtn;
			
	// Use this for initialization
	void Start () {
		// Loads the saved choice. With no saved value (0), soundOn keeps its default of true and
		// the next Update saves 1.
		if(PlayerPrefs.GetInt("Sound")==1){
			soundOn=true;
		}else if(PlayerPrefs.GetInt("Sound")==2){
			soundOn=false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			sureToExit=true;
		}
		
		// Writing Sound every frame keeps PlayerPrefs in step with the flag. GameController reads
		// it in Start as 1 for on and 2 for off.
		if(soundOn==true){
			soundOnBtn.SetActive(true);
			soundOffBtn.SetActive(false);
			
			//to enable sounds if it is on
			PlayerPrefs.SetInt("Sound",1);
			gameObject.GetComponent<AudioSource>().enabled=true;
		}
		else{
			soundOnBtn.SetActive(false);
			soundOffBtn.SetActive(true);
			
			PlayerPrefs.SetInt("Sound",2);
			gameObject.GetComponent<AudioSource>().enabled=false;
		}
		
		// This block runs after the sound block and overrides its button states. While an exit is
		// pending, rate-us is shown beside yes and no.
		if(sureToExit==true){
			playBtn.SetActive(false);
			shareBtn.SetActive(false);
			soundOnBtn.SetActive(false);
			soundOffBtn.SetActive(false);
			moreGamesBtn.SetActive(false);
			rateUsBtn.SetActive(true);
			exitYesBtn.SetActive(true);
			exitNoBtn.SetActive(true);
		}else{
			playBtn.SetActive(true);
			shareBtn.SetActive(true);
			soundOnBtn.SetActive(soundOn);
			soundOffBtn.SetActive(!soundOn);
			moreGamesBtn.SetActive(true);
			rateUsBtn.SetActive(false);
			exitYesBtn.SetActive(false);
			exitNoBtn.SetActive(false);
		}
		
	}
	
	void OnGUI(){
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),bg);
		
		if(sureToExit==true){	
			GUI.DrawTexture(new Rect(Screen.width*0.3f,Screen.height*0.25f,Screen.width*0.4f,Screen.height*0.5f),exitDialogueBox);
		}
	}
	
}
