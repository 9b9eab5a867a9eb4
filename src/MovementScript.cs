using UnityEngine;

public class MovementScript : MonoBehaviour {
	

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Moves 5 units per second along local forward, independent of frame rate. It stops while
		// timeScale is 0.
		transform.Translate(0,0,5*Time.deltaTime);
		
	}
}
