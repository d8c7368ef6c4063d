/*
 * Slows the object named Top when it enters one of two trigger zones, which are told apart by this
 * object's name, areaEffectorRight or areaEffectorLeft. Each zone ignores its first entry in a
 * round and only sets its FirstHit flag. Later entries divide the ball's velocity by 3.6 and
 * disable that zone for 1 s through rightHit or leftHit. An object with any other name is never
 * affected.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class areaEffector : MonoBehaviour {
    
    /// <summary>
    /// Per-zone cooldown flags; entries while a flag is false are ignored entirely, including the
    /// arming entry.
    /// </summary>
    bool rightEffect, leftEffect;

	GameObject hitObjRight, hitObjLeft;

    /// <summary>
    /// The first ball entry in a round only arms the zone, so a ball crossing it at round start
    /// keeps its speed. MainScript.startRound sets both back to false for each new round.
    /// </summary>
    public bool rightFirstHit_inNewRound = false;
    public bool leftFirstHit_inNewRound = false;

    void Start()
    {
        rightEffect = true;
        leftEffect = true;
        rightFirstHit_inNewRound = false;
        leftFirstHit_inNewRound = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (this.gameObject.name == "areaEffectorRight")
        {
            if (other.gameObject.name == "Top" && rightEffect && rightFirstHit_inNewRound)
            {
                StartCoroutine("rightHit");
                // Both axes are divided by 3.6, so a velocity of (7.2, -3.6) becomes (2, -1). The
                // body is looked up by name each time rather than taken from other.
                GameObject.Find("Top").gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(GameObject.Find("Top").gameObject.GetComponent<Rigidbody2D>().velocity.x / 3.6f, GameObject.Find("Top").gameObject.GetComponent<Rigidbody2D>().velocity.y / 3.6f);
            }
            else if (other.gameObject.name == "Top" && rightEffect && !rightFirstHit_inNewRound) {
                // Arming does not start the cooldown, so the very next entry already slows the
                // ball.
                rightFirstHit_inNewRound = true;
            }
        }


        if (this.gameObject.name == "areaEffectorLeft")
        {
            if (other.gameObject.name == "Top" && leftEffect && leftFirstHit_inNewRound)
            {
                StartCoroutine("leftHit");
                GameObject.Find("Top").gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(GameObject.Find("Top").gameObject.GetComponent<Rigidbody2D>().velocity.x / 3.6f, GameObject.Find("Top").gameObject.GetComponent<Rigidbody2D>().velocity.y / 3.6f);
            }
            else if (other.gameObject.name == "Top" && leftEffect && !leftFirstHit_inNewRound) {
                leftFirstHit_inNewRound = true;
            }
        }


    }

    IEnumerator rightHit()
    {
        rightEffect = false;
        yield return new WaitForSeconds(1.0f);
        rightEffect = true;
    }

    IEnumerator leftHit()
    {
        leftEffect = false;
        yield return new WaitForSeconds(1.0f);
        leftEffect = true;
    }
}
