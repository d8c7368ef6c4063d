using UnityEngine;
using System.Collections;

/// <summary>
/// On the main camera. ShakeCam shakes the camera for a moment after a goal, then puts it back
/// where it was.
/// </summary>
public class FPSDisplay : MonoBehaviour {

	Vector3 restPosition;
	bool shaking;

	public void ShakeCam () {
		if (!shaking) {
			StartCoroutine (shakeNum ());
		}
	}

	IEnumerator shakeNum () {
		shaking = true;
		restPosition = transform.localPosition;
		for (int i = 0; i < 10; i++) {
			transform.localPosition = restPosition + new Vector3 (Random.Range (-0.15f, 0.15f), Random.Range (-0.15f, 0.15f), 0f);
			yield return new WaitForSeconds (0.03f);
		}
		transform.localPosition = restPosition;
		shaking = false;
	}
}
