// Stand-in for the AdMob plugin (an ad service, not rebuilt): it shows no ad and prints a line when asked.
using System;

public class AdmobAd
{
	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance() { return instance; }

	public void LoadInterstitialAd(bool hidden) { Console.WriteLine("AdMob: load interstitial"); }

	public void ShowInterstitialAd() { Console.WriteLine("AdMob: show interstitial (no ad here)"); }
}
