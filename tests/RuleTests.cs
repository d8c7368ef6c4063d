/*
 * Drives the game through scripted text commands and checks the resulting panels, saved
 * preferences, gold and component state for tournaments, kicks, power-ups, goals, the back key,
 * networking, nicknames and leaving an online match. Each test sets its start state with
 * preference writes or setup helpers, sends messages to scene objects, and waits fixed times
 * before asserting. Commands run in the order given, so a wait placed before an assertion is what
 * gives the game time to react.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest {

	/// <summary>
	/// Each refusal leaves gold unchanged: too little gold opens insuffPanel, tournament 2 asks for
	/// the amateur tournament first, and tournament 3 opens the senior panel.
	/// </summary>
	[Fact]
	public void TournamentEntryNeedsGoldAndTheTournamentBefore () {
		Do ("setpref currentGold_ 99");
		Menu ();
		Do ("send MainObj tournament_1", "wait 0.5");
		Assert.True (Obj ("insuffPanel").activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("is_in_tournament"));
		Do ("key Escape", "wait 0.5", "setpref currentGold_ 1000", "send MainObj tournament_2", "wait 0.5");
		Assert.True (Obj ("needAmateurPanel").activeSelf);
		Do ("key Escape", "wait 0.5", "send MainObj tournament_3", "wait 0.5");
		Assert.False (Obj ("needAmateurPanel").activeSelf);
		Assert.True (Obj ("needSeniorPanel").activeSelf);
		Assert.Equal (1000, Gold);
		// Setting the completion flag directly is what unlocks tournament 2. Entering it then
		// takes 300 gold (1000 to 700), stores 2 as the current tournament and enables only the
		// second cup's collider.
		Do ("key Escape", "wait 0.5", "setpref tournament_1completed_1time 1", "send MainObj tournament_2", "wait 0.5");
		Assert.Equal (700, Gold);
		Assert.Equal (2, PlayerPrefs.GetInt ("whichTournament"));
		Assert.True (Obj ("inProgressTournament1").activeSelf && M.cup2.GetComponent<BoxCollider> ().enabled);
		Assert.False (M.cup1.GetComponent<BoxCollider> ().enabled);
		// A later tournament_1 message leaves gold at 700. It first opens the country picker, and
		// after countrySelect 0 it opens the fixture panel without the picker.
		Do ("key Escape", "wait 0.5", "send MainObj tournament_1", "wait 0.5");
		Assert.Equal (700, Gold);
		Assert.True (Obj ("countrypickPanel").activeSelf);
		Do ("send MainObj countrySelect 0", "key Escape", "wait 0.5", "send MainObj tournament_1", "wait 0.5");
		Assert.Equal (700, Gold);
		Assert.True (Obj ("fixturPanel").activeSelf && !Obj ("countrypickPanel").activeSelf);
	}

	/// <summary>
	/// Five goals into redGoalTrigger lose a match and five into blueGoalTrigger win it, as the
	/// assertions show. A first-match loss pays 50 and clears the tournament and country flags. A
	/// win followed by a loss gives runner-up without the completion flag.
	/// </summary>
	[Fact]
	public void TournamentEndingsAndALeftMatch () {
		Do ("setpref currentGold_ 100");
		Menu ();
		Do ("send MainObj tournament_1", "send MainObj countrySelect 0", "send MainObj tournamentMatchStart", "wait 0.5");
		Goals ("redGoalTrigger", 5);
		Assert.True (Obj ("getRewardAfterFirstLoseinTournament").activeSelf);
		Assert.Equal ("50", Label ("getRewardText_afterEndTournamentFirstLoss"));
		Assert.Equal (0, PlayerPrefs.GetInt ("is_in_tournament") + PlayerPrefs.GetInt ("CountrySelected"));
		// Gold is reset to 100, and the runner-up reward must bring it to the 150 checked later.
		Do ("send MainObj getTournamentReward", "wait 0.5", "setpref currentGold_ 100");
		Do ("send MainObj tournament_1", "send MainObj countrySelect 0", "send MainObj tournamentMatchStart", "wait 0.5");
		Assert.True (Obj ("fiksturStartbuttonMatch1").activeSelf);
		Goals ("blueGoalTrigger", 5);
		Do ("send MainObj FixturStarting", "send MainObj tournamentMatchStart", "wait 0.5");
		Goals ("redGoalTrigger", 5);
		Assert.True (Obj ("runnerupLabel").activeSelf && Obj ("getRewardAfterSecondLoseinTournament").activeSelf);
		Assert.False (Obj ("champLabel").activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("tournament_1completed_1time"));
		Do ("send MainObj getTournamentReward", "wait 0.5");
		Assert.Equal (150, Gold);
		// A first match won, then left: the fixture starts again at its first match.
		Do ("send MainObj tournament_1", "send MainObj countrySelect 0", "send MainObj tournamentMatchStart", "wait 0.5");
		Goals ("blueGoalTrigger", 5);
		// After leaving, neither the second-match prompt nor the end panel may remain. The next
		// entry sends no countrySelect and must replay the first match before the fixture goes on.
		Do ("send MainObj returnMenuinGame", "send MainObj tournamentSureQuitCloseLEAVEGAME", "wait 0.5");
		Assert.False (Obj ("startSecondMatchAfterFirstWininTournament").activeSelf || Obj ("endgamePanel").activeSelf);
		Do ("send MainObj tournament_1", "send MainObj tournamentMatchStart", "wait 0.5");
		Goals ("blueGoalTrigger", 5);
		Do ("send MainObj FixturStarting", "send MainObj tournamentMatchStart", "wait 0.5");
		Goals ("blueGoalTrigger", 5);
		Assert.True (Obj ("champLabel").activeSelf);
		Assert.False (Obj ("runnerupLabel").activeSelf);
	}

	/// <summary>
	/// After a hold-kick touch against BluePlayer1, its kick and sound flags are still off at 0.7 s
	/// and back on by 0.8 s, so the lockout ends between those waits. The friend kick and
	/// BluePlayer2 stay usable throughout.
	/// </summary>
	[Fact]
	public void KickLockoutsLastThreeQuartersOfASecond () {
		TwoPlayerMatch ();
		PlayerController2 blue1 = Get<PlayerController2> ("BluePlayer1");
		Do ("send ControlButtonsPanel twoplayersRed_onebuttonmodeKickHold", "touch BluePlayer1Spine_jnt RedPlayer1LowerLeg_Left_jnt");
		Assert.False (M.kickFlagEnable || blue1.kickSoundEnableFlag);
		Assert.True (M.kickFriendFlagEnable && Get<PlayerController2> ("BluePlayer2").kickSoundEnableFlag);
		Do ("wait 0.7");
		Assert.False (M.kickFlagEnable || blue1.kickSoundEnableFlag);
		Do ("wait 0.1");
		Assert.True (M.kickFlagEnable && blue1.kickSoundEnableFlag);
		// Once the lockout is over, leg touches, whether the button is held or released, must not
		// print "punch", and kickFlagEnable stays on.
		Assert.DoesNotContain ("punch", Do ("touch BluePlayer1Spine_jnt RedPlayer1LowerLeg_Right_jnt"));
		Do ("send ControlButtonsPanel twoplayersRed_onebuttonmodeKickRelease");
		Assert.DoesNotContain ("punch", Do ("touch BluePlayer1Spine_jnt RedPlayer1LowerLeg_Left_jnt"));
		Assert.True (M.kickFlagEnable);
	}

	/// <summary>
	/// Each measure reads one side's value as a float: the Player1 head scale, the Player1 jump
	/// force, the basket scale, or the Player2 frozen state as 1 or 0.
	/// </summary>
	static float Head (string side) { return Obj (side + "Player1Head_jnt").transform.localScale.x; }
	static float Jump (string side) { return Get<PlayerController2> (side + "Player1").jumpForce; }
	static float Basket (string side) { return (side == "Red" ? M.redKale : M.blueKale).transform.localScale.x; }
	static float Frozen (string side) { return Get<PlayerController2> (side + "Player2").isFrozen ? 1 : 0; }

	[Fact]
	public void EachPowerUpLandsOnTheLastHitterOrItsOpponent () {
		OnePlayerMatch ();
		powerUps_ u = Get<powerUps_> ("SoccerBall");
		// If the ball has not been hit yet, the pickup is consumed but both head scales stay 1, so
		// their product is 1.
		Do ("touch SoccerBall GREENpowerupHeadOwnIncrease");
		Assert.True (Obj ("GREENpowerupHeadOwnIncrease") == null);
		Assert.Equal (1f, Head ("Red") * Head ("Blue"));
		// Pickup, last hitter, then the side it lands on, what it measures and its value there.
		var cases = new (string, string, string, Func<string, float>, float)[] {
			("GREENpowerupHeadOppDecrease", "Red", "Blue", Head, 0.6f),
			("GREENpowerupPlayerJumpIncrease", "Blue", "Blue", Jump, 600f),
			("GREENpowerupPlayerOppFreeze", "Blue", "Red", Frozen, 1f),
			("GREENpowerupBasketSmaller", "Red", "Red", Basket, 0.7f),
			("GREENpowerupBasketOwnDecrease", "Blue", "Blue", Basket, 0.7f),
			("GREENpowerupBasketOppIncrease", "Red", "Blue", Basket, 1.4f),
			("REDpowerupHeadOppIncrease", "Blue", "Red", Head, 1.6f),
			("REDpowerupHeadOwnDecrease", "Red", "Red", Head, 0.6f),
			("REDpowerupPlayerJumpDecrease", "Blue", "Blue", Jump, 200f),
			("REDpowerupPlayerOwnFreeze", "Red", "Red", Frozen, 1f),
			("REDpowerupBasketBigger", "Blue", "Blue", Basket, 1.4f),
			("REDpowerupBasketOppDecrease", "Blue", "Red", Basket, 0.7f),
			("REDpowerupBasketOwnIncrease", "Red", "Red", Basket, 1.4f),
		};
		// In each case the hitter's Player2 leg touches the ball first, and then the pickup is
		// touched. The target must reach the listed value, while the other side keeps its baseline
		// of 400 jump, 0 frozen or scale 1. fullReset restores that baseline so the next case
		// starts from it.
		foreach (var (pickup, hitter, target, measure, value) in cases) {
			Do ("touch SoccerBall " + hitter + "Player2LowerLeg_Left_jnt", "touch SoccerBall " + pickup);
			Assert.Equal (value, measure (target), 3);
			Assert.Equal (measure == Jump ? 400f : measure == Frozen ? 0f : 1f, measure (target == "Red" ? "Blue" : "Red"), 3);
			u.fullReset ();
		}
		// With power-ups off, touching a pickup leaves the object in the scene.
		M.powerUps = false;
		Do ("touch SoccerBall YELLOWpowerupballSmallerObj");
		Assert.NotNull (Obj ("YELLOWpowerupballSmallerObj"));
	}

	/// <summary>
	/// Goals scored in the menu are ignored. In a one-player match the first goal makes the score 1
	/// and four more make 5. Endless mode keeps the game running, and once it is off the sixth goal
	/// ends the game with the win sprite.
	/// </summary>
	[Fact]
	public void GoalsCountOnlyInAMatchUpToItsLimit () {
		Menu ();
		Do ("touch Top blueGoalTrigger", "wait 0.1");
		Assert.Equal (0, M.redTeamScore);
		Do ("send MainMenuButtonsPanel onePlayerStart", "key Y", "wait 0.5", "send MainMenuButtonsPanel onePlayergo", "wait 0.5");
		M.endlessMode = true;
		// Escape right after a goal must leave timeScale at 1.
		Do ("touch Top blueGoalTrigger", "key Escape", "wait 0.1");
		Assert.Equal (1f, Time.timeScale);
		Do ("wait 1.5");
		Goals ("blueGoalTrigger", 4);
		Assert.Equal (5, M.redTeamScore);
		Assert.False (M.gameEndFlag);
		M.endlessMode = false;
		Goals ("blueGoalTrigger", 1);
		Assert.True (M.gameEndFlag && Obj ("endGameWinSprite1").activeSelf);
		// A goal after the end leaves the score at 6, and Escape still does not pause the game.
		Do ("touch Top blueGoalTrigger", "key Escape", "wait 0.1");
		Assert.Equal (6, M.redTeamScore);
		Assert.Equal (1f, Time.timeScale);
	}

	/// <summary>
	/// Escape closes insuffPanel before the daily reward panel, which is open after the 1.2 s wait,
	/// and a second Escape closes the reward panel. The quit panel opens only when the
	/// network-problem panel is out and the escape button is enabled.
	/// </summary>
	[Fact]
	public void BackKeyClosesTheTopmostPanelFirst () {
		Do ("wait 1.2", "send MainObj insuffGoldOpen", "key Escape", "wait 0.5");
		Assert.False (Obj ("insuffPanel").activeSelf);
		Assert.True (M.dailyRewardOpenFlag);
		Do ("key Escape", "wait 0.5");
		Assert.False (M.dailyRewardOpenFlag || Obj ("dailyRewPanel").activeSelf);
		Do ("send MainObj netProblemMenuIn", "key Escape", "wait 0.1");
		Assert.False (Obj ("quitPanelObj").activeSelf);
		Do ("send MainObj netProblemMenuOut", "send MainObj escapeButtonStatusDisable", "key Escape", "wait 0.1");
		Assert.False (Obj ("quitPanelObj").activeSelf);
		Do ("send MainObj escapeButtonStatusEnable", "key Escape", "wait 0.1");
		Assert.True (Obj ("quitPanelObj").activeSelf);
	}

	/// <summary>
	/// With the network off, the online start shows the first error panel, Escape closes it, and
	/// mpRoom_1 leaves the 500 gold untouched. With the network back on, the output must contain
	/// the firstRegistration retry line and the register screen stays hidden.
	/// </summary>
	[Fact]
	public void WithoutNetworkOrServerNothingGoesOnline () {
		Menu ();
		Do ("net off", "wait 0.6", "send \"Online Root\" startFake", "wait 0.5");
		Assert.True (Obj ("firstnetworkErrorPanelObj").activeSelf);
		Do ("key Escape", "wait 0.5");
		Assert.False (Obj ("firstnetworkErrorPanelObj").activeSelf);
		Do ("setpref currentGold_ 500", "send \"Online Root\" mpRoom_1", "wait 0.5");
		Assert.Equal (500, Gold);
		Assert.Contains ("3 times - firstRegistration", Do ("net on", "wait 0.6", "send \"Online Root\" startFake", "wait 6"));
		Assert.False (Obj ("RegisterScreen").activeSelf);
	}

	/// <summary>
	/// Registering "ayla" shows the generic error and stores no user ID. Typing another nickname
	/// and retrying stores "16".
	/// </summary>
	[Fact]
	public void ATakenNicknameIsRefusedAndMayBeTriedAgain () {
		Online ();
		Menu ();
		Register ("ayla");
		Assert.Equal ("An error occurred. Please try again.", Label ("statusregLabel_"));
		Assert.Equal ("", PlayerPrefs.GetString ("myUserID"));
		Do ("type nicknameField Tester", "send \"Online Root\" tryRegisterUsername", "wait 8");
		Assert.Equal ("16", PlayerPrefs.GetString ("myUserID"));
	}

	/// <summary>
	/// An empty field, the placeholder text and 17 letters all keep the red OK button. Sixteen
	/// letters turn it green, so 16 is the longest name accepted.
	/// </summary>
	[Fact]
	public void EmptyOrTooLongNicknamesCannotBeSent () {
		Do ("wait 1.2");
		foreach (string nick in new[] { "", "Enter a Nickname", "ABCDEFGHIJKLMNOPQ" }) {
			Do ("type nicknameField " + nick, "wait 0.05");
			Assert.True (Obj ("okButtonRed").activeSelf && !Obj ("okButtonGreen").activeSelf);
		}
		Do ("type nicknameField ABCDEFGHIJKLMNOP", "wait 0.05");
		Assert.True (Obj ("okButtonGreen").activeSelf && !Obj ("okButtonRed").activeSelf);
	}

	/// <summary>
	/// Escape in an online match opens the exit prompt without pausing. Leaving and then updating
	/// the last info shows one loss and clears the one-player and multiplayer flags.
	/// </summary>
	[Fact]
	public void LeavingAnOnlineMatchCountsAsALoss () {
		OnlinePlayer ();
		OnlineMatch ();
		Do ("key Escape", "wait 0.5");
		Assert.True (Obj ("areyousureexitPanelObj").activeSelf);
		Assert.Equal (1f, Time.timeScale);
		Do ("send MainObj areyousureexitButtonLeave", "wait 0.5", "send \"Online Root\" updateLastInfoStatus", "wait 0.5");
		Assert.Equal ("LOSS: [ffcc00]1[-]", Label ("myLossCount"));
		Assert.False (M._1player);
		Assert.Equal (0, PlayerPrefs.GetInt ("isMultiplayer_"));
	}
}
