#if UNITY_ANDROID
using UnityEngine;
#endif

namespace GoogleMobileAds.Common
{
    interface IGoogleMobileAdsInterstitialClient
    {

        void CreateInterstitialAd(string adUnitId);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
