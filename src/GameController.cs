/*
 * Runs one gameplay level in one of two modes read from PlayerPrefs "Mode": mode 1 is a
 * kill-target level and mode 2 a timed level. Start picks the target from the saved level number,
 * restores the time scale, finds the tagged player and the TimerScript, and applies the sound
 * setting. Each frame, Update checks for a win or a death, unlocks the next level by writing a
 * PlayerPrefs flag, sets endGame and a zero time scale, and then toggles the on-screen buttons
 * from isPaused and endGame. OnGUI reads the same fields to draw the HUD, the result panel with
 * the score, or the pause box.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour {
	
	//To determine the number of enemies to be killed before the level is completed
	public int EnemyToKill;
	
	/// <summary>
	/// In mode 2 this is the target length in seconds, not time passed. Update ends the level once
	/// the timer reaches it, and OnGUI shows it as mm:ss.
	/// </summary>
	public int timeElapsed;
	
	public bool isPaused;
	
	//GameObject player
	public GameObject player;
	
	//To determine if the player has attacked
	public bool playerAttacked;
	
	//UI Buttons
	public GameObject fireBtn, zoomBtn, joyStick, pauseBtn, pauseMenuBtn,pauseResumeBtn,
						gameOverBackBtn, gameOverRetryBtn;
	
	/// <summary>
	/// Set when the level ends. Update then hides the controls and shows the game-over buttons, and
	/// OnGUI switches to the result panel.
	/// </summary>
	public bool endGame;
	
	//Textures
	public Texture2D timeBar;
	public Texture2D scoreBar;
	public Texture2D timeRunningBar;
	
	//Integers
	public int enemyKilled=0;
	public Texture2D pauseMenuBox;
	public Texture2D endGameBox;
	
	public GameObject bullet;
	
	//To record time 
	TimerScript timer;
	/// <summary>
	/// secondsTwo through timeTwo hold the mm:ss text of timeElapsed, rebuilt on every OnGUI call.
	/// </summary>
	public float secondsTwo;
	public string secondsTwoText;
	public float minutesTwo;
	public string minutesTwoText;
	public string timeTwo;
	
	//Text Styles
	GUIStyle myStyle;

    public Font myFont;
		
	// Use this for initialization
	void Start () {
		
		//Analytics
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen("Game play");
		}
		
		//To reset target kill value
		if(PlayerPrefs.GetInt("Mode")==1){
			
			// A CurrentArcade value outside 1 to 10 matches no branch and leaves EnemyToKill
			// unchanged.
			if(PlayerPrefs.GetInt("CurrentArcade")==1){
				EnemyToKill=5;
			}else if(PlayerPrefs.GetInt("CurrentArcade")==2){
				EnemyToKill=10;
			}else if(PlayerPrefs.GetInt("CurrentArcade")==3){
				EnemyToKill=15;
			}else if(PlayerPrefs.GetInt("CurrentArcade")==4){
				EnemyToKill=18;
			}else if(PlayerPrefs.GetInt("CurrentArcade")==5){
				EnemyToKill=20;
			}else if(PlayerPrefs.GetInt("CurrentArcade")==6){
				EnemyToKill=22;
			}else if(PlayerPrefs.GetInt("CurrentArcade")==7){
				EnemyToKill=25;
			}else if(PlayerPrefs.GetInt("CurrentArcade")==8){
				EnemyToKill=27;
			}else if(PlayerPrefs.GetInt("CurrentArcade")==9){
				EnemyToKill=28;
			}else if(PlayerPrefs.GetInt("CurrentArcade")==10){
				EnemyToKill=30;
			}
			
		}else if(PlayerPrefs.GetInt("Mode")==2){
			
			
			// A CurrentTimeTrial value outside 1 to 10 matches no branch and leaves timeElapsed
			// unchanged.
			if(PlayerPrefs.GetInt("CurrentTimeTrial")==1){
				timeElapsed=60;
			}else if(PlayerPrefs.GetInt("CurrentTimeTrial")==2){
				timeElapsed=90;
			}else if(PlayerPrefs.GetInt("CurrentTimeTrial")==3){
				timeElapsed=120;
			}else if(PlayerPrefs.GetInt("CurrentTimeTrial")==4){
				timeElapsed=140;
			}else if(PlayerPrefs.GetInt("CurrentTimeTrial")==5){
				timeElapsed=150;
			}else if(PlayerPrefs.GetInt("CurrentTimeTrial")==6){
				timeElapsed=180;
			}else if(PlayerPrefs.GetInt("CurrentTimeTrial")==7){
				timeElapsed=200;
			}else if(PlayerPrefs.GetInt("CurrentTimeTrial")==8){
				timeElapsed=240;
			}else if(PlayerPrefs.GetInt("CurrentTimeTrial")==9){
				timeElapsed=300;
			}else if(PlayerPrefs.GetInt("CurrentTimeTrial")==10){
				timeElapsed=330;
			}
		}
		
		// Time scale is global and survives scene loads, and the level end sets it to 0, so it
		// must be set back to 1 for a retry or a fresh start.
		Time.timeScale=1;
		
		// The scene needs an object tagged Player that carries PlayerScript, because Update and
		// OnGUI read its health every frame.
		player=GameObject.FindGameObjectWithTag("Player");
		
		timer=gameObject.GetComponent<TimerScript>();
		
		myStyle=new GUIStyle();
		
		// Sound 1 enables and 2 disables the gun, bullet, sound manager and own audio. Any other
		// value, such as 0 when the key was never saved, leaves them as the scene has them.
		if(PlayerPrefs.GetInt("Sound")==1){
			GameObject.Find("M24_Gun").GetComponent<AudioSource>().enabled=true;
			bullet.GetComponent<AudioSource>().enabled=true;
			GameObject.Find("Sounds").GetComponent<SoundScript>().enabled=true;
			gameObject.GetComponent<AudioSource>().enabled=true;
		}
		else if(PlayerPrefs.GetInt("Sound")==2){
			GameObject.Find("M24_Gun").GetComponent<AudioSource>().enabled=false;
			bullet.GetComponent<AudioSource>().enabled=false;
			GameObject.Find("Sounds").GetComponent<SoundScript>().enabled=false;
			gameObject.GetComponent<AudioSource>().enabled=false;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		//For back button
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Escape returns to the main menu at any point, even mid-level, and nothing is saved
			// on this path.
			Application.LoadLevel("MainMenu");
		}
		
//		Arcade mode
		if(PlayerPrefs.GetInt("Mode")==1){
			//if number of target is killed 
			if(enemyKilled >= EnemyToKill){
				// Unlocks the next level with a key built from its number. For example,
				// CurrentArcade 3 stores Level4Arcade = 1.
				int nextLevel=PlayerPrefs.GetInt("CurrentArcade")+1;
				PlayerPrefs.SetInt("Level"+nextLevel+"Arcade",1);	
				
				// In arcade mode the level end comes from pauseTime after a four-second delay, not
				// at once.
				StartCoroutine(pauseTime());
			}
			
			//if the player is killed
			if(player.GetComponent<PlayerScript>().health <= 0){
				// Death ends the level at once. A time scale of 0 stops scaled time and physics
				// while OnGUI keeps drawing.
				endGame=true;
				Time.timeScale = 0;
			}
		}else if(PlayerPrefs.GetInt("Mode")==2){
			//		Time Trial Mode
			if(timer.TotalSeconds >= timeElapsed){
				
				// Reaching the time target in mode 2 counts as a win. The next TimeTrial level is
				// unlocked the same way as in arcade mode, but the level ends without delay.
				int nextLevel=PlayerPrefs.GetInt("CurrentTimeTrial")+1;
				PlayerPrefs.SetInt("Level"+nextLevel+"TimeTrial",1);
				endGame=true;
				Time.timeScale = 0;
			}
			
			//if the player is killed
			if(player.GetComponent<PlayerScript>().health <= 0){
				endGame=true;
				Time.timeScale = 0;
			}
		}
		
		
		//if game is pause
		if(isPaused == true){
			fireBtn.SetActive(false);
			zoomBtn.SetActive(false);
			joyStick.SetActive(false);
			pauseBtn.SetActive(false);
			pauseMenuBtn.SetActive(true);
			pauseResumeBtn.SetActive(true);
		}else{
			fireBtn.SetActive(true);
			zoomBtn.SetActive(true);
			joyStick.SetActive(true);
			pauseBtn.SetActive(true);
			pauseMenuBtn.SetActive(false);
			pauseResumeBtn.SetActive(false);	
		}
		
		//if game end
		if(endGame == true){
			
			// This block runs after the pause block, so the controls it hides stay hidden even
			// when the pause block showed them. The player must have children named M24_Gun and
			// M24_Semi.
			player.transform.FindChild("M24_Gun").gameObject.SetActive(false);
			player.transform.FindChild("M24_Semi").gameObject.SetActive(false);
			
			gameOverBackBtn.SetActive(true);
			gameOverRetryBtn.SetActive(true);
			
			fireBtn.SetActive(false);
			zoomBtn.SetActive(false);
			joyStick.SetActive(false);
			pauseBtn.SetActive(false);
		}
	}
	
	void OnGUI(){
		
		//To display the time elapsed on screen
		secondsTwo=timeElapsed%60;
		
		// With timeElapsed 150, secondsTwo is 30 and minutesTwo is 2, because integer division
		// happens before the float conversion, so timeTwo reads 02:30. Parts of 9 or less get a
		// leading zero.
		if(secondsTwo<=9){
			secondsTwoText="0"+secondsTwo.ToString();
		}else{
			secondsTwoText=secondsTwo.ToString();
		}
		
		minutesTwo=timeElapsed/60;
		
		if(minutesTwo<=9){
			minutesTwoText="0"+minutesTwo.ToString();
		}else{
			minutesTwoText=minutesTwo.ToString();
		}
		
		timeTwo=minutesTwoText+":"+secondsTwoText;
		
		myStyle.font = myFont;
		
		// The HUD draws only while play is live. Mode 1 shows kills against the target, and mode 2
		// shows plain kills plus a bar with the target time.
		if(endGame==false && isPaused==false){
			myStyle.fontSize=24;
			
			GUI.DrawTexture(new Rect(Screen.width*0.03f,Screen.height*0.14f,Screen.width*0.15f,Screen.height*0.08f),scoreBar);
			GUI.DrawTexture(new Rect(Screen.width*0.03f,Screen.height*0.24f,Screen.width*0.15f,Screen.height*0.08f),timeRunningBar);
			
//			Arcade mode
			if(PlayerPrefs.GetInt("Mode")==1){
				GUI.Label(new Rect(Screen.width*0.1f,Screen.height*0.157f,Screen.width*0.01f,Screen.height*0.1f),enemyKilled+"/"+EnemyToKill,myStyle);
				GUI.Label(new Rect(Screen.width*0.08f,Screen.height*0.257f,Screen.width*0.01f,Screen.height*0.1f),""+timer.time,myStyle);
			}else if(PlayerPrefs.GetInt("Mode")==2){
				GUI.Label(new Rect(Screen.width*0.1f,Screen.height*0.157f,Screen.width*0.01f,Screen.height*0.1f),""+enemyKilled,myStyle);
				GUI.Label(new Rect(Screen.width*0.08f,Screen.height*0.257f,Screen.width*0.01f,Screen.height*0.1f),""+timer.time,myStyle);
				GUI.DrawTexture(new Rect(Screen.width*0.03f,Screen.height*0.34f,Screen.width*0.15f,Screen.height*0.08f),timeBar);
				GUI.Label(new Rect(Screen.width*0.08f,Screen.height*0.357f,Screen.width*0.01f,Screen.height*0.1f),""+timeTwo,myStyle);
			}
		}
		
		if(endGame){
			GUI.DrawTexture(new Rect(Screen.width*0.3f,Screen.height*0.15f,Screen.width*0.4f,Screen.height*0.7f),endGameBox);
			
			myStyle.fontSize=20;
			
			GUI.Label(new Rect(Screen.width*0.37f,Screen.height*0.46f,Screen.width*0.01f,Screen.height*0.1f),"Soldiers Killed\t\t\t\t"+enemyKilled,myStyle);
			GUI.Label(new Rect(Screen.width*0.37f,Screen.height*0.51f,Screen.width*0.01f,Screen.height*0.1f),"Time Elapsed\t\t\t\t"+timer.time,myStyle);
			// Score is kills × 10 × remaining health, so 6 kills with 50 health give 3000. A
			// player who died with health 0 scores 0.
			int totalScore=enemyKilled*10*player.GetComponent<PlayerScript>().health;
			
			myStyle.fontSize=26;
			GUI.Label(new Rect(Screen.width*0.37f,Screen.height*0.6f,Screen.width*0.01f,Screen.height*0.1f),"Total Score\t\t"+totalScore,myStyle);
		}
		
		if(isPaused){
			GUI.DrawTexture(new Rect(Screen.width*0.3f,Screen.height*0.25f,Screen.width*0.4f,Screen.height*0.5f),pauseMenuBox);
		}
	}
					
	
	
	
	/// <summary>
	/// WaitForSeconds counts scaled time, which is still 1 here, so the result panel appears four
	/// seconds after the win.
	/// </summary>
	IEnumerator pauseTime(){
		yield return new WaitForSeconds(4);
		endGame=true;
		Time.timeScale = 0;
	}
}
