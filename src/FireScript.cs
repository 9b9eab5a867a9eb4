using UnityEngine;

/// <summary>
/// Fires at the nearest enemy. Each shot sounds; a hit removes that enemy and counts a kill.
/// </summary>
public class FireScript : MonoBehaviour {
	
	GameController controller;
	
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
		controller=GameObject.Find("GeneralScripts").GetComponent<GameController>();
	}
	
	private void On_ButtonDown(string buttonName){
		
		if(buttonName == "Fire button"){
			controller.bullet.GetComponent<AudioSource>().Play();
			
			GameObject nearest=null;
			foreach(GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")){
				if(nearest==null || Vector3.Distance(enemy.transform.position,transform.position) < Vector3.Distance(nearest.transform.position,transform.position)){
					nearest=enemy;
				}
			}
			
			// With no enemy left the shot only sounds.
			if(nearest!=null){
				Destroy(nearest);
				controller.enemyKilled++;
			}
		}
	}
}
