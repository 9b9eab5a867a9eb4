using UnityEngine;

public class HealthScript : MonoBehaviour {
	
	GameObject player;
	float barWidth;
	// Use this for initialization
	void Start () {
		player=GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		print(player.GetComponent<PlayerScript>().health);
		// Bar width follows health, so 100 health gives 0.35, the same as the fixed height.
		barWidth = player.GetComponent<PlayerScript>().health*0.0035f;
		
		gameObject.GetComponent<EasyButton>().Scale=new Vector2(barWidth,0.35f);
	}
}
