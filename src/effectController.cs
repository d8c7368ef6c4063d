using UnityEngine;

/// <summary>
/// On the object named and tagged effectSource. Each method plays its own clip through the
/// object's AudioSource.
/// </summary>
public class effectController : MonoBehaviour {

	public AudioClip potaClip, popTakeClip, jumpDownClip, punchClip, bigWinGoldClip, coinSpendingClip, clickClip, multiClickClip;

	void play (AudioClip clip) {
		GetComponent<AudioSource> ().PlayOneShot (clip);
	}

	public void PotayaCarpma () { play (potaClip); }
	public void playPopTake () { play (popTakeClip); }
	public void playJumpDown () { play (jumpDownClip); }
	public void playPunch () { play (punchClip); }
	public void bigwingold () { play (bigWinGoldClip); }
	public void coin_spending () { play (coinSpendingClip); }
	public void PlayClick () { play (clickClip); }
	public void playMultiClick () { play (multiClickClip); }
}
