/*
 * Launches the object named Top when it touches this shooter, then blocks launches for one second.
 * The child sprite shows red while blocked; the canShoot flag, shared with the shoot coroutine,
 * keeps the gate.
 */
using UnityEngine;
using System.Collections;

public class shooterShoot : MonoBehaviour {
	
	bool canShoot;
	
		/// <summary>
		/// Named green but opaque white (1,1,1,1), which leaves the sprite untinted.
		/// </summary>
		Vector4 greenColor=new Vector4(1,1,1,1);
		Vector4 redColor=new Vector4(1,0,0,1);
	
	// Use this for initialization
	void Start () {
	
		canShoot=true;
	
			gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color=greenColor;
			
	}
	
	// Update is called once per frame
	void Update () {
	

	
	}
		
	void OnCollisionEnter2D (Collision2D coll) {
		
	
		if (coll.gameObject.name=="Top")
		if (canShoot)	{
		
		GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
		GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
		GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
		GameObject.Find("effectSource").gameObject.GetComponent<effectController>().PotayaCarpma();
		
		if (gameObject.name=="shooterLeft") {			
		// shooterLeft pushes right and up (260, 350); every other shooter mirrors it to (-260,
		// 350).
		coll.rigidbody.AddForce(new Vector2 (260f, 350f));
		gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color=redColor;
		} else {
			coll.rigidbody.AddForce(new Vector2 (-260f, 350f));
		gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color=redColor;
		}
		
		
			StartCoroutine(shoot());
			
		}
		
		
		
		}
		
		IEnumerator shoot() {
		
		// Cleared at once, so touches during the one-second wait skip the launch.
		canShoot=false;

		yield return new WaitForSeconds (1);

		gameObject.transform.FindChild("New Sprite").gameObject.GetComponent<SpriteRenderer>().color=greenColor;

		canShoot=true;


			
		}
		
}
