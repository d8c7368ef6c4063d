/*
 * Sits on each body-part collider of the four players and relays ground contact of legs, arms,
 * spine and head to the owning PlayerController2. It also plays hit effects when another player's
 * named lower-leg joint strikes this part. Awake picks the owner by tag: player1_1 and player1_2
 * map to BluePlayer1 and BluePlayer2, and player2_1 and player2_2 map to RedPlayer1 and
 * RedPlayer2. OnCollisionEnter runs three independent checks in order: ground, opponent kick, then
 * friendly kick. Stay and Exit keep the ground flags current. Hit handling reads shared flags on
 * PlayerController2 and MainScript and calls their FuncChanger methods after each effect plays.
 */
using UnityEngine;

public class CheckOnGorund : MonoBehaviour {
	/// <summary>
	/// Public, but Awake overwrites it whenever the tag is one of the four player tags. Otherwise
	/// it keeps its inspector value, which the ground handlers then use.
	/// </summary>
	public GameObject thisParent;
	private Rigidbody r;
	/// <summary>
	/// Controller of the owning player, cached in Awake. OnCollisionEnter reads it on every
	/// collision, so the object needs one of the four tags or pc stays null.
	/// </summary>
	private PlayerController2 pc;
	private MainScript m;
	public bool isThisLeg;
	/// <summary>
	/// Compared exactly against "Left" and "Right". Any other value sets no limb flag, although a
	/// leg landing still triggers the balance call and landing check.
	/// </summary>
	public string thisLegName;
	public bool isThisArm;
	public string thisArmName;

	/// <summary>
	/// The part flags are tested in the order leg, arm, spine, head, and only the first one that is
	/// true is handled.
	/// </summary>
	public bool isThisSpine;
	public bool isThisHead;


	public GameObject ld;
	/// <summary>
	/// These four are found by name in Awake. They supply isShootingNow for the kicker and the z
	/// positions used in the friendly-fire checks.
	/// </summary>
	public GameObject blue1;
	public GameObject blue2;
	public GameObject red1;
	public GameObject red2;

	void Awake () {
		m = GameObject.Find("MainObj").GetComponent<MainScript> ();
		if (gameObject.tag == "player1_2") {
			thisParent = GameObject.Find ("BluePlayer2");
			pc = thisParent.GetComponent<PlayerController2> ();
			r = thisParent.GetComponent<Rigidbody> ();
		
		} else if (gameObject.tag == "player1_1") {
			thisParent = GameObject.Find ("BluePlayer1");
			pc = thisParent.GetComponent<PlayerController2> ();
			r = thisParent.GetComponent<Rigidbody> ();
		
		} else if (gameObject.tag == "player2_2") {
			thisParent = GameObject.Find ("RedPlayer2");
			pc = thisParent.GetComponent<PlayerController2> ();
			r = thisParent.GetComponent<Rigidbody> ();
		
		} else if (gameObject.tag == "player2_1") {
			thisParent = GameObject.Find ("RedPlayer1");
			pc = thisParent.GetComponent<PlayerController2> ();
			r = thisParent.GetComponent<Rigidbody> ();
		}

		m = GameObject.Find("MainObj").GetComponent<MainScript> ();
		blue1 = GameObject.Find ("BluePlayer1");
		blue2 = GameObject.Find ("BluePlayer2");
		red1 = GameObject.Find ("RedPlayer1");
		red2 = GameObject.Find ("RedPlayer2");



	}


	void Update () {

	}

	void OnCollisionEnter (Collision col) {

		// Only colliders tagged Ground count as ground, so other players' bodies never set these
		// flags.
		if (col.gameObject.tag == "Ground") {
			if (isThisLeg) {
				if (thisLegName == "Left") {
					thisParent.GetComponent<PlayerController2> ().leftLegOnGround = true;
				} else if (thisLegName == "Right") {
					thisParent.GetComponent<PlayerController2> ().rightLegOnGround = true;
				}
				// This runs on every leg landing, including a leg whose name matched neither side.
				thisParent.GetComponent<PlayerController2> ().balanceFlagFuncChanger ();
				// A one-shot latch: the first leg to land while the flag is set turns it into
				// isOnGroundCertainly and plays the landing sound. It then clears the flag so the
				// second leg does not replay the sound.
				if (pc.isOnGroundCertainlyFlag) {
					pc.isOnGroundCertainly = true;
					pc.isOnGroundCertainlyFlag = false;
					GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playJumpDown ();

				}
			} else if (isThisArm) {
				if (thisArmName == "Left") {
					thisParent.GetComponent<PlayerController2> ().leftArmOnGround = true;
				} else if (thisArmName == "Right") {
					thisParent.GetComponent<PlayerController2> ().rightArmOnGround = true;
				}

			} else if (isThisSpine) {
				thisParent.GetComponent<PlayerController2> ().spineOnGround = true;


			} else if (isThisHead) {
				thisParent.GetComponent<PlayerController2> ().headOnGround = true;
			
			
			}

		}

		// A kick counts only when all four hold: the joint name matches exactly, this player's
		// kickSoundEnableFlag is set, the kicker's isShootingNow is set, and the match-wide
		// kickFlagEnable is set. Red parts react to the blue players' right lower legs.
		if (gameObject.tag == "player2_2") {
			if (col.gameObject.name == "BluePlayer2LowerLeg_Right_jnt" && pc.kickSoundEnableFlag && blue2.GetComponent<PlayerController2> ().isShootingNow && m.kickFlagEnable) {
				GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
				// Smoke spawns at the first contact point. The copy is activated explicitly so it
				// shows even if hitSmokeObj itself is inactive.
				GameObject h = Instantiate (m.hitSmokeObj,col.contacts[0].point,Quaternion.identity) as GameObject;
				h.SetActive (true);

				// Both the hit player's changer and the match-wide changer run after the effect,
				// so the shared enable flags are touched on every scored hit.
				pc.shootSoundFuncChanger ();
				m.kickFlagFuncChanger ();
			} else if (col.gameObject.name == "BluePlayer1LowerLeg_Right_jnt" && pc.kickSoundEnableFlag && blue1.GetComponent<PlayerController2> ().isShootingNow && m.kickFlagEnable) {
				GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
				GameObject h = Instantiate (m.hitSmokeObj,col.contacts[0].point,Quaternion.identity) as GameObject;
				h.SetActive (true);

				pc.shootSoundFuncChanger ();
				m.kickFlagFuncChanger ();

			}

		} else if (gameObject.tag == "player2_1") {

			// The same two checks as for player2_2, since either blue player can kick either red
			// player.
			if (col.gameObject.name == "BluePlayer2LowerLeg_Right_jnt" && pc.kickSoundEnableFlag && blue2.GetComponent<PlayerController2> ().isShootingNow && m.kickFlagEnable) {
				GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
				GameObject h = Instantiate (m.hitSmokeObj,col.contacts[0].point,Quaternion.identity) as GameObject;
				h.SetActive (true);

				pc.shootSoundFuncChanger ();
				m.kickFlagFuncChanger ();
			} else if (col.gameObject.name == "BluePlayer1LowerLeg_Right_jnt" && pc.kickSoundEnableFlag && blue1.GetComponent<PlayerController2> ().isShootingNow && m.kickFlagEnable) {
				GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
				GameObject h = Instantiate (m.hitSmokeObj,col.contacts[0].point,Quaternion.identity) as GameObject;
				h.SetActive (true);

				pc.shootSoundFuncChanger ();
				m.kickFlagFuncChanger ();

			}
		} else if (gameObject.tag == "player1_2") {
			// Blue parts react to the red players' left lower legs instead.
			if (col.gameObject.name == "RedPlayer2LowerLeg_Left_jnt" && pc.kickSoundEnableFlag && red2.GetComponent<PlayerController2> ().isShootingNow && m.kickFlagEnable) {
				GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
				GameObject h = Instantiate (m.hitSmokeObj,col.contacts[0].point,Quaternion.identity) as GameObject;
				h.SetActive (true);

				pc.shootSoundFuncChanger ();
				m.kickFlagFuncChanger ();
			} else if (col.gameObject.name == "RedPlayer1LowerLeg_Left_jnt" && pc.kickSoundEnableFlag && red1.GetComponent<PlayerController2> ().isShootingNow && m.kickFlagEnable) {
				GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
				GameObject h = Instantiate (m.hitSmokeObj,col.contacts[0].point,Quaternion.identity) as GameObject;
				h.SetActive (true);

				pc.shootSoundFuncChanger ();
				m.kickFlagFuncChanger ();

			}

		} else if (gameObject.tag == "player1_1") {

			if (col.gameObject.name == "RedPlayer2LowerLeg_Left_jnt" && pc.kickSoundEnableFlag && red2.GetComponent<PlayerController2> ().isShootingNow && m.kickFlagEnable) {
				GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
				GameObject h = Instantiate (m.hitSmokeObj,col.contacts[0].point,Quaternion.identity) as GameObject;
				h.SetActive (true);

				pc.shootSoundFuncChanger ();
				m.kickFlagFuncChanger ();
			} else if (col.gameObject.name == "RedPlayer1LowerLeg_Left_jnt" && pc.kickSoundEnableFlag && red1.GetComponent<PlayerController2> ().isShootingNow && m.kickFlagEnable) {
				GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
				GameObject h = Instantiate (m.hitSmokeObj,col.contacts[0].point,Quaternion.identity) as GameObject;
				h.SetActive (true);

				pc.shootSoundFuncChanger ();
				m.kickFlagFuncChanger ();

			}
		}

		// Friendly hits are considered only when this player's controller has FriendlyFireTekme
		// set. They play the punch sound but spawn no smoke, and they use the separate kickFriend
		// flags.
		if (pc.FriendlyFireTekme) {
			if (gameObject.tag == "player1_1") {

				if (col.gameObject.name == "BluePlayer2LowerLeg_Right_jnt" && pc.kickFriendSoundEnableFlag && blue2.GetComponent<PlayerController2> ().isShootingNow && m.kickFriendFlagEnable) {
					// For blue, the hit player must be further along z than the kicking teammate.
					// For example, blue1 at z 3 hit by blue2 at z 1 plays, while the reverse does
					// not.
					if (blue1.transform.position.z > blue2.transform.position.z) {
						GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch();
						pc.shootFriendSoundFuncChanger ();
						m.kickFriendFlagFuncChanger ();
					}

				}


			} else if (gameObject.tag == "player1_2") {

				if (col.gameObject.name == "BluePlayer1LowerLeg_Right_jnt" && pc.kickFriendSoundEnableFlag && blue1.GetComponent<PlayerController2> ().isShootingNow && m.kickFriendFlagEnable) {
					if (blue2.transform.position.z > blue1.transform.position.z) {
						GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
						pc.shootFriendSoundFuncChanger ();
						m.kickFriendFlagFuncChanger ();
					}
				}
			} else if (gameObject.tag == "player2_1") {
				if (col.gameObject.name == "RedPlayer2LowerLeg_Left_jnt" && pc.kickFriendSoundEnableFlag && red2.GetComponent<PlayerController2> ().isShootingNow && m.kickFriendFlagEnable) {
					// For red, the comparison goes the other way: the kicking teammate must be
					// further along z than this player. For example, red2 at z 3 kicking red1 at z
					// 1 plays.
					if (red2.transform.position.z > red1.transform.position.z) {
						GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();

						pc.shootFriendSoundFuncChanger ();
						m.kickFriendFlagFuncChanger ();
					}

				}
			} else if (gameObject.tag == "player2_2") {
				if (col.gameObject.name == "RedPlayer1LowerLeg_Left_jnt" && pc.kickFriendSoundEnableFlag && red1.GetComponent<PlayerController2> ().isShootingNow && m.kickFriendFlagEnable) {
					if (red1.transform.position.z > red2.transform.position.z) {
						GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().playPunch ();
						pc.shootFriendSoundFuncChanger ();
						m.kickFriendFlagFuncChanger ();
					}

				}

			}

		}
	}



	/// <summary>
	/// Re-asserts leg ground contact on every physics step while touching Ground. Arms, spine and
	/// head are not refreshed here, and no balance call or landing sound happens.
	/// </summary>
	void OnCollisionStay (Collision col) {
		if (col.gameObject.tag == "Ground" && isThisLeg) {
			if (thisLegName == "Left") {
				thisParent.GetComponent<PlayerController2> ().leftLegOnGround = true;
			} else if (thisLegName == "Right") {
				thisParent.GetComponent<PlayerController2> ().rightLegOnGround = true;
			}
		}
	}

	/// <summary>
	/// Leaving any Ground collider clears the part's flag. For legs, OnCollisionStay sets it again
	/// on the next step if another Ground collider is still touching; the other parts stay false
	/// until a new OnCollisionEnter.
	/// </summary>
	void OnCollisionExit (Collision col) {
		if (col.gameObject.tag == "Ground") {
			if (isThisLeg) {
				if (thisLegName == "Left") {
					thisParent.GetComponent<PlayerController2> ().leftLegOnGround = false;
				} else if (thisLegName == "Right") {
					thisParent.GetComponent<PlayerController2> ().rightLegOnGround = false;
				}

			} else if (isThisArm) {
				if (thisArmName == "Left") {
					thisParent.GetComponent<PlayerController2> ().leftArmOnGround = false;
				} else if (thisArmName == "Right") {
					thisParent.GetComponent<PlayerController2> ().rightArmOnGround = false;
				}

			} else if (isThisSpine) {
				thisParent.GetComponent<PlayerController2> ().spineOnGround = false;


			} else if (isThisHead) {
				thisParent.GetComponent<PlayerController2> ().headOnGround = false;


			}

		}
	}

}
