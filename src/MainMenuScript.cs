using UnityEngine;
using System.Collections;

/// <summary>
/// On MainMenuButtonsPanel: the menu's buttons, the tournament screen, and the start of a match.
/// </summary>
public class MainMenuScript : MonoBehaviour {

	public GameObject tournamentModePanel;

	MainScript m {
		get { return GameObject.Find ("MainObj").GetComponent<MainScript> (); }
	}

	// sira_customizePanel: 0 for a one-player match, 2 for two players on one device; the back key
	// of the match settings returns to the matching customization.
	public void onePlayerStart () {
		PlayerPrefs.SetInt ("sira_customizePanel", 0);
		m.GetComponent<Customization> ().openCustomize ();
	}

	public void twoPlayerStart () {
		PlayerPrefs.SetInt ("sira_customizePanel", 2);
		m.GetComponent<Customization> ().openCustomize ();
	}

	/// <summary>
	/// A match against the computer. ApiClass_ starts online matches here too: the computer then
	/// plays the opponent's side.
	/// </summary>
	public void onePlayergo () {
		m._1player = true;
		m._2players = false;
		m.cpuMode = true;
		matchStart ();
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			if (PlayerPrefs.GetInt ("currentSide") == 0) {
				m.multiplayer_red_onebuttonIn ();
			} else {
				m.multiplayer_blue_onebuttonIn ();
			}
			GameObject.Find ("Online Root").GetComponent<ApiClass_> ().startnetworkControl ();
		} else if (m.oneButtonMode) {
			m.oneplayer_onebuttonIn ();
		} else {
			m.oneplayer_twobuttonsIn ();
		}
	}

	/// <summary>
	/// Two players on one device: both kicks are pressed by people.
	/// </summary>
	public void twoPlayersgo () {
		m._1player = false;
		m._2players = true;
		m.cpuMode = false;
		matchStart ();
		if (m.oneButtonMode) {
			m.twoplayers_onebuttonIn ();
		} else {
			m.twoplayers_twobuttonsIn ();
		}
	}

	void matchStart () {
		m.GetComponent<Customization> ().MatchSettingsPanelPanelOut ();
		TweenAlpha.Begin (gameObject, 0.3f, 0f);
		m.resetAllVariablesForStart ();
		m.matchSettingsInitialize ();
		m.blueKale.SetActive (true);
		m.redKale.SetActive (true);
		GameObject.Find ("PluginDeposu").GetComponent<adsManager> ().requestIntAd ();
		GameObject.Find ("SoccerBall").GetComponent<powerUps_> ().startpowerUpSpawn ();
		m.startRound ();
	}

	public void playerTournamentMode () {
		m.tournamentOpenFlag = true;
		tournamentModePanel.SetActive (true);
		TweenAlpha.Begin (tournamentModePanel, 0.3f, 1f);
	}

	public void closeTournamentModeScreen () {
		m.tournamentOpenFlag = false;
		m.StartCoroutine ("panelDeaktif", tournamentModePanel);
		TweenAlpha.Begin (tournamentModePanel, 0.3f, 0f);
	}

	public void closeDailyFull () {
		m.dailyRewardOpenFlag = false;
		m.StartCoroutine ("panelDeaktif", m.dailyRewPanel);
		TweenAlpha.Begin (m.dailyRewPanel, 0.3f, 0f);
	}

	/// <summary>
	/// In an online match, the arrow over the player's own side (0 red, 1 blue).
	/// </summary>
	public void arrowActivatorTrig (int side) {
		for (int i = 0; i < m.arrowIcons.Length; i++) {
			m.arrowIcons [i].SetActive (i == side);
		}
	}

	public void arrowActivatorStop () {
		for (int i = 0; i < m.arrowIcons.Length; i++) {
			m.arrowIcons [i].SetActive (false);
		}
	}
}
