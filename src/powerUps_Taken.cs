/*
 * Applies a power-up when the object named SoccerBall enters this object's trigger, but only while
 * the MainScript powerUps flag is on. Start looks up that MainScript and the ball's powerUps_
 * component, so triggers rely on Start having run. On a hit it plays a pop sound and spawns a
 * cloud. It then picks a branch by thisPowerUp and this object's exact name, calls one powerUps_
 * method, and destroys this object. The player index it passes depends on the ball's lastHit
 * string.
 */
using UnityEngine;

public class powerUps_Taken : MonoBehaviour {
	
	/// <summary>
	/// Set in Start from the MainScript on MainObj; its powerUps flag and takenObj are read on each
	/// trigger.
	/// </summary>
	MainScript m;
	/// <summary>
	/// Set in Start from the powerUps_ on SoccerBall; every effect is applied through it.
	/// </summary>
	powerUps_ u;
	
	/// <summary>
	/// Colour group, "yellow", "green" or "red"; any other value still plays the sound and spawns
	/// the cloud but applies nothing.
	/// </summary>
	public string thisPowerUp;
	
	// Use this for initialization
	void Start () {
	
			// Both lookups go by exact object name, so renaming MainObj or SoccerBall in the scene
			// breaks them.
			m = GameObject.Find("MainObj").GetComponent<MainScript>();
		u = GameObject.Find("SoccerBall").gameObject.GetComponent<powerUps_>();
	
	}
	
	// Update is called once per frame
	void Update () {
	

	
	}
		
	void OnTriggerEnter (Collider coll) {
		// The ball is matched by name, not by tag or component.
		if (m.powerUps) {
		
		if (coll.gameObject.name=="SoccerBall") {
		
		print ("Ball triggered to powerup.");
		
			// Sound and cloud come before the type checks, for every entry that passes the two
			// conditions above.
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playPopTake();
		
		// SetActive(true) makes the copy visible even when takenObj itself is kept inactive.
		GameObject powerUpTakenCloud = Instantiate(m.takenObj, coll.gameObject.transform.position, Quaternion.identity) as GameObject;
		powerUpTakenCloud.SetActive(true);
		
		if (thisPowerUp=="yellow") {
		
		// Yellow items change the ball itself, so lastHit is not read.
		if (this.gameObject.name=="YELLOWpowerupballBiggerObj") {
			u.ballBig();
			Destroy(this.gameObject);
		}
		
		if (this.gameObject.name=="YELLOWpowerupballSmallerObj") {
			u.ballSmall();
			Destroy(this.gameObject);
		}
		
		} else if (thisPowerUp=="green") {
		
		// Own-side effects pass the hitter's index: lastHit "red" gives 0, "blue" gives 1; any
		// other lastHit applies nothing but still destroys the item.
		if (this.gameObject.name=="GREENpowerupHeadOwnIncrease") {
			if (u.lastHit=="red") {
				u.PlayerHeadIncrease(0);
			} else if (u.lastHit=="blue") {
				u.PlayerHeadIncrease(1);
			}	else {
			}
			Destroy(this.gameObject);
		}
		
		// Opponent effects swap the index: lastHit "red" gives 1, "blue" gives 0.
		if (this.gameObject.name=="GREENpowerupHeadOppDecrease") {
			if (u.lastHit=="red") {
				u.PlayerHeadDecrease(1);
			} else if (u.lastHit=="blue") {
				u.PlayerHeadDecrease(0);
			}	else {
			}	
			
			Destroy(this.gameObject);
		}
		
		if (this.gameObject.name=="GREENpowerupPlayerJumpIncrease") {
			if (u.lastHit=="red") {
				u.PlayerJumpIncrease(0);
			} else if (u.lastHit=="blue") {
				u.PlayerJumpIncrease(1);
			}	else {
			}		
			
			Destroy(this.gameObject);
		}
		
		// Freezes the other side, so a red hitter freezes index 1.
		if (this.gameObject.name=="GREENpowerupPlayerOppFreeze") {
			if (u.lastHit=="red") {
				u.PlayerFreeze(1);
			} else if (u.lastHit=="blue") {
				u.PlayerFreeze(0);
			}	else {
			}
			
			Destroy(this.gameObject);
		}
		
		// Same mapping as GREENpowerupBasketOwnDecrease below: the hitter's own index is passed.
		if (this.gameObject.name=="GREENpowerupBasketSmaller") {
			if (u.lastHit=="red") {
				u.PlayerBasketDecrease(0);
			} else if (u.lastHit=="blue") {
				u.PlayerBasketDecrease(1);
			}	else {
			}
			Destroy(this.gameObject);
		}
			
		if (this.gameObject.name=="GREENpowerupBasketOwnDecrease") {
			if (u.lastHit=="red") {
				u.PlayerBasketDecrease(0);
			} else if (u.lastHit=="blue") {
				u.PlayerBasketDecrease(1);
			}	else {
			}
			Destroy(this.gameObject);
		}
		
		// Opponent basket grows: a "red" hitter passes 1.
		if (this.gameObject.name=="GREENpowerupBasketOppIncrease") {
			if (u.lastHit=="red") {
				u.PlayerBasketIncrease(1);
			} else if (u.lastHit=="blue") {
				u.PlayerBasketIncrease(0);
			}	else {
			}	
			Destroy(this.gameObject);
		}
		
		} else if (thisPowerUp=="red") {
		
		// Red items use the same rule: Own names pass the hitter's index, Opp names the other one.
		if (this.gameObject.name=="REDpowerupHeadOppIncrease") {
			if (u.lastHit=="red") {
				u.PlayerHeadIncrease(1);
			} else if (u.lastHit=="blue") {
				u.PlayerHeadIncrease(0);
			}	else {
			}	
			Destroy(this.gameObject);
		}
		
		if (this.gameObject.name=="REDpowerupHeadOwnDecrease") {
			if (u.lastHit=="red") {
				u.PlayerHeadDecrease(0);
			} else if (u.lastHit=="blue") {
				u.PlayerHeadDecrease(1);
			}	else {
			}	
			Destroy(this.gameObject);
		}
		
		if (this.gameObject.name=="REDpowerupPlayerJumpDecrease") {
			if (u.lastHit=="red") {
				u.PlayerJumpDecrease(0);
			} else if (u.lastHit=="blue") {
				u.PlayerJumpDecrease(1);
			}	else {
			}		
			Destroy(this.gameObject);
		}
		
		// Freezes the hitter's own side: "red" passes 0.
		if (this.gameObject.name=="REDpowerupPlayerOwnFreeze") {
			if (u.lastHit=="red") {
				u.PlayerFreeze(0);
			} else if (u.lastHit=="blue") {
				u.PlayerFreeze(1);
			}	else {
			}	
			Destroy(this.gameObject);
		}
		
		// Same call and mapping as REDpowerupBasketOwnIncrease below.
		if (this.gameObject.name=="REDpowerupBasketBigger") {
			if (u.lastHit=="red") {
				u.PlayerBasketIncrease(0);
			} else if (u.lastHit=="blue") {
				u.PlayerBasketIncrease(1);
			}	else {
			}
			Destroy(this.gameObject);
		}
			
		if (this.gameObject.name=="REDpowerupBasketOppDecrease") {
			if (u.lastHit=="red") {
				u.PlayerBasketDecrease(1);
			} else if (u.lastHit=="blue") {
				u.PlayerBasketDecrease(0);
			}	else {
			}
			Destroy(this.gameObject);
		}
		
		if (this.gameObject.name=="REDpowerupBasketOwnIncrease") {
			if (u.lastHit=="red") {
				u.PlayerBasketIncrease(0);
			} else if (u.lastHit=="blue") {
				u.PlayerBasketIncrease(1);
			}	else {
			}	
			Destroy(this.gameObject);
		}
		
		}
		
		
		}
		
		}		
		
		}
	
}
