using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// On SoccerBall. Keeps the side whose player touched the ball last, spawns pickups while power-ups
/// are on, and applies their effects for a while. For the player effects, index 0 is red and 1 is
/// blue; a side's basket is the goal it defends.
/// </summary>
public class powerUps_ : MonoBehaviour {

	public string lastHit = string.Empty;
	public GameObject[] powerUpObjs;
	public float effectTime = 8f;
	public float spawnTime = 6f;

	MainScript m;
	Vector3 ballScale, blueKaleScale, redKaleScale;
	float jumpForce;
	List<GameObject> spawned = new List<GameObject> ();
	// Each effect counts its uses, so that only the latest one of a kind undoes it.
	Dictionary<string, int> uses = new Dictionary<string, int> ();

	void Start () {
		m = GameObject.Find ("MainObj").GetComponent<MainScript> ();
		ballScale = transform.localScale;
		blueKaleScale = m.blueKale.transform.localScale;
		redKaleScale = m.redKale.transform.localScale;
		jumpForce = GameObject.Find ("BluePlayer1").GetComponent<PlayerController2> ().jumpForce;
	}

	/// <summary>
	/// A limb of player1_x is blue, of player2_x red.
	/// </summary>
	void OnCollisionEnter (Collision col) {
		if (col.gameObject.tag.StartsWith ("player1_")) {
			lastHit = "blue";
		} else if (col.gameObject.tag.StartsWith ("player2_")) {
			lastHit = "red";
		}
	}

	PlayerController2[] side (int i) {
		string s = i == 0 ? "Red" : "Blue";
		return new PlayerController2[] {
			GameObject.Find (s + "Player1").GetComponent<PlayerController2> (),
			GameObject.Find (s + "Player2").GetComponent<PlayerController2> ()
		};
	}

	Transform head (PlayerController2 p) {
		foreach (CheckOnGorund limb in limbs (p.transform)) {
			if (limb.isThisHead) {
				return limb.transform;
			}
		}
		return p.transform;
	}

	IEnumerable<CheckOnGorund> limbs (Transform t) {
		for (int i = 0; i < t.childCount; i++) {
			if (t.GetChild (i).GetComponent<CheckOnGorund> () != null) {
				yield return t.GetChild (i).GetComponent<CheckOnGorund> ();
			}
		}
	}

	GameObject basket (int i) {
		return i == 0 ? m.redKale : m.blueKale;
	}

	void ballSize (float f) { transform.localScale = ballScale * f; }
	void headSize (int i, float f) { foreach (PlayerController2 p in side (i)) head (p).localScale = Vector3.one * f; }
	void jump (int i, float f) { foreach (PlayerController2 p in side (i)) p.jumpForce = jumpForce * f; }
	void freeze (int i, bool on) {
		foreach (PlayerController2 p in side (i)) {
			p.isFrozen = on;
			p.kickRelease ();
		}
	}
	void basketSize (int i, float f) { basket (i).transform.localScale = (i == 0 ? redKaleScale : blueKaleScale) * f; }

	/// <summary>
	/// Applies the effect now and undoes it after effectTime, unless another of its kind came since.
	/// </summary>
	void effect (string kind, System.Action apply, System.Action undo) {
		int n = uses.ContainsKey (kind) ? uses [kind] + 1 : 1;
		uses [kind] = n;
		apply ();
		StartCoroutine (undoLater (kind, n, undo));
	}

	IEnumerator undoLater (string kind, int n, System.Action undo) {
		yield return new WaitForSeconds (effectTime);
		if (uses [kind] == n) {
			undo ();
		}
	}

	public void ballBig () { effect ("ball", () => ballSize (1.5f), () => ballSize (1f)); }
	public void ballSmall () { effect ("ball", () => ballSize (0.6f), () => ballSize (1f)); }
	public void PlayerHeadIncrease (int i) { effect ("head" + i, () => headSize (i, 1.6f), () => headSize (i, 1f)); }
	public void PlayerHeadDecrease (int i) { effect ("head" + i, () => headSize (i, 0.6f), () => headSize (i, 1f)); }
	public void PlayerJumpIncrease (int i) { effect ("jump" + i, () => jump (i, 1.5f), () => jump (i, 1f)); }
	public void PlayerJumpDecrease (int i) { effect ("jump" + i, () => jump (i, 0.5f), () => jump (i, 1f)); }
	public void PlayerFreeze (int i) { effect ("freeze" + i, () => freeze (i, true), () => freeze (i, false)); }
	public void PlayerBasketIncrease (int i) { effect ("basket" + i, () => basketSize (i, 1.4f), () => basketSize (i, 1f)); }
	public void PlayerBasketDecrease (int i) { effect ("basket" + i, () => basketSize (i, 0.7f), () => basketSize (i, 1f)); }

	/// <summary>
	/// Undoes every effect at once.
	/// </summary>
	public void fullReset () {
		foreach (string kind in new List<string> (uses.Keys)) {
			uses [kind]++;
		}
		ballSize (1f);
		for (int i = 0; i < 2; i++) {
			headSize (i, 1f);
			jump (i, 1f);
			freeze (i, false);
			basketSize (i, 1f);
		}
	}

	public void startpowerUpSpawn () {
		StopCoroutine ("powerUpSpawnNum");
		StartCoroutine ("powerUpSpawnNum");
	}

	/// <summary>
	/// Stops spawning and takes away the pickups still on the field.
	/// </summary>
	public void stoppowerUpSpawn () {
		StopCoroutine ("powerUpSpawnNum");
		foreach (GameObject g in spawned) {
			if (g != null) {
				Destroy (g);
			}
		}
		spawned.Clear ();
	}

	/// <summary>
	/// While power-ups are on, a copy of a random pickup appears on the field every spawnTime
	/// seconds, under the pickup's own name, which powerUps_Taken reads.
	/// </summary>
	IEnumerator powerUpSpawnNum () {
		while (true) {
			yield return new WaitForSeconds (spawnTime);
			if (m.powerUps && !m.gameEndFlag) {
				GameObject p = powerUpObjs [Random.Range (0, powerUpObjs.Length)];
				GameObject g = Instantiate (p, new Vector3 (Random.Range (-5f, 5f), Random.Range (1f, 4f), 0f), Quaternion.identity) as GameObject;
				g.name = p.name;
				g.SetActive (true);
				spawned.Add (g);
			}
		}
	}
}
