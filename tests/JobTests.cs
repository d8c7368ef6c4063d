/*
 * Drives the game through GameTest's host commands, one test per job, and checks scene objects,
 * MainScript fields, player prefs and printed output after each step. Each test starts from a
 * freshly booted game on the loading screen. Menu, OnePlayerMatch, TwoPlayerMatch and OnlinePlayer
 * first bring it to a known screen, and the later waits and commands rely on that screen. Each
 * wait gives the game's timers and tweens the time they need, so a shorter wait can leave a panel
 * half open. Online tests talk to the local HTTP server, whose replies fix the ids, ranks and
 * counts asserted here.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>One test for each job of the game (shared/JOBS.md), run from the host.</summary>
public class JobTests : GameTest {

	[Fact]
	public void LoadingScreenShowsProgressThenTheGame () {
		// After 0.1 s the loading text already shows a fraction that starts with "% 0.", and the
		// menu object does not exist yet; half a second later the main scene has replaced the
		// loading scene.
		Do ("wait 0.1");
		Assert.StartsWith ("% 0.", Get<UnityEngine.UI.Text> ("loadingText").text);
		Assert.Null (GameObject.Find ("MainObj"));
		Do ("wait 0.5");
		Assert.NotNull (GameObject.Find ("MainObj"));
		Assert.Null (GameObject.Find ("loadingText"));
	}

	[Fact]
	public void StartUpClearsMatchStateAndShowsTheMenu () {
		// The match prefs are set to 1 before start-up so the test can see start-up reset them to
		// 0. The gold of 250 must then appear on every gold bar label.
		Do ("setpref isMultiplayer_ 1", "setpref isThisTournamentMatch 1", "setpref currentGold_ 250", "wait 1.2");
		Assert.Equal (0, PlayerPrefs.GetInt ("isMultiplayer_"));
		Assert.Equal (0, PlayerPrefs.GetInt ("isThisTournamentMatch"));
		Assert.True (M.dailyRewardOpenFlag && Obj ("dailyRewPanel").activeSelf);
		Assert.All (M.GetComponent<Customization> ().goldBarLabels, g => Assert.Equal ("250", g.GetComponent<UILabel> ().text));
		Assert.True (M.cup1.GetComponent<BoxCollider> ().enabled && M.cup3.GetComponent<BoxCollider> ().enabled);
		Assert.True (Advertisement.isInitialized);
		// The credit label tweens in two steps: about 2.5 s after start it rests at y = -310, and
		// ten seconds later it has moved down to -440.
		Do ("wait 2.5");
		Assert.Equal (-310f, Obj ("musicByCredit").transform.localPosition.y, 1);
		Do ("wait 10");
		Assert.Equal (-440f, Obj ("musicByCredit").transform.localPosition.y, 1);
		// Reloading the scene in the same process shows that the daily reward panel opens only on
		// the first start.
		Engine.LoadScene (1);
		Do ("wait 0.1");
		Assert.False (M.dailyRewardOpenFlag);
	}

	[Fact]
	public void OnePlayerMatchAgainstTheComputer () {
		Menu ();
		// onePlayerStart first opens the red customize step. Escape must close it without starting
		// anything, and the Y key then moves on to the match settings panel.
		Do ("send MainMenuButtonsPanel onePlayerStart", "wait 0.1");
		Assert.True (M.redCostimizeEnable);
		Do ("key Escape", "wait 0.5");
		Assert.False (M.redCostimizeEnable || Obj ("customizePanel").activeSelf);
		Do ("send MainMenuButtonsPanel onePlayerStart", "key Y", "wait 0.5");
		Assert.True (M.matchSettingsEnable && Obj ("matchSettingsPanel").activeSelf);
		Do ("send MainMenuButtonsPanel onePlayergo", "wait 0.1");
		Assert.True (M._1player && M.cpuMode && !M.matchSettingsEnable);
		Assert.Equal (0f, Get<Rigidbody> ("BluePlayer1").velocity.y);
		// Only the blue side jumps in the first 2.3 s, which shows the computer controls it, while
		// red waits for the kick button.
		Do ("wait 2.3");
		Assert.True (Get<Rigidbody> ("BluePlayer1").velocity.y > 0 && Get<Rigidbody> ("BluePlayer2").velocity.y > 0);
		Assert.Equal (0f, Get<Rigidbody> ("RedPlayer1").velocity.y);
		Do ("send ControlButtonsPanel twoplayersRed_onebuttonmodeKickHold");
		Assert.True (Get<PlayerController2> ("RedPlayer1").isShootingNow && Get<PlayerController2> ("RedPlayer2").isShootingNow);
		Assert.True (Get<Rigidbody> ("RedPlayer1").velocity.y > 0);
		// The plus key must not change gold in a normal match: the pref set to 70 is still 70
		// afterwards.
		Do ("setpref currentGold_ 70", "key KeypadPlus", "wait 0.1");
		Assert.Equal (70, Gold);
	}

	[Fact]
	public void TwoPlayersOnOneDevice () {
		TwoPlayerMatch ();
		Assert.True (M._2players && !M.cpuMode);
		// On one device both teams are human, so sira_customizePanel reaches 2, one customize step
		// per side.
		Assert.Equal (2, PlayerPrefs.GetInt ("sira_customizePanel"));
		Do ("wait 4");
		Assert.Equal (0f, Get<Rigidbody> ("BluePlayer1").velocity.y);
		// A kick hold acts on both players of its team, so BluePlayer2 and RedPlayer1 both shoot.
		// Releasing blue stops only blue, and red's hold is still in force.
		Do ("send ControlButtonsPanel twoplayersBlue_onebuttonmodeKickHold", "send ControlButtonsPanel twoplayersRed_onebuttonmodeKickHold");
		Assert.True (Get<PlayerController2> ("BluePlayer2").isShootingNow && Get<PlayerController2> ("RedPlayer1").isShootingNow);
		Do ("send ControlButtonsPanel twoplayersBlue_onebuttonmodeKickRelease");
		Assert.False (Get<PlayerController2> ("BluePlayer1").isShootingNow);
		Assert.True (Get<PlayerController2> ("RedPlayer2").isShootingNow);
	}

	[Fact]
	public void GoalsAndOutsUpToTheEndOfTheMatch () {
		OnePlayerMatch ();
		Vector3 cam = Obj ("Main Camera").transform.localPosition;
		// A ball in the red goal scores for blue and opens the goal panel. A second goal in the
		// same moment is ignored (the score stays 1), until the 1.5 s restart re-enables goals and
		// AI jumps and puts the camera back.
		Do ("touch Top redGoalTrigger", "wait 0.1");
		Assert.Equal (1, M.blueTeamScore);
		Assert.Equal ("1", Label ("blueScoreStatusLabel0"));
		Assert.True (Obj ("GoalPanelObj").activeSelf && M.sira_Red);
		Assert.False (Get<Player_AI2> ("PluginDeposu").canJumpNow_ExternalFactor);
		Do ("touch Top redGoalTrigger", "wait 1.5");
		Assert.Equal (1, M.blueTeamScore);
		Assert.True (Get<Player_AI2> ("PluginDeposu").canJumpNow_ExternalFactor && M.canGoal);
		Assert.False (Obj ("GoalPanelObj").activeSelf);
		Assert.Equal (cam, Obj ("Main Camera").transform.localPosition);
		// An out counts in totalBoundCount and passes the turn, so sira_Red flips to false.
		Do ("touch Top redAutTrigger", "wait 0.1");
		Assert.Equal (1, M.totalBoundCount);
		Assert.True (Obj ("AutPanelObj").activeSelf);
		Assert.False (M.sira_Red);
		Do ("wait 1.6");
		// Four more goals after the first make five, which ends a normal match with blue shown as
		// the winner.
		Goals ("redGoalTrigger", 4);
		Assert.True (M.gameEndFlag && M.macBittimi);
		Assert.True (Obj ("endgamePanel").activeSelf && Obj ("endGameWinSprite2").activeSelf);
		Assert.False (Obj ("endGameWinSprite1").activeSelf);
		Do ("send MainObj returnMenuinGame", "wait 0.5");
		Assert.False (Obj ("endgamePanel").activeSelf);
	}

	[Fact]
	public void KicksHitOpponentsAndLegsFindTheGround () {
		TwoPlayerMatch ();
		Do ("send ControlButtonsPanel twoplayersRed_onebuttonmodeKickHold");
		// Host touch output carries the printed sound lines, so a hit is seen as "[sound] punch"
		// in the returned text together with an active smoke clone.
		string hit = Do ("touch BluePlayer1Spine_jnt RedPlayer1LowerLeg_Left_jnt");
		Assert.Contains ("[sound] punch", hit);
		Assert.Contains (Engine.Objects, g => g.name == M.hitSmokeObj.name + "(Clone)" && g.activeSelf);
		// A second hit right after the first gives no punch; after 0.8 s the same contact punches
		// again.
		Assert.DoesNotContain ("punch", Do ("touch BluePlayer2Spine_jnt RedPlayer2LowerLeg_Left_jnt"));
		Do ("wait 0.8");
		Assert.Contains ("punch", Do ("touch BluePlayer2Spine_jnt RedPlayer2LowerLeg_Left_jnt"));
		Do ("wait 0.8", "send ControlButtonsPanel twoplayersBlue_onebuttonmodeKickHold");
		// A blue kick on a blue player makes no sound until FriendlyFireTekme is set on the kicked
		// player's controller.
		Assert.DoesNotContain ("punch", Do ("touch BluePlayer2Spine_jnt BluePlayer1LowerLeg_Right_jnt"));
		Get<PlayerController2> ("BluePlayer2").FriendlyFireTekme = true;
		Assert.Contains ("punch", Do ("touch BluePlayer2Spine_jnt BluePlayer1LowerLeg_Right_jnt"));

		PlayerController2 red = Get<PlayerController2> ("RedPlayer1");
		Assert.True (red.isOnGroundCertainlyFlag);
		Do ("leave RedPlayer1LowerLeg_Left_jnt Ground");
		Assert.False (red.leftLegOnGround);
		// Only the first leg that lands plays the jumpDown sound; the other leg touching the
		// ground while one is already down is silent.
		Assert.Contains ("[sound] jumpDown", Do ("touch RedPlayer1LowerLeg_Left_jnt Ground"));
		Assert.True (red.leftLegOnGround && red.isOnGroundCertainly);
		Assert.DoesNotContain ("jumpDown", Do ("touch RedPlayer1LowerLeg_Right_jnt Ground"));
		Do ("touch RedPlayer1Head_jnt Ground");
		Assert.True (red.headOnGround);
		Do ("leave RedPlayer1Head_jnt Ground");
		Assert.False (red.headOnGround);
	}

	[Fact]
	public void PowerUpsSpawnLandAndWearOff () {
		OnePlayerMatch ();
		Assert.True (M.powerUps);
		GameObject[] ups = Get<powerUps_> ("SoccerBall").powerUpObjs;
		Do ("wait 6.5");
		// After 6.5 s more objects carry power-up names than the template list holds, so at least
		// one has spawned.
		Assert.True (Engine.Objects.Count (g => ups.Any (u => u.name == g.name)) > ups.Length);
		Do ("touch SoccerBall RedPlayer1LowerLeg_Left_jnt");
		Assert.Equal ("red", Get<powerUps_> ("SoccerBall").lastHit);
		GameObject freeze = Obj ("GREENpowerupPlayerOppFreeze");
		// The ball was last touched by red, so the freeze pick-up goes to red: the object is
		// destroyed and both blue players freeze while red does not.
		Do ("touch SoccerBall GREENpowerupPlayerOppFreeze");
		Assert.True (freeze == null);
		Assert.True (Get<PlayerController2> ("BluePlayer1").isFrozen && Get<PlayerController2> ("BluePlayer2").isFrozen);
		Assert.False (Get<PlayerController2> ("RedPlayer1").isFrozen);
		Do ("send ControlButtonsPanel twoplayersBlue_onebuttonmodeKickHold");
		Assert.False (Get<PlayerController2> ("BluePlayer1").isShootingNow);
		// Frozen players cannot shoot; 8.1 s later the freeze has worn off.
		Do ("wait 8.1");
		Assert.False (Get<PlayerController2> ("BluePlayer1").isFrozen);
		Do ("touch SoccerBall YELLOWpowerupballBiggerObj", "touch SoccerBall REDpowerupBasketBigger");
		// The ball grows to 1.5 and the red goal to 1.4, and returning to the menu puts both back
		// to 1. Afterwards three fewer power-up objects remain than there were templates, one less
		// for each of the three touched in this test.
		Assert.Equal (1.5f, Obj ("SoccerBall").transform.localScale.x);
		Assert.Equal (1.4f, M.redKale.transform.localScale.x, 3);
		Do ("send MainObj returnMenuinGame", "wait 0.5");
		Assert.Equal (1f, Obj ("SoccerBall").transform.localScale.x);
		Assert.Equal (1f, M.redKale.transform.localScale.x, 3);
		Assert.Equal (ups.Length - 3, Engine.Objects.Count (g => ups.Any (u => u.name == g.name)));
	}

	[Fact]
	public void SlowdownZonesAndSideLaunchers () {
		OnePlayerMatch ();
		Rigidbody2D ball = Get<Rigidbody2D> ("Top");
		ball.velocity = new Vector2 (7.2f, -3.6f);
		// A right zone followed by a left zone leaves the speed unchanged. Touching the right zone
		// once more divides both components by 3.6 (7.2 to 2, -3.6 to -1), and a further touch at
		// 2 changes nothing.
		Do ("touch Top areaEffectorRight", "touch Top areaEffectorLeft");
		Assert.Equal (7.2f, ball.velocity.x);
		Do ("touch Top areaEffectorRight");
		Assert.Equal (2f, ball.velocity.x, 3);
		Assert.Equal (-1f, ball.velocity.y, 3);
		Do ("touch Top areaEffectorRight");
		Assert.Equal (2f, ball.velocity.x, 3);
		// After a goal and the round restart, the zone pair starts over, and this time the left
		// zone is the one that slows the ball.
		Do ("touch Top redGoalTrigger", "wait 1.6");
		ball.velocity = new Vector2 (7.2f, -3.6f);
		Do ("touch Top areaEffectorRight", "touch Top areaEffectorLeft");
		Assert.Equal (7.2f, ball.velocity.x);
		Do ("touch Top areaEffectorLeft");
		Assert.Equal (2f, ball.velocity.x, 3);
		ball.velocity = Vector2.zero;
		SpriteRenderer light = Obj ("shooterLeft").transform.Find ("New Sprite").GetComponent<SpriteRenderer> ();
		// A launcher sets the ball to (5.2, 7), plays "pota" and turns its light's green to 0. A
		// second touch straight away does not launch again, and the light is back at green 1 after
		// 1.05 s.
		Assert.Contains ("[sound] pota", Do ("touch Top shooterLeft"));
		Assert.Equal (5.2f, ball.velocity.x, 3);
		Assert.Equal (7f, ball.velocity.y, 3);
		Assert.Equal (0f, light.color.g);
		Do ("touch Top shooterLeft");
		Assert.Equal (5.2f, ball.velocity.x, 3);
		Do ("wait 1.05", "touch Top shooterRight");
		Assert.Equal (1f, light.color.g);
		Assert.Equal (0f, ball.velocity.x, 3);
	}

	[Fact]
	public void CameraBoundsGiveTheGoalPositions () {
		// The static goal positions are zeroed first, so the values checked after start-up must
		// have come from the camera bounds.
		MainScript.redKaleXPos = MainScript.blueKaleXPos = MainScript.saverTopPos = 0;
		Do ("wait 1.2");
		Assert.Equal (8.59f, MainScript.redKaleXPos, 2);
		Assert.Equal (-8.59f, MainScript.blueKaleXPos, 2);
		Assert.Equal (13f, MainScript.saverTopPos, 2);
		Bounds b = Get<Camera> ("Main Camera").OrthographicBounds ();
		// The bounds are 10 high and 17.78 wide, a width 1.778 times the height, as a 16:9 view
		// gives.
		Assert.Equal (17.78f, b.size.x, 2);
		Assert.Equal (10f, b.size.y, 2);
	}

	[Fact]
	public void PauseResumeRestartMenuAndQuit () {
		OnePlayerMatch ();
		// A goal and its 1.6 s restart come before the pause, so restarting must also clear the
		// red score back to 0.
		Do ("touch Top blueGoalTrigger", "wait 1.6", "key Escape", "wait 0.5");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Obj ("InGamePanel").activeSelf);
		Assert.Equal (97f, Obj ("resumeButton").transform.localPosition.y, 1);
		Do ("send MainObj restartFunction", "wait 0.5");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Obj ("InGamePanel").activeSelf);
		Assert.True (M._1player && M.cpuMode && M.redTeamScore == 0 && Label ("redScoreStatusLabel0") == "0");
		// In a tournament match restart is refused with its own panel. Escape closes that panel
		// (its alpha tweens to 0) but leaves the game paused, and a second Escape resumes.
		PlayerPrefs.SetInt ("isThisTournamentMatch", 1);
		Do ("key Escape", "wait 0.5", "send MainObj restartFunction", "wait 0.5");
		Assert.True (M.youcantrestartFlag && Obj ("youcantrestartPanel").activeSelf);
		Do ("key Escape", "wait 0.5");
		Assert.False (M.youcantrestartFlag);
		Assert.Equal (0f, Get<TweenAlpha> ("youcantrestartPanel").value);
		Assert.Equal (0f, Time.timeScale);
		Do ("key Escape", "wait 0.5");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Obj ("InGamePanel").activeSelf || Obj ("youcantrestartPanel").activeSelf);
		Do ("send MainObj returnMenuinGame", "wait 0.5");
		// Leaving a tournament match asks for confirmation first. Once the flag is 0, leaving
		// shows the ad and ends the one-player match.
		Assert.True (M._1player && Obj ("tournamentSurePanel").activeSelf);
		Do ("key Escape", "wait 0.5");
		Assert.False (Obj ("tournamentSurePanel").activeSelf);
		PlayerPrefs.SetInt ("isThisTournamentMatch", 0);
		Assert.Contains ("Ad Showd", Do ("send MainObj returnMenuinGame", "wait 0.5"));
		Assert.False (M._1player);
		Do ("send MainObj settingsMenuIn", "wait 0.1");
		Assert.True (Obj ("settingsPanel").activeSelf);
		Do ("key Escape", "wait 0.5");
		Assert.False (Obj ("settingsPanel").activeSelf || Obj ("quitPanelObj").activeSelf);
		// With no panel open, Escape opens the quit panel, whose counter goes from 3 to 2 in one
		// second and which closes by itself after 3.5 s without quitting. Only Escape pressed
		// again while it is open quits.
		Do ("key Escape", "wait 0.1");
		Assert.True (Obj ("quitPanelObj").activeSelf);
		Assert.Equal ("3", Label ("quittimercounter"));
		Do ("wait 1");
		Assert.Equal ("2", Label ("quittimercounter"));
		Do ("wait 2.5");
		Assert.False (Obj ("quitPanelObj").activeSelf);
		Assert.False (Engine.quitRequested);
		Do ("key Escape", "wait 0.5", "key Escape", "wait 0.1");
		Assert.True (Engine.quitRequested);
	}

	[Fact]
	public void MatchSettingsChosenOnTheirPanel () {
		Menu ();
		GameObject[] ups = Get<powerUps_> ("SoccerBall").powerUpObjs;
		Do ("send MainMenuButtonsPanel onePlayerStart", "key Y", "wait 0.5");
		// powerUpStatus 1 turns power-ups off, so no copies spawn and the object count stays at
		// the template count. weatherStatus 2 gives snow, and endlessModeChange lets five goals
		// pass without ending the match.
		Do ("send MainObj powerUpStatus 1", "send MainObj weatherStatus 2", "send MainObj endlessModeChange", "send MainObj oneButtonModeChange", "send MainMenuButtonsPanel onePlayergo", "wait 6.5");
		Assert.False (M.powerUps);
		Assert.Equal (ups.Length, Engine.Objects.Count (g => ups.Any (u => u.name == g.name)));
		Assert.Equal ("snow", M.weatherStatus_);
		Assert.True (Obj ("snowObj").activeSelf && !Obj ("rainObj").activeSelf);
		Assert.True (Obj ("onePlayer_oneButtonMode").activeSelf);
		Assert.False (Obj ("onePlayer_twoButtonsMode").activeSelf);
		Goals ("blueGoalTrigger", 5);
		Assert.False (M.gameEndFlag);
		Do ("send MainObj returnMenuinGame", "wait 0.5", "send MainMenuButtonsPanel onePlayerStart", "key Y", "wait 0.5");
		// endlessModeChange toggles, so calling it again restores the normal end after five goals;
		// weatherStatus 0 shows neither snow nor rain.
		Do ("send MainObj powerUpStatus 0", "send MainObj weatherStatus 0", "send MainObj endlessModeChange", "send MainMenuButtonsPanel onePlayergo", "wait 6.5");
		Assert.True (M.powerUps && Engine.Objects.Count (g => ups.Any (u => u.name == g.name)) > ups.Length);
		Assert.False (Obj ("snowObj").activeSelf || Obj ("rainObj").activeSelf);
		Goals ("blueGoalTrigger", 5);
		Assert.True (M.gameEndFlag);
	}

	[Fact]
	public void TournamentFromEntryToChampion () {
		Do ("setpref currentGold_ 250");
		Menu ();
		// The entry fee of the first tournament is 100 gold (250 to 150). Its second cup stays
		// locked until the tournament is won.
		Do ("send MainMenuButtonsPanel playerTournamentMode", "send MainObj tournament_1", "wait 0.5");
		Assert.Equal (150, Gold);
		Assert.Equal ("150", Label ("goldBarLabels0"));
		Assert.True (Obj ("countrypickPanel").activeSelf && !M.tournamentOpenFlag);
		Assert.False (M.cup2.GetComponent<BoxCollider> ().enabled);
		Do ("send MainObj countrySelect 1", "wait 0.5");
		Assert.Equal (1, PlayerPrefs.GetInt ("CountrySelected"));
		Assert.Equal ("Germany", PlayerPrefs.GetString ("myCountry"));
		Assert.True (Obj ("fixturPanel").activeSelf && Obj ("fiksturStartbuttonMatch1").activeSelf);
		Do ("send MainObj tournamentMatchStart", "wait 0.5");
		Assert.True (M._1player && PlayerPrefs.GetInt ("isThisTournamentMatch") == 1);
		Goals ("blueGoalTrigger", 5);
		Assert.True (Obj ("startSecondMatchAfterFirstWininTournament").activeSelf);
		Do ("send MainObj FixturStarting", "wait 0.5");
		Assert.True (Obj ("fiksturStartbuttonMatch2").activeSelf && !Obj ("fiksturStartbuttonMatch1").activeSelf);
		Do ("send MainObj tournamentMatchStart", "wait 0.5");
		Assert.Equal (0, M.redTeamScore);
		Goals ("blueGoalTrigger", 5);
		Assert.Equal (1, PlayerPrefs.GetInt ("tournament_1completed_1time"));
		Assert.Equal (0, PlayerPrefs.GetInt ("is_in_tournament"));
		Assert.True (Obj ("champLabel").activeSelf && Obj ("getRewardAfterSecondWininTournament").activeSelf);
		// The reward is called twice but paid once, 500 gold (150 to 650). The pref
		// tournament_1completed_1time is then 1 and the second cup's collider is enabled.
		Do ("send MainObj getTournamentReward", "send MainObj getTournamentReward", "wait 0.5");
		Assert.Equal (650, Gold);
		Assert.Equal ("650", Label ("goldBarLabels2"));
		Assert.False (M._1player || Obj ("endgamePanel").activeSelf);
		Assert.True (M.cup2.GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void RewardedVideoGives120GoldAndClosesGoldPanels () {
		Do ("setpref currentGold_ 10");
		Menu ();
		Do ("send MainObj inGoldPanelOpen", "send MainObj insuffGoldOpen", "wait 0.1");
		Assert.True (M.inClickGoldOpenFlag && Obj ("clickGoldPanel").activeSelf);
		// Show in the ads library here reports Finished at once, so the video pays 120 gold (10 to
		// 130) and closes both gold panels.
		Do ("send MainObj video_reklam_izle", "wait 3");
		Assert.Equal (130, Gold);
		Assert.Equal ("130", Label ("goldBarLabels1"));
		Assert.False (M.insufficientGoldOpenFlag || Obj ("insuffPanel").activeSelf);
		Assert.False (M.inClickGoldOpenFlag || Obj ("clickGoldPanel").activeSelf);
	}

	[Fact]
	public void InterstitialShowsTheAdUnitFromTheServer () {
		Online ();
		OnePlayerMatch ();
		// The interstitial's ad unit comes from the admob_id the server returns, and the ad
		// library prints the id it shows.
		Assert.Contains ("[Interstitial] showing ad unit stand-in-interstitial-unit", Do ("send MainObj returnMenuinGame"));
	}

	[Fact]
	public void HouseAdShowsAndOpensItsLink () {
		Online ();
		// Setting firstOpenforDailyRew skips the daily reward panel, so the house ad panel is
		// visible after 1.6 s with the image downloaded from the server's placeholder.png.
		Do ("setpref firstOpenforDailyRew 1", "wait 1.6");
		Assert.True (Obj ("AdsUnitInGamePanel").activeSelf);
		Assert.NotNull (Get<UITexture> ("AdsUnitInGame").mainTexture);
		string s = Do ("send PluginDeposu linkOpeningOnStore", "wait 0.5");
		Assert.Contains ("[OpenURL] http://store.example/another-ball-game", s);
		Assert.False (Obj ("AdsUnitInGamePanel").activeSelf);
		// Opening the link closes the panel and sets adsShowd to 5.
		Assert.Equal (5, PlayerPrefs.GetInt ("adsShowd"));
	}

	[Fact]
	public void SignUpLogInAndPenaltyForALeftMatch () {
		Online ();
		Menu ();
		Do ("send \"Online Root\" startFake", "wait 5");
		Assert.True (M.firstRegistertoMultiplayer && Obj ("RegisterScreen").activeSelf);
		Do ("type nicknameField Tester", "send \"Online Root\" tryRegisterUsername", "wait 8");
		// saveName gives the next id after the highest on the server, 16 here. getMyInfo ranks
		// players by score and then id, so a new player with score 0 and the highest id is 16th.
		Assert.Equal ("16", PlayerPrefs.GetString ("myUserID"));
		Assert.Equal ("Tester", PlayerPrefs.GetString ("myUserNickName"));
		Assert.False (M.firstRegistertoMultiplayer);
		Assert.Equal ("Ayla", Label ("nick_0"));
		Assert.Equal ("RANK: [ffcc00]16[-]", Label ("myinfoRanking"));
		Assert.StartsWith ("SEASON", Label ("whichSeason"));
		Assert.True (Obj ("MuliplayerMenuPanel").activeSelf);
		// OnlineMatch starts a match, which leaves an open match on the server; the scene is then
		// reloaded before the match gives a result. Logging in again finds the open match, and the
		// penalty message printed by the game shows the penalty was sent.
		OnlineMatch ();
		Engine.LoadScene (1);
		string login = Do ("wait 1.2", "send \"Online Root\" startFake", "wait 8");
		Assert.Contains ("SUCCEDD", Label ("ldslds"));
		Assert.Contains ("ceza başarıyla verildi.", login);
		Assert.Equal ("Tester", Label ("myNick"));
		Assert.True (Obj ("MuliplayerMenuPanel").activeSelf);
	}

	[Fact]
	public void FullLeaderboardPages () {
		OnlinePlayer ();
		// getBoard pages hold 10 players. With 16 on the server the page count is (16 + 9) / 10 =
		// 2, and page 2 holds six names with Tester last. Next cannot pass page 2, and Prev shows
		// the full first page.
		Do ("send MainObj leaderBoardFullMenuIn", "send \"Online Root\" LeaderBoardFullStart", "wait 0.5");
		Assert.True (Obj ("leaderBoardFullPanel").activeSelf);
		Assert.Equal ("PAGE [FBC000FF]2.[-]", Label ("LPage"));
		Assert.Equal ("[00ff00]Tester[-]", Label ("LNobjs5"));
		Assert.False (Obj ("LNobjs6").activeSelf);
		Do ("send \"Online Root\" LeaderBoardFullStartNext", "wait 0.5");
		Assert.Equal ("PAGE [FBC000FF]2.[-]", Label ("LPage"));
		Do ("send \"Online Root\" LeaderBoardFullStartPrev", "wait 0.5");
		Assert.Equal ("PAGE [FBC000FF]1.[-]", Label ("LPage"));
		Assert.Equal ("Ayla", Label ("LNobjs0"));
		Assert.True (Obj ("LNobjs9").activeSelf);
		Do ("key Escape", "wait 0.5");
		Assert.False (Obj ("leaderBoardFullPanel").activeSelf);
		Assert.True (Obj ("MuliplayerMenuPanel").activeSelf);
	}

	[Fact]
	public void OnlineRoomMatchAndItsResult () {
		OnlinePlayer ();
		// With 50 gold, room 1 opens the insufficient gold panel and takes nothing.
		Do ("send MainObj openRoomsButtonIn", "setpref currentGold_ 50", "send \"Online Root\" mpRoom_1", "wait 0.5");
		Assert.True (Obj ("insuffPanel").activeSelf);
		Assert.Equal (50, Gold);
		Do ("key Escape", "wait 0.5");
		Assert.True (Obj ("joinRoomPanelObj").activeSelf);
		Do ("send \"Online Root\" getHourlyOnlineCount", "wait 0.5");
		// getOnlineCount reports every player but one, so 16 players give "15 Online".
		Assert.Equal ("15 Online", Label ("ONLINECOUNT_1"));
		Get<ApiClass_> ("Online Root").ONLINECOUNT_1int = 18; // as counted when three more were online
		// Entering room 1 takes 100 of the 500 gold. The side is drawn by the game, so the goals
		// are scored on whichever side the opponent defends.
		Do ("setpref currentGold_ 500", "send \"Online Root\" mpRoom_1", "wait 12");
		Assert.False (Obj ("joinRoomPanelObj").activeSelf);
		Assert.Equal (400, Gold);
		Assert.True (M._1player && PlayerPrefs.GetInt ("isMultiplayer_") == 1);
		bool red = PlayerPrefs.GetInt ("currentSide") == 0;
		ApiClass_ api = Get<ApiClass_> ("Online Root");
		Assert.Equal (api.opponentName [api.selectedOpponentHomeArrayId], Label (red ? "playerinfo_Blue" : "playerinfo_Red"));
		// Four goals plus the one that prints the end message make five, a win. gameData gives the
		// winner one win and 25 points, so the new player shows WIN 1 and POINT 25.
		Goals (red ? "blueGoalTrigger" : "redGoalTrigger", 4);
		Assert.Contains ("oyun basarili sekilde bitti", Do ("touch Top " + (red ? "blueGoalTrigger" : "redGoalTrigger"), "wait 1.6"));
		Assert.True (Obj ("MultiEndGamePanel").activeSelf);
		Do ("send \"Online Root\" updateLastInfoStatus", "wait 0.5");
		Assert.Equal ("WIN: [ffcc00]1[-]", Label ("myWinCount"));
		Assert.Equal ("POINT: [ffcc00]25[-]", Label ("myinfoPoint"));
		// The rematch counter shows "9." after 1.1 s, and after ten more seconds the request ends
		// as declined. Escape closes only the rematch panel and leaves the end-game panel open.
		Do ("send MainObj RematchRequestMenuIn", "send \"Online Root\" MultiRematchRequestIncoming", "wait 1.1");
		Assert.True (Obj ("MultiRematchRequestPanel").activeSelf);
		Assert.Equal ("9.", Label ("RematchRequestCounter"));
		Do ("wait 10");
		Assert.Equal ("The opponent has declined your rematch request.", Label ("RematchResultLabel"));
		Do ("key Escape", "wait 0.5");
		Assert.False (Obj ("MultiRematchRequestPanel").activeSelf);
		Assert.True (Obj ("MultiEndGamePanel").activeSelf);
		Do ("send MainObj returnMenuinGame", "wait 0.5");
		Assert.False (Obj ("MultiEndGamePanel").activeSelf);
	}

	[Fact]
	public void NetworkProblemCountsDownThenPlaysOnOrDisconnects () {
		OnlinePlayer ();
		OnlineMatch ();
		// Losing the network pauses the match behind the problem panel, and a reconnect within 3 s
		// resumes it. Cut off for 5 s the counter reads "6.", and after 12 s the player is
		// disconnected.
		Do ("net off", "wait 1");
		Assert.True (Obj ("netProblemDetectedPanel").activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Do ("net on", "wait 3");
		Assert.False (Obj ("netProblemDetectedPanel").activeSelf);
		Assert.Equal (1f, Time.timeScale);
		Do ("net off", "wait 5");
		Assert.Equal ("6.", Label ("netProblemDetectedCounter"));
		Do ("wait 7");
		Assert.Equal ("You have been disconnected from server.", Label ("netProblemResultLabel"));
		Assert.True (Obj ("netProblemDetectedPanel").activeSelf);
		// After a disconnect, returning to the menu and pressing Escape opens the quit panel,
		// which shows the problem panel is gone.
		Do ("send MainObj returnMenuinGame", "wait 0.5", "key Escape", "wait 0.1");
		Assert.False (Obj ("netProblemDetectedPanel").activeSelf);
		Assert.True (Obj ("quitPanelObj").activeSelf);
		Do ("wait 3.5", "net on", "wait 1");
		// In a second match after reconnecting, the problem panel opens again, this time with its
		// back button hidden.
		OnlineMatch ();
		Do ("net off", "wait 1");
		Assert.True (Obj ("netProblemDetectedPanel").activeSelf);
		Assert.False (Obj ("netProblemDetectedBackButton").activeSelf);
	}
}
