using UnityEngine;

/// <summary>
/// Clips and names are separate arrays, and nothing keeps their lengths equal.
/// </summary>
public class musicPlayerController : MonoBehaviour {

	public AudioClip[] musicList;
	public string[] musicNames;
	
	// Use this for initialization
	void Start () {
	
		
	
	}
	
	// Update is called once per frame
	void Update () {
		

	}
}
