/*
 * Loads and shows a Google Mobile Ads interstitial whose unit ID comes from a JSON reply fetched
 * at Start, on Android and iOS only. getadidnume2 waits for the download. On status "0" it assigns
 * string.Empty; otherwise it copies admob_id into INTERSTITIAL_ID. requestIntAd must run before
 * showIntAd, since interstitial is only created there, and it uses whatever ID is set at that
 * moment.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using LitJson;

public class adsManager : MonoBehaviour
{
    InterstitialAd interstitial;

    string INTERSTITIAL_ID = string.Empty;

    // Use this for initialization
    void Start()
    {

        // The coroutine yields on the download before Start continues, so the platform assignments
        // below run first and cannot overwrite an ID that arrives later.
        getadid();

        if(Application.platform == RuntimePlatform.Android) {
            INTERSTITIAL_ID = string.Empty;
        }
        if(Application.platform == RuntimePlatform.IPhonePlayer) {
            INTERSTITIAL_ID = string.Empty;
        }
        if(Application.platform == RuntimePlatform.OSXEditor) {
            INTERSTITIAL_ID = string.Empty;
        }
        if(Application.platform == RuntimePlatform.WindowsEditor) {
            INTERSTITIAL_ID = string.Empty;
        }
    }

    void getadid() {
        if (Application.platform == RuntimePlatform.Android) {
            var link = new WWW("http://selnonia.com/games/Cubic_Soccer_3D/export/oyun_adscode?device=android");
            StartCoroutine(getadidnume2(link));
        }
        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            var link = new WWW("http://selnonia.com/games/Cubic_Soccer_3D/export/oyun_adscode?device=ios");
            StartCoroutine(getadidnume2(link));
        }
    }

    IEnumerator getadidnume2(WWW www) {
        yield return www;
            JsonData data = JsonMapper.ToObject (www.text);

        // A reply that is not a JSON object leaves INTERSTITIAL_ID unchanged.
        if (data.IsObject) {
            if (data["status"].ToString() == "0") {

                print("ads yok");

                if(Application.platform == RuntimePlatform.Android) {
                    INTERSTITIAL_ID = string.Empty;
                }
                if(Application.platform == RuntimePlatform.IPhonePlayer) {
                    INTERSTITIAL_ID = string.Empty;
                }
                if(Application.platform == RuntimePlatform.OSXEditor) {
                    INTERSTITIAL_ID = string.Empty;
                }
            } else {
                print(data["admob_id"].ToString());
                INTERSTITIAL_ID = data["admob_id"].ToString();
            }
        }

    }

    public void requestIntAd() {
        interstitial = new InterstitialAd(INTERSTITIAL_ID);

        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);

        Debug.Log("Ad Requested - User");
    }
    public void showIntAd()
    {
        // Shows only an ad that has finished loading; a call made before then shows nothing.
        if (interstitial.IsLoaded())
            interstitial.Show();
        Debug.Log("Ad Showd - User");
    }
}
