// Stand-in for the Google Mobile Ads SDK's rewarded video, not the SDK: no ad network is reached.
// Loading makes the video ready at once; showing plays it through and uses it up.
using System;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs {
	}

	public class RewardBasedVideoAd {
		bool loaded;

		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdRewarded, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public void LoadAd(AdRequest request, string adUnitId) {
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() {
			return loaded;
		}

		public void Show() {
			Console.WriteLine("Ad: AdMob rewarded video shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
			loaded = false;
		}
	}
}
