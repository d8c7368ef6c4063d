using UnityEngine;

/// <summary>
/// Sits on the ball. Goals and outs count only while goalEnable is on; MainScript turns it on when
/// a match starts and off in the menu.
/// </summary>
public class ballStart : MonoBehaviour {

	public bool goalEnable;

}
