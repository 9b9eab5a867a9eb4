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
        // An enemy that has walked up to the player hurts it, shakes the camera and is gone.
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
        {
            if (Vector3.Distance(enemy.transform.position, transform.position) <= 1)
            {
                health = health - 10;
                GameObject.Find("Main Camera").GetComponent<CameraShake>().shake = 0.5f;
                Destroy(enemy);
            }
        }
	}
}
