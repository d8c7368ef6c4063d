/*
 * Detects when this object, which also carries a ballStart component, enters one of four tagged
 * trigger zones, and passes the event to the MainScript on the object named MainObj. A goal zone
 * starts MainScript's goal coroutine for the opposite colour, shakes the camera through
 * FPSDisplay, and turns off Player_AI2 jumping for 1.55 seconds. An aut zone starts the aut
 * coroutine of the same colour. Every branch needs MainScript.canGoal, canAutTrig and the ball's
 * goalEnable to be true, and ends by calling a flag-changer method on MainScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class goalScript : MonoBehaviour
{

	void OnTriggerEnter (Collider other)
	{
		// A redGoalTrigger hit credits the blue side. blueGoal_InFunction runs as a coroutine
		// owned by this component, so it stops if this object is disabled or destroyed.
		if (other.gameObject.tag == "redGoalTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal && !GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().gameEndFlag && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && GetComponent<ballStart>().goalEnable) {
			StartCoroutine(GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().blueGoal_InFunction ());
			GameObject.Find ("Main Camera").gameObject.GetComponent<FPSDisplay> ().ShakeCam ();
			StartCoroutine (externalFactorChanger ());
			// The flag changer is called after the goal coroutine has started, so the coroutine's
			// first step has already run while the flags still had their old values.
			GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().goalFlagChangerTrigger ();
		}

		if (other.gameObject.tag == "blueGoalTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal && !GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().gameEndFlag && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && GetComponent<ballStart>().goalEnable) {
			StartCoroutine(GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().redGoal_InFunction ());
			GameObject.Find ("Main Camera").gameObject.GetComponent<FPSDisplay> ().ShakeCam ();
			StartCoroutine (externalFactorChanger ());
			GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().goalFlagChangerTrigger ();
		}

		// Aut zones check canAutTrig, canGoal and goalEnable but not gameEndFlag, and they call
		// autFlagChangerTrigger instead of the goal flag changer.
		if (other.gameObject.tag == "redAutTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal && GetComponent<ballStart>().goalEnable) {
			StartCoroutine(GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().redAut_InFunction ());
			GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().autFlagChangerTrigger ();
		}
		if (other.gameObject.tag == "blueAutTrigger" && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canAutTrig && GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().canGoal && GetComponent<ballStart>().goalEnable) {
			StartCoroutine(GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().blueAut_InFunction ());
			GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().autFlagChangerTrigger ();
		}
	}

	//Biraz bekleme yapıyor. Eğer goal fonksiyonu düzgün işlenmemişse zıplamayı tekrardan açıyor
	IEnumerator externalFactorChanger() {
		// The flag is cleared on the single Player_AI2 found on PluginDeposu. If two goals start
		// this coroutine within 1.55 seconds, the first one turns jumping back on before the
		// second one's wait has ended.
		GameObject.Find ("PluginDeposu").gameObject.GetComponent<Player_AI2> ().canJumpNow_ExternalFactor = false;
		yield return new WaitForSeconds(1.55f);
		GameObject.Find ("PluginDeposu").gameObject.GetComponent<Player_AI2> ().canJumpNow_ExternalFactor = true;
	}

}
