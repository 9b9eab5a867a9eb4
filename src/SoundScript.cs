/*
 * Plays one of five clips at random through this object's AudioSource, first when Time.time
 * reaches two seconds and then after a random pause each time; Update polls the due time that
 * Start sets.
 */
using System;
using UnityEngine;


public class SoundScript : MonoBehaviour {
    public AudioClip clip1;
    public AudioClip clip2;
    public AudioClip clip3;
    public AudioClip clip4;
    public AudioClip clip5;
    private float waitTime;

	// Use this for initialization
	void Start () {
        waitTime = 2;
	}
	
	// Update is called once per frame
	void Update () {
        if (waitTime <= Time.time)
        {
            // The integer overload of Range excludes its upper bound, so r is 1 to 5 and each
            // value has its own clip branch.
            int r = UnityEngine.Random.Range(1, 6);

            if (r == 1)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(clip1);
            }
            else if (r == 2)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(clip2);
            }
            else if (r == 3)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(clip3);
            }
            else if (r == 4)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(clip4);
            }
            else if (r == 5)
            {
                gameObject.GetComponent<AudioSource>().PlayOneShot(clip5);
            }

            // The next clip is due 6 to 11 whole seconds from now, again because the upper bound
            // is excluded.
            waitTime = Time.time + (UnityEngine.Random.Range(6, 12));
        }
	}
}
