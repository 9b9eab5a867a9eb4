// Stand-in for the Facebook sharing plugin (a sign-in service, not rebuilt): it only says a share was asked for.
using System;
using UnityEngine;

public class FacebookSharing : MonoBehaviour
{
	public void ShareScoreOnFB() { Console.WriteLine("Facebook: share asked for"); }
}
