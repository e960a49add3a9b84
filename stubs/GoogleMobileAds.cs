// Stand-in for the Google Mobile Ads plug-in (an ad service, not rebuilt): an ad is loaded once
// LoadAd is called; a banner prints where it shows; an interstitial's Show prints it, and the user
// closes it at once (OnAdClosed). A shown interstitial is no longer loaded.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		string adUnitId;
		AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) => Host.Print("ad: banner " + adUnitId + " at " + position);
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request) => loaded = true;

		public bool IsLoaded() => loaded;

		public void Show()
		{
			loaded = false;
			Host.Print("ad: interstitial " + adUnitId);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() { }
	}
}
