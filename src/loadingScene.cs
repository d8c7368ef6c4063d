/*
 * Loads build index 1 asynchronously with activation held back, and writes its progress to a Text
 * label every 0.02 seconds. The scene is allowed to activate once progress reads 0.9.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class loadingScene : MonoBehaviour {
	public GameObject loadingText;

	private AsyncOperation async;

	private bool asyncflag = false;
	
	IEnumerator sahneyukle() {
		 async = Application.LoadLevelAsync(1);
		// With activation off, Unity holds progress at 0.9 until allowSceneActivation is set, and
		// 0.9 is the value the polling waits for.
		async.allowSceneActivation = false;

		asyncflag = true;
		yield return async;

	}
	public void yukleamkq() {
		StartCoroutine(sahneyukle());
		
	}
	public void yuklendimiamkq () {
		  if(async != null && async.progress == 0.9f) {
				async.allowSceneActivation = true;
		  }
		}

		IEnumerator showProgress () {
			yield return new WaitForSeconds(0.02f);
				loadingText.GetComponent<Text>().text =  "% " + async.progress.ToString ();

		if(async != null && async.progress == 0.9f) {
			yuklendimiamkq ();
		} else {
			// Each pass starts a fresh coroutine, so polling goes on until the 0.9 check passes.
			StartCoroutine(showProgress());
		}
		}

	void Start () {
		StartCoroutine(sahneyukle());
		StartCoroutine (showProgress ());
		
	}
	}
