/*
 * Presses and releases the one-button kick controls on PlayerButtonControls for the CPU side: blue
 * in single-player, and the side stored in currentSide in multiplayer. Each frame Update reads
 * MainScript.cpuMode and the Top position. Once startWaitFlag is cleared, it starts kickFunc
 * whenever canKick is free. It restarts kickFunc at once when either blue player is within 5.5
 * units of Top, throttled by canKick2. startWaitFlag is cleared only 2.5 s after firstkickFunc
 * runs from AI_TurnNormalMode or startDelay, and resetVariables sets it again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Player_AI2 : MonoBehaviour
{

    private bool cpuFlag;
    /// <summary>
    /// Checked only by kickFunc in single-player: when false, the blue hold is skipped, but the
    /// blue release still runs.
    /// </summary>
    public bool canJumpNow_ExternalFactor = true;
    /// <summary>
    /// canKick is false from the start of a kickFunc run to the end of its cooldown; canKick2 is
    /// false for 0.4 to 1 s after each close-range restart.
    /// </summary>
    private bool canKick, canKick2;

    /// <summary>
    /// While true, Update starts no kicks; only AI_TurnNormalMode and startDelay clear it.
    /// </summary>
    private bool startWaitFlag = true;

    Transform ballPoint;

    GameObject bluePlayer1, bluePlayer2, redPlayer1, redPlayer2;

    MainScript m;
    
    // Use this for initialization
    void Start()
    {
        canKick = true;
        canKick2 = true;

        canJumpNow_ExternalFactor = true;

        bluePlayer1 = GameObject.Find("BluePlayer1").gameObject;
        bluePlayer2 = GameObject.Find("BluePlayer2").gameObject;
        redPlayer1 = GameObject.Find("RedPlayer1").gameObject;
        redPlayer2 = GameObject.Find("RedPlayer2").gameObject;

        startWaitFlag = true;
        m = GameObject.Find("MainObj").GetComponent<MainScript>();
    }

    /// <summary>
    /// StopCoroutine with a name only affects coroutines that were started by name; kickFunc and
    /// canKick2Changer are not stopped here.
    /// </summary>
    public void resetVariables() {
        StopCoroutine("startDelay");
        StopCoroutine("defence_FirstRedAttackNum");
        StopCoroutine("AI_TurnNormalMode");
        StopCoroutine("firstkickFunc");

        // Releases both kicks so neither button is left held by a coroutine that was stopped
        // between hold and release.
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
        GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersRed_onebuttonmodeKickRelease();
        
        canKick = true;
        canKick2 = true;
        startWaitFlag = true;
    }

    /// <summary>
    /// Re-arms the close-range restart in Update after a random 0.4 to 1 s.
    /// </summary>
    IEnumerator canKick2Changer() {
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.4f, 1f));
        canKick2 = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Both lookups run every frame; if MainObj or Top cannot be found, this line or the next
        // throws before any kick logic.
        cpuFlag = GameObject.Find ("MainObj").gameObject.GetComponent<MainScript> ().cpuMode;
        ballPoint = GameObject.Find("Top").gameObject.transform;


        if (cpuFlag)
        {

            // Distance is measured in 2D. Example: a blue player at (3, 0) and Top at (7, 2) are
            // about 4.47 apart, which is under 5.5, so a restart is due.
            if (Vector2.Distance(bluePlayer1.gameObject.transform.position, ballPoint.position)<5.5f || Vector2.Distance(bluePlayer2.gameObject.transform.position, ballPoint.position) < 5.5f)
            {
                if (canKick2 && !startWaitFlag)
                {
                    print("yakin");
                    StartCoroutine("canKick2Changer");
                    canKick2 = false;

                    // Cancels a run that is still in its cooldown and kicks at once; kickFunc's
                    // first line runs inside StartCoroutine and sets canKick back to false.
                    StopCoroutine("kickFunc");
                    canKick = true;
                    StartCoroutine ("kickFunc");
                    return;
                }
            }


            // Because kickFunc clears canKick synchronously, only one run starts per cooldown.
            // Example: a 0.3 s hold plus a 2 s cooldown puts the next kick 2.3 s later; the full
            // range is 1.1 to 2.9 s.
            if (cpuFlag && canKick && !startWaitFlag)
            {
                StartCoroutine("kickFunc");
            }
        }
      

    }
    


    /// <summary>
    /// Chooses which button to hold from the PlayerPrefs keys isMultiplayer_, isThisTournamentMatch
    /// and currentSide, holds it for 0.1 to 0.4 s, releases it, then keeps canKick false for 1 to
    /// 2.5 s more. Key values that match no branch hold nothing, but the waits still run.
    /// </summary>
    IEnumerator kickFunc()
    {
        canKick = false;

        if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
            if (PlayerPrefs.GetInt ("isThisTournamentMatch") == 0) { //turnuva disi acik ortam mac
                if (canJumpNow_ExternalFactor) {
                    GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold();
                }
            } else if (PlayerPrefs.GetInt ("isThisTournamentMatch") == 1) { // turnuvaci
                if (!m.macBittimi && canJumpNow_ExternalFactor) {
                    GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickHold ();
                }
            }
        } else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1 && !m.macBittimi) { //multiplayer
            if (PlayerPrefs.GetInt ("currentSide") == 0) {//mavi
                GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
            } else if (PlayerPrefs.GetInt ("currentSide") == 1) { // kirmizi
                if (!m.macBittimi) {
                    GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickHold ();
                }
            }
        }

        yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 0.4f));


        if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
            GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
        } else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1 && !m.macBittimi) {
            if (PlayerPrefs.GetInt ("currentSide") == 0) {
                GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease ();
            } else if (PlayerPrefs.GetInt ("currentSide") == 1) { // kirmizi
                if (!m.macBittimi) {
                    GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease ();
                }
            }
        }

        // When m.macBittimi is true, both sides are released, which covers the multiplayer
        // branches above that it caused to be skipped.
        if (m.macBittimi) {
            GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease ();
            GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
        }

        yield return new WaitForSeconds(UnityEngine.Random.Range(1f, 2.5f));
        canKick = true;
    }
    /// <summary>
    /// Performs the same hold, wait and release as kickFunc, but without the
    /// canJumpNow_ExternalFactor and tournament checks and without touching canKick. It therefore
    /// works while startWaitFlag still blocks Update.
    /// </summary>
    IEnumerator firstkickFunc()
    {
        if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
            GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
        } else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1 && !m.macBittimi) { //multiplayer
            if (PlayerPrefs.GetInt ("currentSide") == 0) {//mavi
                GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
            } else if (PlayerPrefs.GetInt ("currentSide") == 1) { // kirmizi
                if (!m.macBittimi) {
                    GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickHold ();
                }
            }
        }

        yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 0.4f));

        if (PlayerPrefs.GetInt ("isMultiplayer_") == 0) {
            GameObject.Find("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls>().twoplayersBlue_onebuttonmodeKickRelease();
        } else if (PlayerPrefs.GetInt ("isMultiplayer_") == 1 && !m.macBittimi) {
            if (PlayerPrefs.GetInt ("currentSide") == 0) {
                GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease ();
            } else if (PlayerPrefs.GetInt ("currentSide") == 1) { // kirmizi
                if (!m.macBittimi) {
                    GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersRed_onebuttonmodeKickRelease ();
                }
            }
        }
    }

    /// <summary>
    /// Fires one kick, then clears startWaitFlag after 2.5 s so that Update takes over. If cpuMode
    /// is false at this moment, the flag stays set and Update never kicks.
    /// </summary>
    IEnumerator AI_TurnNormalMode()
    {

        if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode)
        {
            StartCoroutine("firstkickFunc");

            yield return new WaitForSeconds(2.5f);
            startWaitFlag = false;
        }
    }

    public void defence_FirstRedAttack()
    {
        print("defence_FirstRedAttack");
        StartCoroutine("defence_FirstRedAttackNum");
    }

    /// <summary>
    /// Adds 0.32 to 0.42 s, so with cpuMode on, Update starts kicking about 2.82 to 2.92 s after
    /// defence_FirstRedAttack is called.
    /// </summary>
    public IEnumerator defence_FirstRedAttackNum()
    {
        print("defence_FirstRedAttackNum");
        yield return new WaitForSeconds(UnityEngine.Random.Range(0.32f, 0.42f));
        StartCoroutine("AI_TurnNormalMode");
    }

    /// <summary>
    /// When m.sira_Red is true, it waits 3 s. Otherwise, after 2.2 s it taps blue for one frame,
    /// waits 0.5 s, holds blue again and waits 1 s. Then firstkickFunc runs and startWaitFlag is
    /// cleared 2.5 s later: about 5.5 s after the start in the first case and about 6.2 s in the
    /// second.
    /// </summary>
    IEnumerator startDelay(float t)
    {
        print(m.sira_Red);
        // Keeps a normal-path kick from pressing buttons during the scripted sequence.
        StopCoroutine("kickFunc");
        if (m.sira_Red) {
            yield return new WaitForSeconds (3f);
        } else if (!m.sira_Red) {
            yield return new WaitForSeconds (2.2f);
            GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
            // One frame between hold and release makes a short tap; with cpuMode on in
            // single-player, the second hold is released by the blue release in firstkickFunc
            // below.
            yield return new WaitForEndOfFrame ();
            GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickRelease ();
            yield return new WaitForSeconds (0.5f);
            GameObject.Find ("ControlButtonsPanel").gameObject.GetComponent<PlayerButtonControls> ().twoplayersBlue_onebuttonmodeKickHold ();
            yield return new WaitForSeconds (1f);
        }

        if (GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().cpuMode)
        {
            StartCoroutine("firstkickFunc");
            
            yield return new WaitForSeconds(2.5f);
            startWaitFlag = false;
        }
    }
}
