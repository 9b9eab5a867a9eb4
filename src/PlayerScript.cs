using UnityEngine;

public class PlayerScript : MonoBehaviour {

    public int health;
    public GameObject blood;

	// Use this for initialization
	void Start () {
        // Overrides any Inspector value: every spawn starts at 100.
        health = 100;
	}
	
	// Update is called once per frame
	void Update () {

	}
}
