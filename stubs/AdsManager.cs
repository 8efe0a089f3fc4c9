// Stand-in for the ad services behind AdsManager (AdMob, Unity Ads, the interstitials): it shows
// no ad and grants no reward; each call prints which ad was asked for.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	public void ShowRewardBasedVideo() => Asked("the AdMob rewarded video");
	public void Rewardedvideo() => Asked("the Unity rewarded video");
	public void onloadinggame() => Asked("the loading interstitial");
	public void onlevelquitnew() => Asked("the quit interstitial");

	static void Asked(string ad) => Debug.Log("ad asked for: " + ad + " (no ad shown, no reward)");
}
