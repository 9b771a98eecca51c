/*
 * Wraps the shared AdMob rewarded video ad for a scene object. Start registers the event handlers
 * and requests the first ad, and public methods let buttons or other scripts load, show or reload
 * it. One show path hands off to AdsManager, while the other shows the AdMob ad only if one is
 * ready. After each reward a fresh ad is requested.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
public class RewardedVideo_Admob : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideoAd;
    public Text infoText;
    public string rewardedVideoID;
    public static RewardedVideo_Admob Instance = null;
    /// <summary>
    /// Static, so it outlives instances; once it is set, a later instance's Start neither
    /// subscribes its own handlers nor makes the first load request.
    /// </summary>
    public static bool rewardBasedEventHandlersSet;
    private void Start()
    {
        Instance = this;
        this.rewardBasedVideoAd = RewardBasedVideoAd.Instance;
        if (rewardBasedEventHandlersSet == false)
        {
            this.rewardBasedVideoAd.OnAdRewarded += this.HandleOnAdRewarded;
            this.rewardBasedVideoAd.OnAdClosed += this.HandleOnAdClosed;
            this.rewardBasedVideoAd.OnAdFailedToLoad += this.HandleOnAdFailedToLoad;
            this.rewardBasedVideoAd.OnAdLeavingApplication += this.HandleOnAdLeavingApplication;
            this.rewardBasedVideoAd.OnAdLoaded += this.HandleOnAdLoaded;
            this.rewardBasedVideoAd.OnAdOpening += this.HandleOnAdOpening;
            this.rewardBasedVideoAd.OnAdStarted += this.handleOnAdStarted;
            rewardBasedEventHandlersSet = true;
            this.loadRewardVideoAd();
        }
    }
    public void Reward_Video_Load()
    {
        this.loadRewardVideoAd();
    }

    public void Reward_Video_Show()
    {
        this.showRewardVideoAd();
    }
    
    public void Reward_Video_Show_Only_Admob()
    {
      // When no ad is ready this only starts a load, so the caller must call again later to show
      // anything.
      if (this.rewardBasedVideoAd.IsLoaded())
      {
          this.rewardBasedVideoAd.Show();
      }
      else
      {
          this.loadRewardVideoAd();
      }
    }
    
    private void loadRewardVideoAd()
    {
        this.rewardBasedVideoAd.LoadAd(new AdRequest.Builder().Build(), this.rewardedVideoID);
    }

    private void showRewardVideoAd()
    {
        // The visible ad comes from AdsManager, and the AdMob ad is still reloaded afterward.
        AdsManager.Instance.ShowRewardedUnityAppLovin();
        loadRewardVideoAd();
    }


    #region RewardBasedVideo callback handlers

    public void HandleOnAdRewarded(object sender, System.EventArgs args)
    {
        // Requests the next ad right after a reward so a later show can find one already loaded.
        loadRewardVideoAd();
    }
    public void HandleOnAdLoaded(object sender, System.EventArgs args)
    {
    }
    public void HandleOnAdOpening(object sender, System.EventArgs args)
    {
    }
    public void handleOnAdStarted(object sender, System.EventArgs args)
    {
    }
    public void HandleOnAdClosed(object sender, System.EventArgs args)
    {
    }
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }
    public void HandleOnAdLeavingApplication(object sender, System.EventArgs args)
    {
    }
    #endregion

    public void ResetScene()

    {
        // Loads the scene at build index 0.
        SceneManager.LoadScene(0);

    }


}
