/*
 * Counts whole seconds in TotalSeconds and formats them on each GUI event as a zero-padded mm:ss
 * string in time.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {
    public int TotalSeconds;
    public float seconds;
    public float minutes;
    public string time;
    public string secondOne;
    public string minutesOne;
    public float gameSecond = 1;

	// Use this for initialization
	void Start () {
        
	}
    
	// Update is called once per frame
	void Update () {
	    if(gameSecond <= Time.time)
        {
            TotalSeconds = TotalSeconds + 1;
            // The next tick is one second after this frame, so a long frame still adds only one
            // second.
            gameSecond = Time.time + 1;
        }
    }

    void OnGUI()
    {
        

        seconds = TotalSeconds % 60;
        if(seconds <= 9)
        {
            secondOne = "0" + seconds.ToString();
        }
        else
        {
            secondOne = seconds.ToString();
        }

        // Integer division happens before the float is stored: 125 seconds gives minutes 2 and
        // seconds 5, so time reads "02:05".
        minutes = TotalSeconds / 60;
        if(minutes <= 9)
        {
            minutesOne = "0" + minutes.ToString();
        }
        else
        {
            minutesOne = minutes.ToString();
        }
        time = minutesOne + ":" + secondOne;
    }
}
