using UnityEngine;
using System.Collections;

/// <summary>
/// On each of the four players. CheckOnGorund writes the ground flags from the limbs' contacts;
/// PlayerButtonControls drives the kick: a hold shoots, and jumps when the player stands.
/// </summary>
public class PlayerController2 : MonoBehaviour {

	public bool leftLegOnGround, rightLegOnGround, leftArmOnGround, rightArmOnGround, spineOnGround, headOnGround;
	// isOnGroundCertainlyFlag is armed by a jump; the first leg touchdown after it plays the
	// landing sound and clears it.
	public bool isOnGroundCertainly, isOnGroundCertainlyFlag;
	public bool isShootingNow;
	public bool FriendlyFireTekme;
	public bool kickSoundEnableFlag = true;
	public bool kickFriendSoundEnableFlag = true;
	// powerUps_ changes these for a while.
	public float jumpForce = 400f;
	public bool isFrozen;

	public void kickHold () {
		if (isFrozen) {
			return;
		}
		isShootingNow = true;
		if (leftLegOnGround || rightLegOnGround) {
			GetComponent<Rigidbody> ().AddForce (Vector3.up * jumpForce);
			isOnGroundCertainly = false;
			isOnGroundCertainlyFlag = true;
		}
	}

	public void kickRelease () {
		isShootingNow = false;
	}

	/// <summary>
	/// A leg touched down: the player stands upright again.
	/// </summary>
	public void balanceFlagFuncChanger () {
		transform.rotation = Quaternion.identity;
		GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
	}

	public void shootSoundFuncChanger () {
		if (kickSoundEnableFlag)
			StartCoroutine ("shootSoundNumChanger");
	}

	/// <summary>
	/// Closes this player's kick sound for 0.75 s, so one kick is heard once.
	/// </summary>
	IEnumerator shootSoundNumChanger () {
		kickSoundEnableFlag = false;
		yield return new WaitForSeconds (0.75f);
		kickSoundEnableFlag = true;
	}

	public void shootFriendSoundFuncChanger () {
		if (kickFriendSoundEnableFlag)
			StartCoroutine ("shootFriendSoundNumChanger");
	}

	IEnumerator shootFriendSoundNumChanger () {
		kickFriendSoundEnableFlag = false;
		yield return new WaitForSeconds (0.75f);
		kickFriendSoundEnableFlag = true;
	}

	/// <summary>
	/// No velocity, upright, standing and not kicking, as at kick-off.
	/// </summary>
	public void resetPlayerPhysicsValues () {
		StopCoroutine ("shootSoundNumChanger");
		StopCoroutine ("shootFriendSoundNumChanger");
		Rigidbody r = GetComponent<Rigidbody> ();
		r.velocity = Vector3.zero;
		r.angularVelocity = Vector3.zero;
		transform.rotation = Quaternion.identity;
		leftLegOnGround = true;
		rightLegOnGround = true;
		leftArmOnGround = false;
		rightArmOnGround = false;
		spineOnGround = false;
		headOnGround = false;
		isOnGroundCertainly = true;
		isOnGroundCertainlyFlag = false;
		isShootingNow = false;
		kickSoundEnableFlag = true;
		kickFriendSoundEnableFlag = true;
	}
}
