// Stand-in for the game's ad manager, not it: no ad network is reached. Each call writes one line
// naming the ad it shows or hides; the rewarded video plays to its end and hands on its reward.
using UnityEngine;

public class AdsManager {
	public static AdsManager Instance = new AdsManager();

	static void Say(string what) {
		Debug.Log("Ad: " + what);
	}

	public void ShowInterstitial() => Say("interstitial shown");
	public void ShowApplovinStartapp() => Say("quit interstitial shown");
	public void FailAd_Heyzapp_Admob_Unity_Applovin_Startapp() => Say("level-fail interstitial shown");
	public void PauseAd_Unity_Heyzapp_admob_applovin_Startapp() => Say("pause interstitial shown");
	public void CompleteAd_Unity_Admob_Applovin_StartAppIntertitial() => Say("level-complete interstitial shown");
	public void panchdaspandrah() => Say("every-fifth-level interstitial shown");
	public void ShowBannerAtTopLeft() => Say("banner shown at top left");
	public void ShowBannerAtTopRight() => Say("banner shown at top right");
	public void HideBanner() => Say("banner hidden");
	public void native_admob() => Say("native ad shown");
	public void HideBanner_native() => Say("native ad hidden");

	// The only reward the menu takes is the unlock of the level its button asked for.
	public void ShowRewardedUnityAppLovin() {
		Say("rewarded video played to its end");
		MainMenu.menu.levels_rewards_work();
	}
}
