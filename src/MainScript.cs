/*
 * Drives the soccer game's scene-level state: which play mode is active, which menu panels are
 * open, match statistics, rewarded video ads and tournament cup availability. Start picks the ad
 * game id for the platform, clears the flags, zeroes the session-scoped PlayerPrefs keys, starts
 * the credit and init coroutines, applies the time scale, and opens the daily reward panel on
 * first launch. A rewarded ad runs from video_reklam_izle to HandleShowResult, which closes the
 * gold panels in every case and pays out through SuccessVideo_ClaimGold only when the video
 * finished. resetAllVariablesForStart prepares a fresh match, while resetAllVariablesForQuit also
 * drops the mode, power-up, online and tournament state and returns to the main menu. Both reset
 * methods dereference u, so it must be set before either runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Advertisements;

public partial class MainScript : MonoBehaviour {
	private string gameId;
	private bool enableTestMode;
	int forceChanger=0;
	/// <summary>
	/// Copied into Time.timeScale at the end of Start. Every WaitForSeconds here runs on scaled
	/// time, so at 0.5 the 0.75 s kick cooldown lasts 1.5 real seconds.
	/// </summary>
	public float _timeScale;

	/// <summary>
	/// Cooldown gates: each is true when a kick may be registered and false for 0.75 s after one.
	/// They are set only by kickFlagNumChanger and kickFriendNumChanger.
	/// </summary>
	public bool kickFlagEnable=true;
	public bool kickFriendFlagEnable=true;
	
	/// <summary>
	/// Static, so one value of each is shared by every MainScript instance and can be read without
	/// a reference to the component.
	/// </summary>
	public static float redKaleXPos, saverTopPos, saverRightPosX, saverRightPosY, blueKaleXPos,saverLeftPosX,saverLeftPosY;
	
	/// <summary>
	/// Match statistics and scores. Both reset methods zero them together with the score labels
	/// that show them.
	/// </summary>
	public int blueTeamScore,redTeamScore,goalThreshold,totalGoalCount,totalBoundCount,redTeamNearGoal,blueTeamNearGoal,redTeamTotalKick,blueTeamTotalKick;
	
	bool canClickBack=true;
	string multiLoggedin=string.Empty;
	/// <summary>
	/// Resting X positions of the first back button and the settings button shadow, captured once
	/// in Start.
	/// </summary>
	float currentBackButtonPositionX;
	float currentBackButtonShadowPositionX;
	public bool blueAttacking,redttacking, _1player, _2players, _penaltymode, _cpuvscpumode, replayMode, oneButtonMode, endlessMode;
	public bool tournamentOpenFlag, youcantrestartFlag, tournamentSureQuitFlag,dailyRewardOpenFlag,inSelectCountryOpenFlag,insufficientGoldOpenFlag,insufficientGoldFormOpenFlag,dailyRewardcanClosable,inFixtureOpenFlag,inClickGoldOpenFlag,inNeedCompleteAmateur,firstRegistertoMultiplayer,inNeedCompleteSenior;
	public bool canGoal,canAutTrig,gameEndFlag,redCostimizeEnable,blueCostimizeEnable, matchSettingsEnable, cpuMode, macBittimi, escCanClickable, multiRematchSpamFlag, mpRoomEnterSpamFlag, canClaimGold;
	public bool escapeButtonStatusEnabled = true;
	bool everyPlayButtonOnRight=true;
	bool stoppedFlag;
	bool quitFlag=false;
	bool settingsOpenFlag;
	
	bool goalWidgetEnable;
	bool playersUpdateReset;

	bool  multiplayerOpenFlag,connectionErrorOpenFlag,joinRoomFlag,firstconnectionErrorOpenFlag,areyousureexitPanel,inMultiOppSearching,inBigLeaderBoardFlag,serverErrorOccurred,leaderBoardFullFlag,multiRematchRequestFlag,netProblemDetectFlag;

	public GameObject settingsButton,settingsButtonShadow, blueKale, redKale,_Top, settingsPanel,MuliplayerMenuPanel,leaderBoardFullPanel, MultiRematchRequestPanel, MultiRematchRequestPanelCancelButton,netProblemDetectedPanel,
	countrypickPanel, needAmateurPanel,needSeniorPanel,dailyRewPanel, dailyRewPanelCanvas,clickGoldPanel,insuffPanel,insuffGoldinFormPanel,
	fixturPanel,youcantrestartPanel,firstRegisterScreenPanel,endgamePanel,MultiEndGamePanel,tournamentSurePanel,ingamePanel,mainMenuPanel,backMenuButtonAfterWin,joinRoomPanelObj,
	networkErrorPanelObj,firstnetworkErrorPanelObj,startingMultiplayerMatchObj,	
	startSecondMatchAfterFirstWininTournament,getRewardAfterFirstLoseinTournament,getRewardAfterSecondWininTournament, getRewardAfterSecondLoseinTournament,
	afterrewCount1, afterrewCount2, afterrewCount3, 
	everyplayOpenButtoninSetMenu,
	cup1,cup2,cup3,getRewardButton,getRewardText,getRewardText_afterEndTournament, getRewardText_afterEndTournamentSecLoss, getRewardText_afterEndTournamentFirstLoss,
	fiksturStartbuttonMatch1,fiksturStartbuttonMatch2,
	champLabel,runnerupLabel,fixCupSprite,
	ServerErrorOccurredObj,
	rewAfterAfter1,rewAfterAfter2,rewAfterAfter3,fiksturbackButton,
	GoalPanelObj,
	AutPanelObj,
	endGameWinSprite1, endGameWinSprite2, endGameWinSprite3, 
	endGameMultiWinSprite1, endGameMultiWinSprite2, endGameMultiWinSprite3, 
	tournamentgoldSpriteWin,dailygoldSpriteWin,dailygoldSpriteWin2,dailygoldSpriteWin3,
	quitPanelObj, areyousureexitPanelObj,
	cam1_, cam2_, cam3_, soundSources_,
	everyplayPanel,OnlinePanel,
	MainMenuButtonsPanel_,
	everyplayOpenButtonMainMenu,
	rainObj,snowObj;
	public GameObject takenObj;
    public GameObject hitSmokeObj;

    public GameObject[] arrowIcons;
	public GameObject[] inProgressTournament; //from 0 to 3
	public GameObject[] backButtons;
	public GameObject[] blueScoreStatusLabel, redScoreStatusLabel, dummiesForMPEnd;
	public GameObject[] cflag_rows;
	public GameObject[] controlButtons;
	public AnimationCurve easeCurveIn;
	public AnimationCurve easeCurveOut;
	public List<GameObject> handsArray = new List<GameObject>();
	/// <summary>
	/// Its lastHit is cleared by both reset methods.
	/// </summary>
	powerUps_ u;

	public bool powerUps;
	public string weatherStatus_;
	public bool sira_Red;
	/// <summary>
	/// Initializes Unity Ads only when the platform supports it and it has not been initialized
	/// yet. It then polls every 0.5 s until ads are initialized and the default placement is ready,
	/// so a caller that yields on this coroutine resumes only at that point.
	/// </summary>
	public IEnumerator requestVideoAds()
	{
	if (Advertisement.isSupported && !Advertisement.isInitialized)
	{

	    Advertisement.Initialize(gameId, enableTestMode);
	}

	    while(!Advertisement.isInitialized || !Advertisement.IsReady())
	    {
	        yield return new WaitForSeconds(0.5f);
	    }
	}
	/// <summary>
	/// Shows the "rewardedVideo" placement only if it is ready. Otherwise nothing is shown, no
	/// result callback fires, and the gold panels stay open.
	/// </summary>
	public void video_reklam_izle()
	{
	    if(Advertisement.IsReady("rewardedVideo"))
	    {
	        var options = new ShowOptions { resultCallback = HandleShowResult };
	        Advertisement.Show("rewardedVideo", options);
	    }
	}
	/// <summary>
	/// Pays the video reward gradually: one effect after 0.1 s, then ten rounds of +12 gold with
	/// 0.2 s between them, for 120 gold over about 2.1 s. PlayerPrefs is read and written each
	/// round, so the stored total is current after every step.
	/// </summary>
	IEnumerator SuccessVideo_ClaimGold()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
        for (int c = 0; c < 10; c++)//videodan sonra:
        {
            PlayerPrefs.SetInt("currentGold_", PlayerPrefs.GetInt("currentGold_") + 12);
            yield return new WaitForSeconds(0.2f);
            // Every gold bar label is rewritten in each round. When the loop reaches label index 5
            // the effect plays again, which happens only if there are at least six labels.
            for (int i = 0; i < gameObject.GetComponent<Customization>().goldBarLabels.Length; i++)
            {
                if (i == 5)
                {
                    GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().bigwingold();
                }
                gameObject.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text = PlayerPrefs.GetInt("currentGold_").ToString();

            }
        }
    }

    /// <summary>
    /// Whatever the ad result, the three gold panels are closed so the player is not left on them.
    /// Only Finished starts the gold payout; Skipped and Failed just log.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished://son:
                Debug.Log("Video completed. User rewarded " + 10 + " credits.");
                StartCoroutine(SuccessVideo_ClaimGold());
                insuffGold_formClose();
                insuffGoldClose();
                inGoldPanelClose();
                break;
            case ShowResult.Skipped://son:
                Debug.LogWarning("Video was skipped.");
                insuffGold_formClose();
                insuffGoldClose();
                inGoldPanelClose();
                break;
            case ShowResult.Failed://son:
                Debug.LogError("Video failed to show.");
                insuffGold_formClose();
                insuffGoldClose();
                inGoldPanelClose();
                break;
        }
    }
    /// <summary>
    /// Starts the cooldown only when the flag is still true, so repeated calls within the 0.75 s
    /// window are ignored rather than stacking coroutines.
    /// </summary>
    public void kickFlagFuncChanger()
		{
			if(kickFlagEnable)
				StartCoroutine("kickFlagNumChanger");

		}
		/// <summary>
		/// Started by name through StartCoroutine. The flag is false for the whole wait and is
		/// restored to true afterwards.
		/// </summary>
		public IEnumerator kickFlagNumChanger()
		{
			kickFlagEnable=false;
			yield return new WaitForSeconds(0.75f);
			kickFlagEnable=true;
		}
		//************
		public void kickFriendFlagFuncChanger()
		{
			if(kickFriendFlagEnable)
				StartCoroutine("kickFriendNumChanger");

		}
		public IEnumerator kickFriendNumChanger()
		{
			kickFriendFlagEnable=false;
			yield return new WaitForSeconds(0.75f);
			kickFriendFlagEnable=true;
		}
		/// <summary>
		/// Simple setters for escapeButtonStatusEnabled, which Start also sets to true.
		/// </summary>
		public void escapeButtonStatusEnable()
		{
			escapeButtonStatusEnabled = true;
		}
		public void escapeButtonStatusDisable()
		{
			escapeButtonStatusEnabled = false;
		}
	public List<string>countries = new List<string>(); 
	public List<string>countriesIOC = new List<string>(); 


	/// <summary>
	/// Hides the given object after 0.3 s. resetAllVariablesForQuit uses it to hide each control
	/// button with a short delay instead of at once.
	/// </summary>
	IEnumerator panelDeaktif(GameObject g)
	{
		yield return new WaitForSeconds (0.3f);
		g.SetActive (false);
	}
	IEnumerator panelDeaktif2(GameObject g)
	{
		yield return new WaitForSeconds (4.3f);
	}
	/// <summary>
	/// Slides the "musicByCredit" object to y = -310 over 2 s with the ease-in curve. The second
	/// tween starts 8 s after the first one, so the credit rests on screen for about 6 s before
	/// moving to y = -440 with the ease-out curve.
	/// </summary>
	IEnumerator musicByRoutin(){
		yield return new WaitForSeconds(0.1f);
		TweenPosition mscby = TweenPosition.Begin(GameObject.Find("musicByCredit"), 2.0f, new Vector3(0f, -310f, 0f));
		mscby.animationCurve = easeCurveIn;
		yield return new WaitForSeconds(8f);
		TweenPosition mscby2 = TweenPosition.Begin(GameObject.Find("musicByCredit"), 2.0f, new Vector3(0f, -440f, 0f));
		mscby2.animationCurve = easeCurveOut;
	}

	// Use this for initialization
	void Start () {


	// Chooses the ad game id for the platform. Android and the desktop editors share one id and
	// iPhone has its own. On any other platform gameId stays null.
	if (Application.platform == RuntimePlatform.Android)
	{
	    gameId = "YOUR_UNITY_ADS_GAME_ID";
	}
	if (Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor)
	{
	    gameId = "YOUR_UNITY_ADS_GAME_ID";
	}
	if (Application.platform == RuntimePlatform.IPhonePlayer)
	{
	    gameId = "YOUR_UNITY_ADS_IOS_GAME_ID";
	}
		StartCoroutine("musicByRoutin");

		// Keeps the device screen from dimming or sleeping during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		GameObject.Find("Main Camera").GetComponent<Camera>().OrthographicBounds();
		_1player = false;
		_cpuvscpumode = false;
		_2players = false;
		_penaltymode = false;
		oneButtonMode = false;
		replayMode = false;
		powerUps = false;
		weatherStatus_=string.Empty;		
		redCostimizeEnable=false;
		matchSettingsEnable = false;
		escCanClickable = true;
		multiRematchSpamFlag = true;
		mpRoomEnterSpamFlag = true;
		playersUpdateReset=false;
		blueCostimizeEnable=false;
		firstRegistertoMultiplayer=false;
		gameEndFlag=false;
		cpuMode=false;
		sira_Red=false;
		escapeButtonStatusEnabled = true;

		tournamentSureQuitFlag=false;
		dailyRewardOpenFlag=false;
		dailyRewardcanClosable=true;
		goalWidgetEnable=false;
		stoppedFlag=false;
		youcantrestartFlag=false;
		settingsOpenFlag=false;
		leaderBoardFullFlag=false;
		multiRematchRequestFlag = false;
		netProblemDetectFlag = false;
		canClaimGold = true;
		insufficientGoldOpenFlag=false;
		insufficientGoldFormOpenFlag=false;
		multiplayerOpenFlag=false;
		tournamentOpenFlag=false;
		inFixtureOpenFlag=false;
		inSelectCountryOpenFlag=false;
		connectionErrorOpenFlag=false;
		canClickBack=true;
		// PlayerPrefs persists between runs, so these keys are zeroed at launch to clear values
		// left over from the previous session.
		PlayerPrefs.SetInt("isMultiplayer_",0);
		PlayerPrefs.SetInt("isThisTournamentMatch",0);
		PlayerPrefs.SetInt("turnuvaReadymatch1Start",0);
		PlayerPrefs.SetInt("turnuvaReadymatch2Start",0);
		firstconnectionErrorOpenFlag = false;
		serverErrorOccurred = false;
		joinRoomFlag=false;
		inBigLeaderBoardFlag=false;
		inMultiOppSearching=false;

		macBittimi = false;
		areyousureexitPanel = false;
		quitFlag = false;

        canGoal=true;
        _Top.GetComponent<ballStart>().goalEnable = false;
		everyPlayButtonOnRight=true;
		canAutTrig=true;
		endlessMode=false;
		// Read here, before anything moves these objects, so the stored values are their scene
		// positions.
		currentBackButtonPositionX=backButtons[0].gameObject.transform.localPosition.x;
		currentBackButtonShadowPositionX=settingsButtonShadow.gameObject.transform.localPosition.x;

		StartCoroutine("startInit");
		Time.timeScale=_timeScale;
       // GetInt returns 0 for a key that was never written. The daily reward panel therefore opens
       // only on the very first launch, and the key is then set to 1.
       if(PlayerPrefs.GetInt("firstOpenforDailyRew")==0){//ilk kez açıldığında 
			dailyRewardOpenFlag=true;
       		dailyRewPanelOpen();
			PlayerPrefs.SetInt("firstOpenforDailyRew",1);
       }

       
	}
	/// <summary>
	/// Applies the stored match settings. In powerUpStatus_, 0 turns power-ups on and 1 turns them
	/// off, so an unset key means power-ups on. Any other value leaves powerUps as it was.
	/// </summary>
	public void matchSettingsInitialize(){
		if(PlayerPrefs.GetInt("powerUpStatus_")==0){
			powerUps = true;

		}else if(PlayerPrefs.GetInt("powerUpStatus_")==1){
			powerUps = false;
		}
		// weatherStatus_ selects 0 for none, 1 for rain and 2 for snow. Exactly one of the rain
		// and snow objects is shown, or neither for 0. Any other value changes neither the string
		// nor the objects.
		if(PlayerPrefs.GetInt("weatherStatus_")==0){
			weatherStatus_=string.Empty;
			rainObj.SetActive(false);
			snowObj.SetActive(false);
		}else if(PlayerPrefs.GetInt("weatherStatus_")==1){
			weatherStatus_="rain";
			rainObj.SetActive(true);
			snowObj.SetActive(false);
		}else if(PlayerPrefs.GetInt("weatherStatus_")==2){
			weatherStatus_="snow";
			rainObj.SetActive(false);
			snowObj.SetActive(true);
		}
	}

	IEnumerator topAktifNum(){
		yield return new WaitForSeconds(0.5f);
	}
	IEnumerator topPasifNum(){
		yield return new WaitForSeconds(0.5f);
	}
	public void topAktifles(){
		StartCoroutine(topAktifNum());

	}
	public void topPasifles(){
		StartCoroutine(topPasifNum());
	}

	/// <summary>
	/// Full teardown when leaving a match. It returns to the main menu, clears the mode and
	/// power-up flags, and disables scoring on the ball so nothing counts while in the menu. It
	/// also zeroes the session PlayerPrefs keys, scores and labels, and resets power-ups, control
	/// buttons, attack state and the AI.
	/// </summary>
	public void resetAllVariablesForQuit()
	{

		MainMenuButtonsPanel_.SetActive(true);
		MainMenuButtonsPanel_.GetComponent<MainMenuScript>().arrowActivatorStop();
		_1player=false;
		_cpuvscpumode=false;
		_2players=false;
		_penaltymode=false;
		canGoal=true;
        _Top.GetComponent<ballStart>().goalEnable = false;
        canAutTrig = true;
		goalWidgetEnable=false;
		gameEndFlag=false;
		quitFlag=false;
		redCostimizeEnable=false;
		matchSettingsEnable = false;
		escCanClickable = true;
		multiRematchSpamFlag = true;
		mpRoomEnterSpamFlag = true;
		blueCostimizeEnable=false;
		cpuMode=false;
		powerUps = false;
		weatherStatus_=string.Empty;
		topPasifles();
		stoppedFlag=false;
		canClickBack=true;
		settingsOpenFlag=false;
		leaderBoardFullFlag=false;
		multiRematchRequestFlag = false;
		multiplayerOpenFlag=false;
		connectionErrorOpenFlag=false;
		netProblemDetectFlag = false;
		netProblemDetectedPanel.SetActive(false);
		endgamePanel.SetActive(false);
		MultiEndGamePanel.SetActive(false);
		startSecondMatchAfterFirstWininTournament.SetActive(false);
		PlayerPrefs.SetInt("isMultiplayer_",0);
		PlayerPrefs.SetInt("isThisTournamentMatch",0);
		PlayerPrefs.SetInt("turnuvaReadymatch1Start",0);
		PlayerPrefs.SetInt("turnuvaReadymatch2Start",0);
		firstconnectionErrorOpenFlag = false;
		serverErrorOccurred = false;
		joinRoomFlag=false;
		inBigLeaderBoardFlag=false;
		macBittimi = false;
		areyousureexitPanel = false;
		blueTeamScore=0;
		redTeamScore=0;
		totalGoalCount=0;
		totalBoundCount=0;
		redTeamNearGoal=0;
		blueTeamNearGoal=0;
		redTeamTotalKick=0;
		blueTeamTotalKick=0;
		u.lastHit = string.Empty;
		for(int i=0;i<blueScoreStatusLabel.Length;i++)
				blueScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text="0";
		for(int i=0;i<redScoreStatusLabel.Length;i++)
				redScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text="0";
		GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text=string.Empty;
        GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text=string.Empty;
		// OnlinePanel is activated before each lookup because GameObject.Find only returns active
		// objects. The opponent name, id and score arrays must each have at least 50 entries or
		// indexing fails.
		for(int i=0;i<50;i++){
			OnlinePanel.SetActive(true);
			GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentName[i] = string.Empty;
			GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentId[i] = string.Empty;
            GameObject.Find("Online Root").GetComponent<ApiClass_>().opponentScores[i] = string.Empty;
		}
      Kale_OutFunction();
      GameObject.Find("SoccerBall").GetComponent<powerUps_>().fullReset();
      GameObject.Find("SoccerBall").GetComponent<powerUps_>().stoppowerUpSpawn();

      // Each control button is hidden 0.3 s later by its own panelDeaktif coroutine.
      for(int i=0;i<controlButtons.Length;i++)
      		StartCoroutine ("panelDeaktif",controlButtons[i]);
      // Neither side is attacking while in the menu, unlike resetAllVariablesForStart, which hands
      // the first attack to blue.
      redttacking =false;
			blueAttacking =false;
			GameObject.Find("PluginDeposu").gameObject.GetComponent<Player_AI2>().resetVariables();

	}
	/// <summary>
	/// Prepares a new match without touching the mode flags, power-ups, weather or PlayerPrefs
	/// keys, so the mode chosen before this call survives. Unlike the quit reset, it enables
	/// scoring on the ball and sets blue as the attacking side.
	/// </summary>
	public void resetAllVariablesForStart()
	{

		canGoal=true;
        _Top.GetComponent<ballStart>().goalEnable = true;
        canAutTrig = true;
		stoppedFlag=false;
		settingsOpenFlag=false;
		leaderBoardFullFlag=false;
		multiRematchRequestFlag = false;
		multiplayerOpenFlag=false;
		connectionErrorOpenFlag=false;
		firstconnectionErrorOpenFlag = false;
		serverErrorOccurred = false;
		joinRoomFlag=false;
		inBigLeaderBoardFlag=false;
		inMultiOppSearching=false;
		areyousureexitPanel = false;
		gameEndFlag=false;
		quitFlag=false;
		macBittimi = false;
		redCostimizeEnable=false;
		matchSettingsEnable = false;
		escCanClickable = true;
		multiRematchSpamFlag = true;
		mpRoomEnterSpamFlag = true;
		blueCostimizeEnable=false;
		goalWidgetEnable=false;
		canClickBack=true;
		u.lastHit = string.Empty;
		blueTeamScore=0;
		redTeamScore=0;
		totalGoalCount=0;
		totalBoundCount=0;
		redTeamNearGoal=0;
		blueTeamNearGoal=0;
		redTeamTotalKick=0;
		blueTeamTotalKick=0;
		for(int i=0;i<blueScoreStatusLabel.Length;i++)
				blueScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text="0";
		for(int i=0;i<redScoreStatusLabel.Length;i++)
				redScoreStatusLabel[i].gameObject.GetComponent<UILabel>().text="0";
		// Fades both player info labels to full alpha in 0.05 s. The existing comment notes this
		// makes them visible after every reset.
		TweenAlpha.Begin (GameObject.Find("playerinfo_Blue"), 0.05f, 1.0f);//her resetlendiğinde info'ların aktif olmasını garanti ediyor
		TweenAlpha.Begin (GameObject.Find("playerinfo_Red"), 0.05f, 1.0f);
		StartCoroutine ("panelDeaktif2",MainMenuButtonsPanel_);

		redttacking=false;
		blueAttacking=true;
			
	}
	/// <summary>
	/// Maps the stored tournament state onto the menu. When is_in_tournament is non-zero,
	/// whichTournament 1, 2 or 3 shows marker [n-1] plus marker [3], leaves only cup n clickable,
	/// and dims the other cups to alpha 0.3. A whichTournament outside 1 to 3 changes nothing.
	/// </summary>
	void tournamentCheck(){
		if(PlayerPrefs.GetInt("is_in_tournament")!=0){
	       	if(PlayerPrefs.GetInt("whichTournament")==1){
	       		inProgressTournament[0].SetActive(true);
	       		inProgressTournament[1].SetActive(false);
	       		inProgressTournament[2].SetActive(false);
				inProgressTournament[3].SetActive(true);
	       		GameObject.Find ("MainObj").GetComponent<MainScript> ().cup1.GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup1.GetComponent<UISprite> ().color = new Vector4 (0.80784315f, 0.80784315f, 0.80784315f, 1f);
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup2.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup2.GetComponent<UISprite> ().color = new Vector4 (0.8980392f, 0.17254902f, 0.17254902f, 0.3f);
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup3.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup3.GetComponent<UISprite> ().color = new Vector4 (1f, 0.80784315f, 0f, 0.3f);
	       	}
	       	else if(PlayerPrefs.GetInt("whichTournament")==2){
	       		inProgressTournament[0].SetActive(false);
	       		inProgressTournament[1].SetActive(true);
	       		inProgressTournament[2].SetActive(false);
				inProgressTournament[3].SetActive(true);
	       		GameObject.Find ("MainObj").GetComponent<MainScript> ().cup1.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup1.GetComponent<UISprite> ().color = new Vector4 (0.80784315f, 0.80784315f, 0.80784315f, 0.3f);
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup2.GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup2.GetComponent<UISprite> ().color = new Vector4 (0.8980392f, 0.17254902f, 0.17254902f, 1f);
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup3.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup3.GetComponent<UISprite> ().color = new Vector4 (1f, 0.80784315f, 0f, 0.3f);
	       	}
	       	else if(PlayerPrefs.GetInt("whichTournament")==3){
	       		inProgressTournament[0].SetActive(false);
	       		inProgressTournament[1].SetActive(false);
				inProgressTournament[2].SetActive(true);
	       		inProgressTournament[3].SetActive(true);
	       		GameObject.Find ("MainObj").GetComponent<MainScript> ().cup1.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup1.GetComponent<UISprite> ().color = new Vector4 (0.80784315f, 0.80784315f, 0.80784315f, 0.3f);
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup2.GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup2.GetComponent<UISprite> ().color = new Vector4 (0.8980392f, 0.17254902f, 0.17254902f, 0.3f);
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup3.GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup3.GetComponent<UISprite> ().color = new Vector4 (1f, 0.80784315f, 0f, 1f);
	       	}
		}
		else if(PlayerPrefs.GetInt("is_in_tournament")==0){
	       		inProgressTournament[0].SetActive(false);
	       		inProgressTournament[1].SetActive(false);
	       		inProgressTournament[2].SetActive(false);
	       		inProgressTournament[3].SetActive(false);
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup1.GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup1.GetComponent<UISprite> ().color = new Vector4 (0.80784315f, 0.80784315f, 0.80784315f, 1f);
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup2.GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup2.GetComponent<UISprite> ().color = new Vector4 (0.8980392f, 0.17254902f, 0.17254902f, 1f);
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup3.GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("MainObj").GetComponent<MainScript> ().cup3.GetComponent<UISprite> ().color = new Vector4 (1f, 0.80784315f, 0f, 1f);
		}
	}
}
