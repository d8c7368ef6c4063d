/*
 * Shows an in-game promotional panel loaded from a remote JSON feed, limited by the PlayerPrefs
 * counter adsShowd. Start waits 0.3 seconds. If the counter is 0 and MainScript's daily reward
 * flag is off, it requests the feed for the current platform and sets the counter to 3; any other
 * counter value is reduced by one instead. When the response has status 1, its link and landscape
 * image address are stored, and the image is downloaded into the UITexture before the panel fades
 * in. Closing the panel sets the counter to 5 and fades the panel out before deactivating it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
public class selnonia_ads : MonoBehaviour {
	
	string adsStatus;
	string adsName;
	string adsStoreURL;
	string adsImageURLPortrait;
	string adsImageURLLandscape;
	private Texture2D texture;
	public GameObject AdsUnitInGamePanel;
	public GameObject AdsUnitInGame;

	void Start () {
		StartCoroutine (adChecker ());
	}
	public IEnumerator adChecker() {
		yield return new WaitForSeconds(0.3f);
		// Example: after closing, the counter is 5, so the next five Start calls bring it down to
		// 0 and the sixth may fetch. If the panel is never closed, the value 3 gives three skips.
		if (PlayerPrefs.GetInt ("adsShowd") == 0) {
			if (!GameObject.Find ("MainObj").GetComponent<MainScript> ().dailyRewardOpenFlag) {
				getAllAdsData ();
				PlayerPrefs.SetInt ("adsShowd", 3);
			} else if (GameObject.Find ("MainObj").GetComponent<MainScript> ().dailyRewardOpenFlag) {
				// While the daily reward panel is open, the counter stays at 0, so the next Start
				// tries again.
				PlayerPrefs.SetInt ("adsShowd", 0);
			}
		} else if (PlayerPrefs.GetInt ("adsShowd") > 0) {
			PlayerPrefs.SetInt ("adsShowd", PlayerPrefs.GetInt ("adsShowd") - 1);
		}
	}
	void Update () {
	}

	private void reklamAc() {
		AdsUnitInGamePanel.SetActive (true);
		TweenAlpha.Begin (AdsUnitInGamePanel, 0.75f, 1);
	}
	public void reklamKapa() {
		PlayerPrefs.SetInt ("adsShowd", 5);
		// The coroutine deactivates the panel after 0.25 seconds, the same length as the fade-out
		// below, so the panel disappears once it is fully transparent.
		StartCoroutine ("panelDeaktif", AdsUnitInGamePanel);
		TweenAlpha.Begin (AdsUnitInGamePanel, 0.25f, 0);
	}

	public void linkOpeningOnStore() {
		Application.OpenURL (adsStoreURL);
		print ("link aciliyor");
		Debug.Log (adsStoreURL);
		StopCoroutine ("reklamAc");
		StartCoroutine ("reklamKapa");
	}


	private void getAllAdsData(){
		// Both editors request the android feed. Other platforms start no request, although
		// adChecker still sets the counter to 3.
		if (Application.platform == RuntimePlatform.Android) {
			WWW adsList = new WWW("http://ads.example/games/Cubic_Soccer_3D/export/oyun_reklam?device=android");
			StartCoroutine(getAllAdsDataRoutin(adsList));
		}

		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			WWW adsList = new WWW("http://ads.example/games/Cubic_Soccer_3D/export/oyun_reklam?device=ios");
			StartCoroutine(getAllAdsDataRoutin(adsList));
		}
			
		if (Application.platform == RuntimePlatform.OSXEditor) {
			WWW adsList = new WWW("http://ads.example/games/Cubic_Soccer_3D/export/oyun_reklam?device=android");
			StartCoroutine(getAllAdsDataRoutin(adsList));
		}
		if(Application.platform == RuntimePlatform.WindowsEditor) {
			WWW adsList = new WWW("http://ads.example/games/Cubic_Soccer_3D/export/oyun_reklam?device=android");
			StartCoroutine(getAllAdsDataRoutin(adsList));
		}
		
	}

	IEnumerator panelDeaktif(GameObject g) {
		yield return new WaitForSeconds(0.25f);
		g.SetActive (false);

	}

	IEnumerator Show_Ads_LandScape (){
		AdsUnitInGamePanel.SetActive (true);
		WWW makeTexture = new WWW(adsImageURLLandscape);
		yield return makeTexture;
		AdsUnitInGame.gameObject.GetComponent<UITexture>().material = new Material(Shader.Find("Unlit/Transparent Colored"));
		AdsUnitInGame.gameObject.GetComponent<UITexture>().mainTexture = makeTexture.texture;
		StartCoroutine("reklamAc");
		
	}

	IEnumerator Show_Ads_Portrait (){
		WWW makeTexture = new WWW(adsImageURLPortrait);
		yield return makeTexture;
		
	}
	
	
	IEnumerator getAllAdsDataRoutin (WWW adsList) {
		yield return adsList;
		// A failed request ends silently and leaves the stored fields as they were.
		if (adsList.error != null) yield break;
		JsonData data = JsonMapper.ToObject(adsList.text);

			// A response that is not a JSON object prints a message. An object whose status is not
			// 1 shows nothing.
			if (data.IsObject) {
				if(data["status"].ToString() == "1"){
					adsName  = data["game_name"].ToString();
					adsStoreURL = data["link"].ToString();
					adsImageURLLandscape = data["img_land"].ToString();
					StartCoroutine(Show_Ads_LandScape());
				}

			} else {
			print ("Reklam yok.");
			}
	}
}
