using UnityEngine;

/// <summary>
/// The one-button kick: one button moves both players of a side. A person's button and Player_AI2
/// press the same methods.
/// </summary>
public class PlayerButtonControls : MonoBehaviour {

	void side (string first, string second, bool hold) {
		PlayerController2[] players = {
			GameObject.Find (first).GetComponent<PlayerController2> (),
			GameObject.Find (second).GetComponent<PlayerController2> ()
		};
		for (int i = 0; i < players.Length; i++) {
			if (hold) {
				players [i].kickHold ();
			} else {
				players [i].kickRelease ();
			}
		}
	}

	public void twoplayersBlue_onebuttonmodeKickHold () { side ("BluePlayer1", "BluePlayer2", true); }
	public void twoplayersBlue_onebuttonmodeKickRelease () { side ("BluePlayer1", "BluePlayer2", false); }
	public void twoplayersRed_onebuttonmodeKickHold () { side ("RedPlayer1", "RedPlayer2", true); }
	public void twoplayersRed_onebuttonmodeKickRelease () { side ("RedPlayer1", "RedPlayer2", false); }
}
