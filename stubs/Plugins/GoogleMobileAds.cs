// Stand-in of the mobile ads plug-in (not the plug-in): an interstitial hands each call to a client
// that loads an ad for any non-empty ad unit id and prints the id it shows.
using UnityEngine;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public int width, height;
		public AdSize (int width, int height) { this.width = width; this.height = height; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class InterstitialAd
	{
		readonly IGoogleMobileAdsInterstitialClient client = new InterstitialClient ();
		public InterstitialAd (string adUnitId) { client.CreateInterstitialAd (adUnitId); }
		public void LoadAd (AdRequest request) { client.LoadAd (request); }
		public bool IsLoaded () { return client.IsLoaded (); }
		public void Show () { client.ShowInterstitial (); }
		public void Destroy () { client.DestroyInterstitial (); }
	}
}

namespace GoogleMobileAds.Common
{
	class InterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		string adUnitId;
		bool loaded;
		public void CreateInterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (GoogleMobileAds.Api.AdRequest request) { loaded = !string.IsNullOrEmpty (adUnitId); }
		public bool IsLoaded () { return loaded; }
		public void ShowInterstitial ()
		{
			Debug.Log ("[Interstitial] showing ad unit " + adUnitId);
			loaded = false;
		}
		public void DestroyInterstitial () { loaded = false; }
	}
}
