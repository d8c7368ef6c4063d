using UnityEngine;
using System.Collections;

public partial class MainScript : MonoBehaviour {
	
	/// <summary>
	/// Leaves a match from the tournament quit prompt. It fades out the prompt and the in-game
	/// panel, shows an interstitial ad, and brings the main menu back.
	/// </summary>
	public void tournamentSureQuitCloseLEAVEGAME(){
		StartCoroutine ("panelDeaktif", tournamentSurePanel); 
		tournamentSureQuitFlag = false;
		TweenAlpha.Begin (tournamentSurePanel, 0.3f, 0f);
		StartCoroutine ("panelDeaktif", ingamePanel); 
		GameObject.Find ("PluginDeposu").gameObject.GetComponent<adsManager> ().showIntAd ();
		TweenAlpha.Begin (GameObject.Find ("MainMenuButtonsPanel"), 0.55f, 1f);
		returnMenu_inGameWidgetsOutFunction();
		oneplayer_onebuttonOut ();
		oneplayer_twobuttonsOut ();
		twoplayers_onebuttonOut ();
		twoplayers_twobuttonsOut ();
		penaltyMode_oneButtonOut ();
		multiplayer_red_onebuttonOut ();
		multiplayer_red_twobuttonsOut ();
		multiplayer_blue_onebuttonOut ();
		multiplayer_blue_twobuttonsOut ();
		cpuvscpuOut ();
		// All control sets are faded out before the variables are reset, whatever mode was
		// playing.
		resetAllVariablesForQuit ();
		// Recording is stopped only when replay mode is on, the Everyplay object exists, it is
		// recording, and the game is not multiplayer.
		if(replayMode && GameObject.Find("Everyplay") && Everyplay.IsRecording() && PlayerPrefs.GetInt("isMultiplayer_")==0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
	}

	public void seniorNeedOpen(){
		inNeedCompleteSenior = true;
		needSeniorPanel.SetActive (true);
		TweenAlpha.Begin (needSeniorPanel, 0.3f, 1f);
	}
	
	public void seniorNeedClose(){
		StartCoroutine ("panelDeaktif", needSeniorPanel); 
		inNeedCompleteSenior = false;
		TweenAlpha.Begin (needSeniorPanel, 0.3f, 0f);
	}

	public void chooseCountryOpen(){
		inSelectCountryOpenFlag = true;
		countrypickPanel.SetActive (true);
		TweenAlpha.Begin (countrypickPanel, 0.3f, 1f);
	}

	public void chooseCountryClose(){
		StartCoroutine ("panelDeaktif", countrypickPanel); 
		inSelectCountryOpenFlag = false;
		TweenAlpha.Begin (countrypickPanel, 0.3f, 0f);
	}
	
	/// <summary>
	/// A player can hold only one tournament at a time. With none active, entry costs 100 coins.
	/// With one already active, no coins are taken, and the player goes to the fixture if a country
	/// is chosen, or to the country picker if not.
	/// </summary>
	public void tournament_1(){
		// A stored value other than 0 or 1 matches neither branch, and nothing happens.
		if (PlayerPrefs.GetInt ("is_in_tournament") == 0) {
			if(PlayerPrefs.GetInt("currentGold_") >= 100){
				//giriste 100 coin para veriyoz
				GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().coin_spending();
				chooseCountryOpen ();
				GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
				// Coins are read and written back through PlayerPrefs. For example, 250 coins
				// become 150 after entry, and every gold bar label is refreshed with the new
				// total.
				PlayerPrefs.SetInt ("currentGold_", (PlayerPrefs.GetInt ("currentGold_") - 100));
				//Customizeden tüm coinleri al
				for (int i = 0; i < gameObject.GetComponent<Customization> ().goldBarLabels.Length; i++) { 
					gameObject.GetComponent<Customization> ().goldBarLabels [i].GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("currentGold_").ToString ();
				}
				// Sets the active flag and the tournament number before tournamentCheck, which
				// runs right after them.
				PlayerPrefs.SetInt ("is_in_tournament", 1);
				PlayerPrefs.SetInt("whichTournament", 1);
				tournamentCheck ();
			}else{
				//coinin yetmiyor, goldbar olayı
				insuffGoldOpen();
			}
			
			
		} else if (PlayerPrefs.GetInt ("is_in_tournament") == 1) {

			if(PlayerPrefs.GetInt("CountrySelected") == 1){
				print ("sonradan girdin fikstur acildi");
				GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
				FixturStarting();
			}else{
				GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
				chooseCountryOpen();
			}
		}
	}
	
	public void tournament_2(){
		// Tournament 2 costs 300 coins and unlocks only after tournament 1 has been completed
		// once. Otherwise the panel asking the player to finish the first tournament opens.
		if (PlayerPrefs.GetInt ("tournament_1completed_1time") == 1) {
			if(PlayerPrefs.GetInt("is_in_tournament") == 0){
				if(PlayerPrefs.GetInt("currentGold_") >= 300){
					//giriste 300 coin para veriyoz
					GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().coin_spending();
					chooseCountryOpen ();
					GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
					PlayerPrefs.SetInt ("currentGold_", (PlayerPrefs.GetInt ("currentGold_") - 300));
					//Customizeden tüm coinleri al
					for (int i = 0; i < gameObject.GetComponent<Customization> ().goldBarLabels.Length; i++) { 
						gameObject.GetComponent<Customization> ().goldBarLabels [i].GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("currentGold_").ToString ();
					}
					PlayerPrefs.SetInt ("is_in_tournament", 1);
					PlayerPrefs.SetInt("whichTournament", 2);
					tournamentCheck ();
				}else{
					//coinin yetmiyor, goldbar olayı
					insuffGoldOpen();
				}
				
				
			} else if (PlayerPrefs.GetInt ("is_in_tournament") == 1) {
				
				if(PlayerPrefs.GetInt("CountrySelected") == 1){
					print ("sonradan girdin fikstur acildi");
					GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
					FixturStarting();
				}else{
					GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
					chooseCountryOpen();
				}
			}
		}else{
			//try amature tournament first
			print ("amateur tamamla");
			amateurNeedOpen();
			
		}
	}
	
	public void tournament_3(){
		// Tournament 3 costs 800 coins and unlocks only after tournament 2 has been completed
		// once. Otherwise the senior-needed panel opens.
		if (PlayerPrefs.GetInt ("tournament_2completed_1time") == 1) {
			if(PlayerPrefs.GetInt("is_in_tournament") == 0){
				if(PlayerPrefs.GetInt("currentGold_") >= 800){
					//giriste 800 coin para veriyoz
					GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().coin_spending();
					chooseCountryOpen ();
					GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
					PlayerPrefs.SetInt ("currentGold_", (PlayerPrefs.GetInt ("currentGold_") - 800));
					//Customizeden tüm coinleri al
					for (int i = 0; i < gameObject.GetComponent<Customization> ().goldBarLabels.Length; i++) { 
						gameObject.GetComponent<Customization> ().goldBarLabels [i].GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("currentGold_").ToString ();
					}
					PlayerPrefs.SetInt ("is_in_tournament", 1);
					PlayerPrefs.SetInt("whichTournament", 3);
					tournamentCheck ();
				}else{
					//coinin yetmiyor, goldbar olayı
					insuffGoldOpen();
				}
				
				
			} else if (PlayerPrefs.GetInt ("is_in_tournament") == 1) {
				
				if(PlayerPrefs.GetInt("CountrySelected") == 1){
					print ("sonradan girdin fikstur acildi");
					GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
					FixturStarting();
				}else{
					GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
					chooseCountryOpen();
				}
			}
		}else{
			//try semi pro
			print ("senior tamamla");
			seniorNeedOpen();
		}
	}




	/// <summary>
	/// Clears the last hitter first, so nothing scored after the reset is credited to a player from
	/// before it.
	/// </summary>
	public void playersReset(){
		u.lastHit = string.Empty;
		StartCoroutine(playerresetupdatechanger());
		
	}
	
	
	/// <summary>
	/// Resets physics on all four players before moving them, so leftover motion is not carried to
	/// the kickoff spots.
	/// </summary>
	IEnumerator playerresetupdatechanger(){
		GameObject.Find("RedPlayer2").gameObject.GetComponent<PlayerController2>().resetPlayerPhysicsValues();
		GameObject.Find("RedPlayer1").gameObject.GetComponent<PlayerController2>().resetPlayerPhysicsValues();
		GameObject.Find("BluePlayer2").gameObject.GetComponent<PlayerController2>().resetPlayerPhysicsValues();
		GameObject.Find("BluePlayer1").gameObject.GetComponent<PlayerController2>().resetPlayerPhysicsValues();
		
		// Blue starts on negative z and red on positive z, mirrored: the first players at plus or
		// minus 7.36 and the second players at plus or minus 3, all at height 0.36.
		GameObject.Find("BluePlayer1").gameObject.transform.position = new Vector3(0, 0.36f, -7.36f);
		GameObject.Find("BluePlayer2").gameObject.transform.position = new Vector3(0, 0.36f, -3);
		GameObject.Find("RedPlayer1").gameObject.transform.position = new Vector3(0, 0.36f, 7.36f);
		GameObject.Find("RedPlayer2").gameObject.transform.position = new Vector3(0, 0.36f, 3);
		
		yield return new WaitForEndOfFrame();
	}
	
	public void playersOut(){
		
	}
	
	void Update () {
	    
#if UNITY_EDITOR
		if(Input.GetKeyDown(KeyCode.KeypadPlus)){
			PlayerPrefs.DeleteAll();
		}
#endif

		if(playersUpdateReset){
		}
		
		
		
		// The back key is checked in this chain from top to bottom and only the first matching
		// flag handles it, so the topmost panel must come earliest. A new panel flag has to go
		// above any panel that can sit under it.
		if(escapeButtonStatusEnabled){
			// While a network problem is flagged, the back key does nothing at all.
			if(netProblemDetectFlag){
				//nothing
			}
			else if(firstRegistertoMultiplayer){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					firstRegisterClose();
					print("firstRegisterClose");
				}
			}else if(inClickGoldOpenFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					inGoldPanelClose();
					print("inGoldPanelClose");
				}
			}else if(insufficientGoldFormOpenFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					insuffGold_formClose();
					print("insuffGold_formClose");
				}
			}else if(insufficientGoldOpenFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					insuffGoldClose();
					print("insuffGoldClose");
				}
			}else if(dailyRewardOpenFlag && dailyRewardcanClosable){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeDailyFull();
					print("dailyRewardOpenFlag");
				}
			}
			
			else if(youcantrestartFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					youCantRestartClose();
					print("youCantRestartClose");
				}
			}else if(tournamentSureQuitFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					tournamentSureQuitClose();
					print("tournamentSureQuitClose");
				}
			}else if(inNeedCompleteAmateur && !_1player){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					amateurNeedClose ();
					print("amateurNeedClose");
				}
			}else if(inNeedCompleteSenior && !_1player){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					seniorNeedClose ();
					print("seniorNeedClose");
				}
			}else if(inFixtureOpenFlag && !_1player){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					FixturClose();
					GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().playerTournamentMode();
					print("FixturClose");
				}
			}else if(inSelectCountryOpenFlag && !_1player){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					chooseCountryClose ();
					print("chooseCountryClose");
				}
			}else if(tournamentOpenFlag && !_1player){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().closeTournamentModeScreen();
					print("tournamentOpenFlag");
				}
			}else if(redCostimizeEnable){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					gameObject.GetComponent<Customization>().closeCustomize();
				}
				
				// Y confirms the customization, while Escape cancels it.
				if (Input.GetKeyDown (KeyCode.Y)) {
					gameObject.GetComponent<Customization>().successcloseCustomize();
				}
			}else if(matchSettingsEnable){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					//customizee gönder
					gameObject.GetComponent<Customization>().MatchSettingsPanelPanelOut();
					// sira_customizePanel values 0 and 1 go back to the one-player start, and 2
					// and 3 go to the two-player start. Any other value only closes the match
					// settings.
					if(PlayerPrefs.GetInt("sira_customizePanel") == 0 || PlayerPrefs.GetInt("sira_customizePanel") == 1){
						GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().onePlayerStart();
					} else if(PlayerPrefs.GetInt("sira_customizePanel") == 2 || PlayerPrefs.GetInt("sira_customizePanel") == 3){
						GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().twoPlayerStart();
						//customize panele gönder
					}
				}
			}else if(settingsOpenFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					settingsMenuOut();
				}
			}else if(leaderBoardFullFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					leaderBoardFullMenuOut();
				}
			}else if(multiRematchRequestFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					RematchRequestMenuOut();
				}
			}else if(multiplayerOpenFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					MuliplayerMenuOut();
				}
			}else if(connectionErrorOpenFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					connectionErrorFirstOut();
				}
			}else if(firstconnectionErrorOpenFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					firstconnectionErrorFirstOut();
				}
			}else if(serverErrorOccurred){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					serverErrorOccurredFirstOut();
				}
			}else if(joinRoomFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					openRoomsButtonOut();
				}
			}else if(areyousureexitPanel){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					areyousureexitButtonOut();
				}
			}else if(inBigLeaderBoardFlag){
				if (Input.GetKeyDown (KeyCode.Escape)) {
					openBigLeaderBoardButtonOut();
				}
			}else if(!_1player && !_2players && !_penaltymode && !_cpuvscpumode){
				if (Input.GetKeyDown (KeyCode.Escape) && !quitFlag && escCanClickable) {
					quitPanelObj.SetActive(true);
					GameObject.Find("quittimercounter").gameObject.GetComponent<UILabel>().text = "3";
					StartCoroutine("quitFunction");
				} else if(Input.GetKeyDown (KeyCode.Escape) && quitFlag){
					Application.Quit();
					Debug.Log("App quit");
				}
			}
			else if(_1player || _2players || _penaltymode || _cpuvscpumode){
				// Pause and resume are blocked after the game ends and while the goal widget
				// shows, so the back key cannot open the pause menu over those screens.
				if (Input.GetKeyDown (KeyCode.Escape) && !stoppedFlag && !gameEndFlag && !goalWidgetEnable) {
					stopFunction();
				} else if(Input.GetKeyDown (KeyCode.Escape) && stoppedFlag && !gameEndFlag && !goalWidgetEnable){
					contiuneFunction();
				}
			}
		}
		
		// The replay button only changes while neither side is attacking, so it never toggles in
		// the middle of an attack.
		if(replayMode && !redttacking && !blueAttacking){
			
			everyplayOpenButtonMainMenu.SetActive(true);
			
		}else if(!replayMode && !redttacking && !blueAttacking){
			everyplayOpenButtonMainMenu.SetActive(false);
		}
		
		
		// Endless mode sets the goal limit to 500, and a normal match sets it to 5. This runs
		// every frame, so changing endlessMode takes effect on the next frame.
		if(endlessMode){
			goalThreshold = 500;
		}
		if(!endlessMode){
			goalThreshold = 5;
		}
	}
	
	public void backButtonforMatchStartPanel(){
		gameObject.GetComponent<Customization>().MatchSettingsPanelPanelOut();
		if(PlayerPrefs.GetInt("sira_customizePanel") == 0 || PlayerPrefs.GetInt("sira_customizePanel") == 1){
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().onePlayerStart();
		} else if(PlayerPrefs.GetInt("sira_customizePanel") == 2 || PlayerPrefs.GetInt("sira_customizePanel") == 3){
			GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().twoPlayerStart();
			//customize panele gönder
		}
		matchSettingsEnable = false;
	}

	
	public void multiplayer_red_onebuttonIn(){
		controlButtons[5].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedoneButtonMode"), 0.1f, 1f);
	}
	
	public void multiplayer_red_twobuttonsIn(){
		controlButtons[6].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedtwoButtonsMode"), 0.1f, 1f);
	}
	
	public void multiplayer_blue_onebuttonIn(){
		controlButtons[7].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_BlueoneButtonMode"), 0.1f, 1f);
	}
	
	public void multiplayer_blue_twobuttonsIn(){
		controlButtons[8].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_BluetwoButtonsMode"), 0.1f, 1f);
	}
	
	/// <summary>
	/// The Out methods keep the control object active and only fade it to alpha 0. The In methods
	/// turn it on and fade it to alpha 1.
	/// </summary>
	public void multiplayer_red_onebuttonOut(){
		controlButtons[5].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedoneButtonMode"), 0.1f, 0f);
	}
	
	public void multiplayer_red_twobuttonsOut(){
		controlButtons[6].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_RedtwoButtonsMode"), 0.1f, 0f);
	}
	
	public void multiplayer_blue_onebuttonOut(){
		controlButtons[7].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_BlueoneButtonMode"), 0.1f, 0f);
	}
	
	public void multiplayer_blue_twobuttonsOut(){
		controlButtons[8].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("multiplayer_BluetwoButtonsMode"), 0.1f, 0f);
	}
	
	public void oneplayer_onebuttonIn(){
		// In multiplayer, the one-player one-button controls are never shown.
		if(PlayerPrefs.GetInt("isMultiplayer_")==0){
			
			controlButtons[0].SetActive(true);
			TweenAlpha.Begin(GameObject.Find("onePlayer_oneButtonMode"), 0.1f, 1f);
			
		}
		
	}
	
	public void oneplayer_onebuttonOut(){
		controlButtons[0].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("onePlayer_oneButtonMode"), 0.1f, 0f);
		
	}
	
	public void oneplayer_twobuttonsIn(){
		controlButtons[2].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("onePlayer_twoButtonsMode"), 0.1f, 1f);
	}
	
	public void oneplayer_twobuttonsOut(){
		controlButtons[2].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("onePlayer_twoButtonsMode"), 0.1f, 0f);
		
	}
	
	public void twoplayers_onebuttonIn(){
		controlButtons[1].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("twoPlayers_oneButtonMode"), 0.1f, 1f);
	}
	
	public void twoplayers_onebuttonOut(){
		controlButtons[1].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("twoPlayers_oneButtonMode"), 0.1f, 0f);
	}
	
	public void twoplayers_twobuttonsIn(){
		controlButtons[3].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("twoPlayers_TwoButtonsMode"), 0.1f, 1f);
	}
	
	public void twoplayers_twobuttonsOut(){
		controlButtons[3].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("twoPlayers_TwoButtonsMode"), 0.1f, 0f);
	}
	
	public void cpuvscpuIn(){
		controlButtons[9].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("cpuvscpuModeButtons"), 0.1f, 1f);
	}
	
	public void cpuvscpuOut(){
		controlButtons[9].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("cpuvscpuModeButtons"), 0.1f, 0f);
	}
	
	
	
	public void penaltyMode_oneButtonIn(){
		controlButtons[4].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("penaltyMode_oneButtonMode"), 0.1f, 1f);
	}
	
	public void penaltyMode_oneButtonOut(){
		controlButtons[4].SetActive(true);
		TweenAlpha.Begin(GameObject.Find("penaltyMode_oneButtonMode"), 0.1f, 0f);
	}
	
	/// <summary>
	/// Fades out the back buttons and disables their colliders, so a faded button cannot be tapped.
	/// canClickBack follows the same state.
	/// </summary>
	public void backButtonOutFunction(){
		for(int i = 0; i < backButtons.Length;i++){
			TweenAlpha.Begin(backButtons[i], 0.2f, 0f);
			backButtons[i].GetComponent<BoxCollider>().enabled = false;
		}
		canClickBack = false;
	}
	
	public void backButtonInFunction(){
		for(int i = 0; i < backButtons.Length;i++){
			TweenAlpha.Begin(backButtons[i], 0.2f, 1f);
			backButtons[i].GetComponent<BoxCollider>().enabled = true;
		}
		canClickBack = true;
	}
	
	public void updateMultiPanel(){
		
	}
	
	public void stopFunction(){
		ingamePanel.SetActive(true);
		
		// Single player pauses only while the back buttons are clickable. Setting the time scale
		// to 0 freezes physics and scaled time, but the UI tweens still run.
		if( PlayerPrefs.GetInt("isMultiplayer_")==0 && canClickBack){
			
		
		GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlayClick();
		Time.timeScale = 0f;
		stoppedFlag = true;
		
		TweenAlpha.Begin(GameObject.Find("InGamePanel"), 0.4f, 1f);
		backButtonOutFunction();

		oneplayer_onebuttonOut();
		oneplayer_twobuttonsOut();
		twoplayers_onebuttonOut();
		twoplayers_twobuttonsOut();
		penaltyMode_oneButtonOut();
		multiplayer_red_onebuttonOut();
		multiplayer_red_twobuttonsOut();
		multiplayer_blue_onebuttonOut();
		multiplayer_blue_twobuttonsOut();
		cpuvscpuOut();

		// Brings the pause buttons into view at y 97, 0 and -100. contiuneFunction moves them back
		// off screen to 537, 638 and 740.
		TweenPosition tp = TweenPosition.Begin(GameObject.Find("resumeButton"), 0.4f, new Vector3(0f, 97, 0f));
		tp.animationCurve = easeCurveIn;
		
		TweenPosition tp_2 = TweenPosition.Begin(GameObject.Find("rematchButton"), 0.4f, new Vector3(0f, 0, 0f));
		tp_2.animationCurve = easeCurveIn;
		
		TweenPosition tp_3 = TweenPosition.Begin(GameObject.Find("menuButton"), 0.4f, new Vector3(0f, -100, 0f));
		tp_3.animationCurve = easeCurveIn;
		
		TweenAlpha.Begin(GameObject.Find("playerinfo_Blue"), 0.2f, 0f);
		TweenAlpha.Begin(GameObject.Find("playerinfo_Red"), 0.2f, 0f);
		}else if(PlayerPrefs.GetInt("isMultiplayer_") == 1 && canGoal){
			areyousureexitButtonIn();
			GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().PlayClick();

		}
	}
	
	public void contiuneFunction(){
		
		StartCoroutine("panelDeaktif", ingamePanel);
		
		// Restores the saved _timeScale instead of 1, so a speed set before pausing comes back.
		Time.timeScale = _timeScale;
		stoppedFlag = false;
		TweenAlpha.Begin(GameObject.Find("InGamePanel"), 0.3f, 0f);
		backButtonInFunction();
		
		TweenPosition tp = TweenPosition.Begin(GameObject.Find("resumeButton"), 0.4f, new Vector3(0f, 537f, 0f));
		tp.animationCurve = easeCurveOut;
		
		TweenPosition tp_2 = TweenPosition.Begin(GameObject.Find("rematchButton"), 0.4f, new Vector3(0f, 638, 0f));
		tp_2.animationCurve = easeCurveOut;
		
		TweenPosition tp_3 = TweenPosition.Begin(GameObject.Find("menuButton"), 0.4f, new Vector3(0f, 740, 0f));
		tp_3.animationCurve = easeCurveOut;
		
		// Only the controls for the current mode and button count come back.
		if(_1player == true && oneButtonMode == true){
			oneplayer_onebuttonIn();
		}else if(_1player == true && oneButtonMode == false){
			oneplayer_twobuttonsIn();
		}
		if(_2players == true && oneButtonMode == true){
			twoplayers_onebuttonIn();
		}else if(_2players == true && oneButtonMode == false){
			twoplayers_twobuttonsIn();
		}
		if(_penaltymode == true){
			penaltyMode_oneButtonIn();
		}
		if(_cpuvscpumode == true){
			cpuvscpuIn();
		}
		TweenAlpha.Begin(GameObject.Find("playerinfo_Blue"), 0.2f, 1f);
		TweenAlpha.Begin(GameObject.Find("playerinfo_Red"), 0.2f, 1f);
		
	}
	
	/// <summary>
	/// The pause menu's rematch button: online and tournament matches can't start over, and stay
	/// paused under youcantrestartPanel; any other match starts over at 0-0 in the same mode.
	/// </summary>
	public void restartFunction(){
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 1 || PlayerPrefs.GetInt ("isThisTournamentMatch") == 1) {
			youcantrestartFlag = true;
			panelIn (youcantrestartPanel);
		} else {
			contiuneFunction ();
			resetAllVariablesForStart ();
			startRound ();
		}
	}

	// The match settings panel's buttons; matchSettingsInitialize reads the saved keys.
	public void powerUpStatus(int status){
		PlayerPrefs.SetInt ("powerUpStatus_", status);
	}

	public void weatherStatus(int status){
		PlayerPrefs.SetInt ("weatherStatus_", status);
	}

	public void endlessModeChange(){
		endlessMode = !endlessMode;
	}

	public void oneButtonModeChange(){
		oneButtonMode = !oneButtonMode;
	}

	/// <summary>
	/// Returns the time scale and buttons to their state during play, without the pause menu, so
	/// the main menu does not open frozen.
	/// </summary>
	public void returnMenu_inGameWidgetsOutFunction(){
		ingamePanel.SetActive(true);
		Time.timeScale = _timeScale;
		TweenAlpha.Begin(GameObject.Find("InGamePanel"), 0.35f, 0f);
		backButtonInFunction();
		
		TweenPosition tp = TweenPosition.Begin(GameObject.Find("resumeButton"), 0.4f, new Vector3(0f, 537f, 0f));
		tp.animationCurve = easeCurveOut;
		
		TweenPosition tp_2 = TweenPosition.Begin(GameObject.Find("rematchButton"), 0.4f, new Vector3(0f, 638, 0f));
		tp_2.animationCurve = easeCurveOut;
		
		TweenPosition tp_3 = TweenPosition.Begin(GameObject.Find("menuButton"), 0.4f, new Vector3(0f, 740, 0f));
		tp_3.animationCurve = easeCurveOut;
	}
	/// <summary>
	/// Same teardown as leaving a match, but it does not touch the in-game panel or time scale.
	/// </summary>
	public void returnMenuinGameAfterTournamentEnds(){
		
		GameObject.Find("PluginDeposu").gameObject.GetComponent<adsManager> ().showIntAd ();
		TweenAlpha.Begin (GameObject.Find ("MainMenuButtonsPanel"), 0.55f, 1f);
		oneplayer_onebuttonOut ();
		oneplayer_twobuttonsOut ();
		twoplayers_onebuttonOut ();
		twoplayers_twobuttonsOut ();
		penaltyMode_oneButtonOut ();
		multiplayer_red_onebuttonOut ();
		multiplayer_red_twobuttonsOut ();
		multiplayer_blue_onebuttonOut ();
		multiplayer_blue_twobuttonsOut ();
		cpuvscpuOut ();
		resetAllVariablesForQuit ();
		if(replayMode && GameObject.Find("Everyplay") && Everyplay.IsRecording() && PlayerPrefs.GetInt("isMultiplayer_")==0){
			GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
		}
		
	}
	
	public void returnMenuinGame(){

		// Non-tournament matches return straight to the menu. In a tournament the player is asked
		// to confirm quitting instead.
		if (PlayerPrefs.GetInt ("isThisTournamentMatch") == 0) {

			MainMenuButtonsPanel_.SetActive(true);
			
			StartCoroutine("panelDeaktif", ingamePanel); 
			GameObject.Find ("PluginDeposu").gameObject.GetComponent<adsManager> ().showIntAd ();
			TweenAlpha.Begin (GameObject.Find ("MainMenuButtonsPanel"), 0.55f, 1f);
			returnMenu_inGameWidgetsOutFunction();
			oneplayer_onebuttonOut ();
			oneplayer_twobuttonsOut ();
			twoplayers_onebuttonOut ();
			twoplayers_twobuttonsOut ();
			penaltyMode_oneButtonOut ();
			multiplayer_red_onebuttonOut ();
			multiplayer_red_twobuttonsOut ();
			multiplayer_blue_onebuttonOut ();
			multiplayer_blue_twobuttonsOut ();
			cpuvscpuOut ();
			resetAllVariablesForQuit ();
			if(replayMode && GameObject.Find("Everyplay") && Everyplay.IsRecording() && PlayerPrefs.GetInt("isMultiplayer_")==0){
				GameObject.Find("Everyplay").gameObject.GetComponent<EveryplayRecButtons>().StopRecording();
			}

		} else {
			print ("turnuvada cıkılamaz");
			tournamentSureQuitOpen();
		}

	}
	
	//Sharing
	public void faceShare(){
		
		
		
		
	}

	// Panels that open and close.
	void panelIn(GameObject g){
		g.SetActive (true);
		TweenAlpha.Begin (g, 0.3f, 1f);
	}

	void panelOut(GameObject g){
		StartCoroutine ("panelDeaktif", g);
		TweenAlpha.Begin (g, 0.3f, 0f);
	}

	public void insuffGoldOpen(){
		insufficientGoldOpenFlag = true;
		panelIn (insuffPanel);
	}

	public void insuffGoldClose(){
		insufficientGoldOpenFlag = false;
		panelOut (insuffPanel);
	}

	public void insuffGold_formClose(){
		insufficientGoldFormOpenFlag = false;
		panelOut (insuffGoldinFormPanel);
	}

	public void inGoldPanelOpen(){
		inClickGoldOpenFlag = true;
		panelIn (clickGoldPanel);
	}

	public void inGoldPanelClose(){
		inClickGoldOpenFlag = false;
		panelOut (clickGoldPanel);
	}

	public void amateurNeedOpen(){
		inNeedCompleteAmateur = true;
		panelIn (needAmateurPanel);
	}

	public void amateurNeedClose(){
		inNeedCompleteAmateur = false;
		panelOut (needAmateurPanel);
	}

	public void youCantRestartClose(){
		youcantrestartFlag = false;
		panelOut (youcantrestartPanel);
	}

	public void firstRegisterClose(){
		firstRegistertoMultiplayer = false;
		panelOut (firstRegisterScreenPanel);
	}

	public void tournamentSureQuitOpen(){
		tournamentSureQuitFlag = true;
		panelIn (tournamentSurePanel);
	}

	public void tournamentSureQuitClose(){
		tournamentSureQuitFlag = false;
		panelOut (tournamentSurePanel);
	}

	public void settingsMenuIn(){
		settingsOpenFlag = true;
		panelIn (settingsPanel);
	}

	public void settingsMenuOut(){
		settingsOpenFlag = false;
		panelOut (settingsPanel);
	}

	public void leaderBoardFullMenuIn(){
		leaderBoardFullFlag = true;
		panelIn (leaderBoardFullPanel);
	}

	public void leaderBoardFullMenuOut(){
		leaderBoardFullFlag = false;
		panelOut (leaderBoardFullPanel);
	}

	public void openBigLeaderBoardButtonOut(){
		inBigLeaderBoardFlag = false;
	}

	public void RematchRequestMenuIn(){
		multiRematchRequestFlag = true;
		panelIn (MultiRematchRequestPanel);
	}

	public void RematchRequestMenuOut(){
		multiRematchRequestFlag = false;
		panelOut (MultiRematchRequestPanel);
	}

	public void netProblemMenuIn(){
		netProblemDetectFlag = true;
		panelIn (netProblemDetectedPanel);
	}

	public void netProblemMenuOut(){
		netProblemDetectFlag = false;
		panelOut (netProblemDetectedPanel);
	}

	public void MuliplayerMenuIn(){
		multiplayerOpenFlag = true;
		panelIn (MuliplayerMenuPanel);
	}

	public void MuliplayerMenuOut(){
		multiplayerOpenFlag = false;
		panelOut (MuliplayerMenuPanel);
	}

	public void connectionErrorFirstOut(){
		connectionErrorOpenFlag = false;
		panelOut (networkErrorPanelObj);
	}

	public void firstconnectionErrorFirstIn(){
		firstconnectionErrorOpenFlag = true;
		panelIn (firstnetworkErrorPanelObj);
	}

	public void firstconnectionErrorFirstOut(){
		firstconnectionErrorOpenFlag = false;
		panelOut (firstnetworkErrorPanelObj);
	}

	public void serverErrorOccurredFirstIn(){
		serverErrorOccurred = true;
		panelIn (ServerErrorOccurredObj);
	}

	public void serverErrorOccurredFirstOut(){
		serverErrorOccurred = false;
		panelOut (ServerErrorOccurredObj);
	}

	public void openRoomsButtonIn(){
		joinRoomFlag = true;
		panelIn (joinRoomPanelObj);
	}

	public void openRoomsButtonOut(){
		joinRoomFlag = false;
		panelOut (joinRoomPanelObj);
	}

	/// <summary>
	/// Leaves the rooms for the opponent search, which takes the multiplayer menu's place.
	/// </summary>
	public void openRoomsButtonOutMulti(){
		openRoomsButtonOut ();
		MuliplayerMenuOut ();
	}

	public void openStartMatchButtonIn(){
		inMultiOppSearching = true;
		panelIn (startingMultiplayerMatchObj);
	}

	public void openStartMatchButtonOut(){
		inMultiOppSearching = false;
		panelOut (startingMultiplayerMatchObj);
	}

	public void areyousureexitButtonIn(){
		areyousureexitPanel = true;
		panelIn (areyousureexitPanelObj);
	}

	public void areyousureexitButtonOut(){
		areyousureexitPanel = false;
		panelOut (areyousureexitPanelObj);
	}

	/// <summary>
	/// The confirm of the are-you-sure panel: an online match left counts as a loss.
	/// </summary>
	public void areyousureexitButtonLeave(){
		areyousureexitButtonOut ();
		GameObject.Find ("Online Root").GetComponent<ApiClass_> ().endGameFunction (1);
		returnMenuinGame ();
	}

	public void dailyRewPanelOpen(){
		dailyRewardOpenFlag = true;
		panelIn (dailyRewPanel);
	}

	IEnumerator startInit(){
		u = GameObject.Find ("SoccerBall").GetComponent<powerUps_> ();
		tournamentCheck ();
		for (int i = 0; i < gameObject.GetComponent<Customization> ().goldBarLabels.Length; i++) {
			gameObject.GetComponent<Customization> ().goldBarLabels [i].GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("currentGold_").ToString ();
		}
		StartCoroutine (requestVideoAds ());
		yield return null;
	}

	/// <summary>
	/// The quit prompt counts 3, 2, 1; a second back press meanwhile quits (Update).
	/// </summary>
	IEnumerator quitFunction(){
		quitFlag = true;
		GameObject counter = GameObject.Find ("quittimercounter");
		for (int i = 3; i > 0; i--) {
			counter.GetComponent<UILabel> ().text = i.ToString ();
			yield return new WaitForSeconds (1f);
		}
		quitPanelObj.SetActive (false);
		quitFlag = false;
	}

	// The ball in the red goal is a blue goal; the side that conceded kicks off next.
	public IEnumerator blueGoal_InFunction(){
		blueTeamScore++;
		totalGoalCount++;
		for (int i = 0; i < blueScoreStatusLabel.Length; i++)
			blueScoreStatusLabel [i].GetComponent<UILabel> ().text = blueTeamScore.ToString ();
		sira_Red = true;
		return goalShow (blueTeamScore);
	}

	public IEnumerator redGoal_InFunction(){
		redTeamScore++;
		totalGoalCount++;
		for (int i = 0; i < redScoreStatusLabel.Length; i++)
			redScoreStatusLabel [i].GetComponent<UILabel> ().text = redTeamScore.ToString ();
		sira_Red = false;
		return goalShow (redTeamScore);
	}

	IEnumerator goalShow(int score){
		goalWidgetEnable = true;
		panelIn (GoalPanelObj);
		yield return new WaitForSeconds (1.5f);
		panelOut (GoalPanelObj);
		goalWidgetEnable = false;
		if (score >= goalThreshold) {
			matchEnd ();
		} else {
			startRound ();
		}
	}

	// Out over a line: the other side kicks off.
	public IEnumerator redAut_InFunction(){
		sira_Red = false;
		return autShow ();
	}

	public IEnumerator blueAut_InFunction(){
		sira_Red = true;
		return autShow ();
	}

	IEnumerator autShow(){
		totalBoundCount++;
		panelIn (AutPanelObj);
		yield return new WaitForSeconds (1.5f);
		panelOut (AutPanelObj);
		startRound ();
	}

	/// <summary>
	/// One ball scores or goes out once: closed until the next round starts.
	/// </summary>
	public void goalFlagChangerTrigger(){
		canGoal = false;
		canAutTrig = false;
	}

	public void autFlagChangerTrigger(){
		canGoal = false;
		canAutTrig = false;
	}

	/// <summary>
	/// A round: the ball at the centre, the players at their spots, the computer's kick-off.
	/// </summary>
	public void startRound(){
		_Top.transform.position = new Vector3 (0f, 2f, 0f);
		_Top.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		_Top.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
		playersReset ();
		Player_AI2 ai = GameObject.Find ("PluginDeposu").GetComponent<Player_AI2> ();
		ai.resetVariables ();
		GameObject.Find ("areaEffectorRight").GetComponent<areaEffector> ().rightFirstHit_inNewRound = false;
		GameObject.Find ("areaEffectorLeft").GetComponent<areaEffector> ().leftFirstHit_inNewRound = false;
		if (cpuMode) {
			ai.StartCoroutine ("startDelay", 0f);
		}
		GoalPanelObj.SetActive (false);
		AutPanelObj.SetActive (false);
		endgamePanel.SetActive (false);
		goalWidgetEnable = false;
		canGoal = true;
		canAutTrig = true;
	}

	void matchEnd(){
		gameEndFlag = true;
		macBittimi = true;
		bool redWon = redTeamScore > blueTeamScore;
		if (PlayerPrefs.GetInt ("isMultiplayer_") == 1) {
			panelIn (MultiEndGamePanel);
			endGameMultiWinSprite1.SetActive (redWon);
			endGameMultiWinSprite2.SetActive (!redWon);
			GameObject.Find ("Online Root").GetComponent<ApiClass_> ().endGameFunction (0);
		} else {
			panelIn (endgamePanel);
			endGameWinSprite1.SetActive (redWon);
			endGameWinSprite2.SetActive (!redWon);
		}
		if (PlayerPrefs.GetInt ("isThisTournamentMatch") == 1) {
			tournamentMatchEnd (redWon);
		}
	}

	public void Kale_OutFunction(){
		blueKale.SetActive (false);
		redKale.SetActive (false);
	}

	// Tournaments: the player is red against the computer; a first match, then the final.
	const int firstLossGold = 50, runnerUpGold = 150, championGold = 500;
	int tournamentRewardGold;

	public void countrySelect(int index){
		PlayerPrefs.SetString ("myCountry", countries [index]);
		PlayerPrefs.SetInt ("CountrySelected", 1);
		chooseCountryClose ();
		FixturStarting ();
	}

	public void FixturStarting(){
		inFixtureOpenFlag = true;
		panelIn (fixturPanel);
		bool final = PlayerPrefs.GetInt ("turnuvaReadymatch2Start") == 1;
		if (!final) {
			PlayerPrefs.SetInt ("turnuvaReadymatch1Start", 1);
		}
		fiksturStartbuttonMatch1.SetActive (!final);
		fiksturStartbuttonMatch2.SetActive (final);
	}

	public void FixturClose(){
		inFixtureOpenFlag = false;
		panelOut (fixturPanel);
	}

	public void tournamentMatchStart(){
		PlayerPrefs.SetInt ("isThisTournamentMatch", 1);
		FixturClose ();
		startSecondMatchAfterFirstWininTournament.SetActive (false);
		GameObject.Find ("MainMenuButtonsPanel").GetComponent<MainMenuScript> ().onePlayergo ();
	}

	void tournamentMatchEnd(bool won){
		if (PlayerPrefs.GetInt ("turnuvaReadymatch2Start") == 0) {
			if (won) {
				PlayerPrefs.SetInt ("turnuvaReadymatch2Start", 1);
				panelIn (startSecondMatchAfterFirstWininTournament);
			} else {
				tournamentEnds (getRewardAfterFirstLoseinTournament, getRewardText_afterEndTournamentFirstLoss, firstLossGold);
			}
		} else if (won) {
			champLabel.SetActive (true);
			runnerupLabel.SetActive (false);
			if (PlayerPrefs.GetInt ("whichTournament") == 1) {
				PlayerPrefs.SetInt ("tournament_1completed_1time", 1);
			} else if (PlayerPrefs.GetInt ("whichTournament") == 2) {
				PlayerPrefs.SetInt ("tournament_2completed_1time", 1);
			}
			tournamentEnds (getRewardAfterSecondWininTournament, getRewardText_afterEndTournament, championGold);
		} else {
			champLabel.SetActive (false);
			runnerupLabel.SetActive (true);
			tournamentEnds (getRewardAfterSecondLoseinTournament, getRewardText_afterEndTournamentSecLoss, runnerUpGold);
		}
	}

	void tournamentEnds(GameObject rewardPanel, GameObject rewardText, int gold){
		PlayerPrefs.SetInt ("is_in_tournament", 0);
		PlayerPrefs.SetInt ("CountrySelected", 0);
		tournamentRewardGold = gold;
		canClaimGold = true;
		rewardText.GetComponent<UILabel> ().text = gold.ToString ();
		panelIn (rewardPanel);
	}

	/// <summary>
	/// The reward panel's button: the gold is given once.
	/// </summary>
	public void getTournamentReward(){
		if (!canClaimGold) {
			return;
		}
		canClaimGold = false;
		GameObject.FindWithTag ("effectSource").gameObject.GetComponent<effectController> ().bigwingold ();
		PlayerPrefs.SetInt ("currentGold_", PlayerPrefs.GetInt ("currentGold_") + tournamentRewardGold);
		for (int i = 0; i < gameObject.GetComponent<Customization> ().goldBarLabels.Length; i++) {
			gameObject.GetComponent<Customization> ().goldBarLabels [i].GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("currentGold_").ToString ();
		}
		getRewardAfterFirstLoseinTournament.SetActive (false);
		getRewardAfterSecondWininTournament.SetActive (false);
		getRewardAfterSecondLoseinTournament.SetActive (false);
		returnMenuinGameAfterTournamentEnds ();
		tournamentCheck ();
	}
}
