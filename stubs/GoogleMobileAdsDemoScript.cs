// Stand-in for the game's wrapper of a mobile ad service (no ads are shown here): each call prints
// one line naming the ad it would show or hide, and does nothing else.
using System;
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void ShowBannerAds() => Console.WriteLine("ad: show banner");

	public void HideBannerAds() => Console.WriteLine("ad: hide banner");

	public void ShowIntersialGoogle() => Console.WriteLine("ad: show interstitial");

	public void StartAppAdsShow() => Console.WriteLine("ad: show pause ad");
}
