// Stand-in of the recording service (not the service): nothing is ever recorded.
using UnityEngine;

public static class Everyplay
{
	public static bool IsRecording () { return false; }
}

public class EveryplayRecButtons : MonoBehaviour
{
	public void StopRecording () { print ("[Everyplay] recording stopped"); }
}
