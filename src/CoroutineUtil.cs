using UnityEngine;
using System.Collections;

/// <summary>
/// Waits that read the real clock, so they run on while Time.timeScale is 0.
/// </summary>
public static class CoroutineUtil {

	public static IEnumerator WaitForRealSeconds (float seconds) {
		float end = Time.realtimeSinceStartup + seconds;
		while (Time.realtimeSinceStartup < end) {
			yield return null;
		}
	}

}
