using UnityEngine;
using System.Collections;

/// <summary>
/// On MainObj: the customization before a match, the match settings after it, the gold labels and
/// the kits (textures) that players and found opponents wear.
/// </summary>
public class Customization : MonoBehaviour {

	public GameObject[] goldBarLabels;
	public Texture[] Red_formalar;
	public Texture[] Blue_formalar;
	// A kit index for each opponent found online, as ApiClass_ lists them.
	public int[] oppFoundedForms1 = new int[50];
	public int[] oppFoundedForms2 = new int[50];
	public GameObject customizePanel, matchSettingsPanel;

	public void openCustomize () {
		GetComponent<MainScript> ().redCostimizeEnable = true;
		customizePanel.SetActive (true);
		TweenAlpha.Begin (customizePanel, 0.3f, 1f);
		TweenAlpha.Begin (GameObject.Find ("MainMenuButtonsPanel"), 0.3f, 0f);
	}

	void customizeOut () {
		GetComponent<MainScript> ().redCostimizeEnable = false;
		GetComponent<MainScript> ().StartCoroutine ("panelDeaktif", customizePanel);
		TweenAlpha.Begin (customizePanel, 0.3f, 0f);
	}

	/// <summary>
	/// Escape: back to the menu.
	/// </summary>
	public void closeCustomize () {
		customizeOut ();
		TweenAlpha.Begin (GameObject.Find ("MainMenuButtonsPanel"), 0.3f, 1f);
	}

	/// <summary>
	/// Y: on to the match settings.
	/// </summary>
	public void successcloseCustomize () {
		customizeOut ();
		GetComponent<MainScript> ().matchSettingsEnable = true;
		matchSettingsPanel.SetActive (true);
		TweenAlpha.Begin (matchSettingsPanel, 0.3f, 1f);
	}

	public void MatchSettingsPanelPanelOut () {
		GetComponent<MainScript> ().matchSettingsEnable = false;
		GetComponent<MainScript> ().StartCoroutine ("panelDeaktif", matchSettingsPanel);
		TweenAlpha.Begin (matchSettingsPanel, 0.3f, 0f);
	}

	public void foundOppForms (int count) {
		for (int i = 0; i < count; i++) {
			oppFoundedForms1 [i] = Random.Range (0, Blue_formalar.Length);
			oppFoundedForms2 [i] = Random.Range (0, Blue_formalar.Length);
		}
	}
}
