// Stand-in for the game's ad helper over the ad networks (AdMob interstitial, Unity Ads):
// the networks are not rebuilt; it only prints that an ad would show.
using System;

public static class Adds
{
	public static void ShowAdmobInterstitialAd () { Console.WriteLine ("ad: AdMob interstitial would show"); }
	public static void ShowUnityAd () { Console.WriteLine ("ad: Unity ad would show"); }
}
