// Stand-in for the Google Analytics plugin: instance is set when its object wakes; LogScreen prints the screen.
using System;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake() { instance = this; }

	public void LogScreen(string title) { Console.WriteLine("Analytics: screen " + title); }
}
