/*
 * Runs the online side of the game: it keeps PlayerPrefs "netStatus_" in step with device
 * reachability, sends GET requests to a web API and hands each parsed JSON reply to a callback
 * coroutine chosen by name. Connecting starts in startFake, whose openGame reply goes to
 * firstRegistration; that leads through connectedLabelChanger and connectServerCheck to either the
 * nickname register screen or a timed login screen. Entering a room runs mpRoom_N, then
 * getOpponentUsers, multiMatchStarting and startGameApi, and endGameFunction reports the result to
 * endGameApi. The steps share state through PlayerPrefs keys (phone_id, currentHash, myUserID,
 * currentSide, isMultiplayer_, lastJoinedRoomId) and through the opponent lists and
 * selectedOpponentHomeArrayId. Every callback name passed to getRequest must exactly match a
 * coroutine on this component that takes one JsonData argument.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;

/// <summary>
/// Because Awake calls DontDestroyOnLoad, one instance, its fields and its running coroutines stay
/// alive across scene loads; most scene objects are looked up by name with GameObject.Find each
/// time they are needed, so those names must exist in whatever scene is loaded.
/// </summary>
public class ApiClass_ : MonoBehaviour {

	/// <summary>
	/// Number of opponent slots filled by getOpponentUsers; it is taken from the joined room's
	/// online count and then capped at the number of users the server returned.
	/// </summary>
	public int oppCount;
	string phone_id;
	string hash;
	/// <summary>
	/// Index into the opponent lists, picked at random in getOpponentUsers from 0 to oppCount - 1;
	/// multiMatchStarting, startGameApi and endGameFunction all read the same index, so it must not
	/// change between match start and match end.
	/// </summary>
	public int selectedOpponentHomeArrayId;
	/// <summary>
	/// getOpponentUsers writes into these three lists by index, and a List indexer never grows the
	/// list, so each list must already hold at least oppCount entries, for example from values set
	/// on the component.
	/// </summary>
	public List<string> opponentName=new List<string>();
    public List<string> opponentId = new List<string>();
    public List<string> opponentScores = new List<string>();
	/// <summary>
	/// Update switches between these two each frame: red while the nickname is unusable, green once
	/// it is.
	/// </summary>
	public GameObject okButtonRed;
	public GameObject okButtonGreen;
	public GameObject connectServerLabel;
	public GameObject connecttedServerLabel;
	public GameObject nicknameField;
	public GameObject validBar;
	public GameObject validLabel;
	public GameObject whichSeason;
	public GameObject howManyDaysLeft;
	public GameObject myNick;
	public GameObject myWinCount;
	public GameObject myLossCount;
	public GameObject myinfoPoint;
	public GameObject myinfoRanking;
    public GameObject LPage;
    /// <summary>
    /// FullleaderBoard indexes these five arrays from 0 to 9, so each needs at least ten elements,
    /// one for each row of a board page.
    /// </summary>
    public GameObject[] Lobjs;
    public GameObject[] LNobjs;
    public GameObject[] LSobjs;
    public GameObject[] LWobjs;
    public GameObject[] LLobjs;

	public GameObject OnlineRootPanel;
	public GameObject ConnectingToserverPanel;
	public GameObject RegisterScreenPanel;
	public GameObject LoggingScreenPanel;
	public GameObject joinRoomPanel_;
    public Customization c;
    public GameObject endDummyBlue1;
    public GameObject endDummyBlue2;
    public GameObject endDummyRed1;
    public GameObject endDummyRed2;
    public GameObject ONLINECOUNT_1;
    public GameObject ONLINECOUNT_2;
    public GameObject ONLINECOUNT_3;
    /// <summary>
    /// Last online counts parsed by the getHourlyOnlineCountNum_N callbacks; until those replies
    /// arrive they stay 0, and getOpponentUsers then sets oppCount to 0 for that room.
    /// </summary>
    public int ONLINECOUNT_1int;
    public int ONLINECOUNT_2int;
    public int ONLINECOUNT_3int;
	/// <summary>
	/// spamFlag blocks repeat taps for 0.75 s through spamFlagChange, while permissionFlag is set
	/// back to true only when a registration reply fails, so after a success tryRegisterUsername
	/// sends nothing more.
	/// </summary>
	private bool spamFlag=true;
	private bool permissionFlag=true;
    /// <summary>
    /// Highest board page from the server's page_count; only leaderBoard and leaderBoard_2 set it,
    /// and LeaderBoardFullStartNext stops there.
    /// </summary>
    int lastPage;

    /// <summary>
    /// Rank and score from the last getMyInfo or getMyInfo_2 reply; the rank picks the first page
    /// that LeaderBoardFullStart opens.
    /// </summary>
    public int myCurrentlyRank;
    public int myCurrentlyScore;
    /// <summary>
    /// Page that the full leaderboard is showing; the Next and Prev buttons move it by one and
    /// rebuild the request from it.
    /// </summary>
    int currentPage;
    protected float turnMenuTime;
    protected float comeBackInGameTime;
    public GameObject time1;
    public GameObject time2;
    bool isPaused;
    public GameObject netProblemDetectedLabel;
    public GameObject netProblemDetectedCounter;
    public GameObject netProblemResultLabel;
    public GameObject netProblemDetectedBackButton;
    public bool isOnline;
    /// <summary>
    /// Set by startFake on the very first open and read by connectServerCheck to force the register
    /// screen.
    /// </summary>
    bool doesRegisterRequired;

    public GameObject[] nick_;
    public GameObject[] puan_;

    public GameObject RematchRequestLabel;
    public GameObject RematchRequestCounter;
    public GameObject RematchResultLabel;
    public GameObject RematchRequestBackButton;
    public GameObject RematchRequestButton;
    /// <summary>
    /// Match-search dummies; getOpponentUsers turns them on and startGameApi turns them off once
    /// the match begins.
    /// </summary>
    public GameObject[] dummiesForMP;
	/// <summary>
	/// The reachability poll runs for the whole life of this object and is never stopped.
	/// </summary>
	void Start () {
		StartCoroutine("netStatusCheck");
	}

    // Every online step reads netStatus_: it follows the device's network, in real time, so that
    // the network countdown of a paused match sees the network come back.
    IEnumerator netStatusCheck()
    {
        while (true)
        {
            // Only NotReachable maps to NetNotReachable; any other reachability value counts as
            // NetVerified, and every online check here compares against that exact string.
            PlayerPrefs.SetString("netStatus_", Application.internetReachability == NetworkReachability.NotReachable ? "NetNotReachable" : "NetVerified");
            yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(0.5f));
        }
    }

    /// <summary>
    /// networkControl is started and stopped by its string name, because StopCoroutine(string) only
    /// stops coroutines that were started with the string overload.
    /// </summary>
    public void startnetworkControl()
    {
        StartCoroutine("networkControl");
    }
    public void stopnetworkControl()
    {
        StopCoroutine("networkControl");
    }
    /// <summary>
    /// Checks the network every 0.05 s by waiting and then starting a new copy of itself, so the
    /// chain lasts until stopnetworkControl stops it or the network drops.
    /// </summary>
    public IEnumerator networkControl()
    {
        yield return new WaitForSeconds(0.05f);
        // While the status holds, the next check is queued under the same name so that
        // stopnetworkControl can still end the chain.
        if (PlayerPrefs.GetString("netStatus_") == "NetVerified")
        {
            StartCoroutine("networkControl");
        }
        else
        {
            // The current timeScale is passed on before the countdown sets it to 0, so that the
            // game can go back to its old speed if the network returns.
            netproblemDetected(Time.timeScale, true);
        }
    }

    /// <summary>
    /// Does anything only during a multiplayer match and when isMine is true; with isMine false
    /// this method leaves everything as it was.
    /// </summary>
    public void netproblemDetected(float lastTimeScale, bool isMine)
    {
        
        if (PlayerPrefs.GetInt("isMultiplayer_") == 1 && isMine)
        {
            StartCoroutine("netProblemDetectedNumMine", lastTimeScale);
        }
    
    }

    /// <summary>
    /// Pauses the game and counts down from 10 in real seconds, checking netStatus_ after each
    /// second; if the network comes back it resumes play and restarts networkControl, otherwise it
    /// ends on a disconnect message with a back button.
    /// </summary>
    IEnumerator netProblemDetectedNumMine(float lastTimeScale)
    {
        if (PlayerPrefs.GetInt("isMultiplayer_") == 1)
        {
            GameObject.Find("MainObj").GetComponent<MainScript>().netProblemMenuIn();
            // With timeScale at 0, scaled waits would never finish, which is why every wait in
            // this countdown uses real seconds.
            Time.timeScale = 0;
            int sec = 10;
            int fulltimer = 10;
            netProblemDetectedLabel.SetActive(true);
            netProblemDetectedCounter.SetActive(true);
            netProblemDetectedBackButton.SetActive(false);
            netProblemResultLabel.SetActive(false);
            netProblemDetectedLabel.GetComponent<UILabel>().text = "Network problem detected. Trying reconnecting to server.";
            netProblemDetectedCounter.GetComponent<UILabel>().text = fulltimer.ToString() + ".";

            // Runs 11 times, for i from 0 to 10: the counter shows 10, then 9 down to 0 after ten
            // seconds, and stays at 0 for the eleventh because of the clamp below.
            for (int i = 0; i < sec + 1; i++)
            {
                yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(1.0f));
                if (fulltimer > 0)
                {
                    fulltimer--;
                }

                netProblemDetectedCounter.GetComponent<UILabel>().text = fulltimer.ToString() + ".";

                // Recovery is checked only after each one-second wait, so a network that returns
                // at once is still noticed only after one second.
                if (PlayerPrefs.GetString("netStatus_") == "NetVerified")
                {
                    GameObject.Find("MainObj").GetComponent<MainScript>().netProblemMenuOut();
                    // The short real-time wait lets the menu-out start before play resumes at the
                    // old speed.
                    yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(0.2f));
                    Time.timeScale = lastTimeScale;
                    // The monitor is started again because networkControl ended its own chain when
                    // it called netproblemDetected.
                    StartCoroutine("networkControl");
                    yield break;
                }
            }

            // Reached only if the network never came back within the 11 checks; the game stays
            // paused with timeScale 0.
            netProblemDetectedLabel.SetActive(false);
            netProblemDetectedCounter.SetActive(false);
            netProblemResultLabel.SetActive(true);
            netProblemResultLabel.GetComponent<UILabel>().text = "You have been disconnected from server.";
            netProblemDetectedBackButton.SetActive(true);
        }
    }
    /// <summary>
    /// Same countdown as netProblemDetectedNumMine, except that on recovery it does not restart
    /// networkControl.
    /// </summary>
    IEnumerator netProblemDetectedNumOpp(float lastTimeScale)
    {
        if (PlayerPrefs.GetInt("isMultiplayer_") == 1)
        {
            GameObject.Find("MainObj").GetComponent<MainScript>().netProblemMenuIn();
            Time.timeScale = 0;
            int sec = 10;
            int fulltimer = 10;
            netProblemDetectedLabel.SetActive(true);
            netProblemDetectedCounter.SetActive(true);
            netProblemDetectedBackButton.SetActive(false);
            netProblemResultLabel.SetActive(false);
            netProblemDetectedLabel.GetComponent<UILabel>().text = "Network problem detected. Trying reconnecting to server.";
            netProblemDetectedCounter.GetComponent<UILabel>().text = fulltimer.ToString() + ".";

            for (int i = 0; i < sec + 1; i++)
            {
                yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(1.0f));
                if (fulltimer > 0)
                {
                    fulltimer--;
                }

                netProblemDetectedCounter.GetComponent<UILabel>().text = fulltimer.ToString() + ".";

                if (PlayerPrefs.GetString("netStatus_") == "NetVerified")
                {
                    GameObject.Find("MainObj").GetComponent<MainScript>().netProblemMenuOut();
                    yield return StartCoroutine(CoroutineUtil.WaitForRealSeconds(0.2f));
                    Time.timeScale = lastTimeScale;
                    yield break;
                }
            }

            netProblemDetectedLabel.SetActive(false);
            netProblemDetectedCounter.SetActive(false);
            netProblemResultLabel.SetActive(true);
            netProblemResultLabel.GetComponent<UILabel>().text = "You have been disconnected from server.";
            netProblemDetectedBackButton.SetActive(true);
        }
    }
    #region callFunctionLikeGetRequest
    /// <summary>
    /// Callback that only logs the reply's tarih value when status is 1.
    /// </summary>
    IEnumerator getTime(JsonData data)
    {
        if ((int)data["status"] == 1)
        {
            print("gettime geldi");
            print(data["tarih"].ToString());
        }
        yield return new WaitForEndOfFrame();
    }
    /// <summary>
    /// Sends one GET and waits until it finishes or 30 unscaled seconds have passed; on timeout, an
    /// error, an empty page or broken JSON it starts a fresh attempt with sayac + 1, so there are
    /// at most three tries (sayac 0, 1 and 2). A good reply is parsed and passed as the one
    /// argument to the coroutine named my_func.
    /// </summary>
    IEnumerator getRequest(string url, float timer, bool failed, string my_func, int sayac)
    {
        WWW www = new WWW(url);
        while (!www.isDone)
        {
            // Callers pass timer 0 and failed false; each retry also restarts from 0, so every
            // attempt gets its own 30 s.
            if (timer > 30)
            {
                failed = true;
                break;
            }
            // Unscaled time keeps the timeout running while the game is paused at timeScale 0.
            timer += Time.unscaledDeltaTime;
            yield return null;
        }

        if (failed)
        {
            // Example: the first try times out with sayac 0 and starts sayac 1; that one also
            // fails and starts sayac 2; a third failure only logs and gives up.
            if (sayac < 2)
            {
                print("Timeout. - " + my_func);
                StartCoroutine(getRequest(url, 0, false, my_func, sayac + 1));
            }
            else
            {
                print("Timeout 3 times - " + my_func);
            }

            // Each failed attempt disposes its own WWW before it ends; a retry always builds a new
            // one.
            www.Dispose();
            yield break;
        }
        else if (www.error != null)
        {
            if (sayac < 2)
            {
                print("Yüklendi ama hata var  - " + my_func + " = " + www.error);
                StartCoroutine(getRequest(url, 0, false, my_func, sayac + 1));
            }
            else
            {
                print("Yüklendi ama hata var 3 times - " + my_func);
            }

            www.Dispose();
            yield break;
        }
        else if (www.text == string.Empty)
        {
            if (sayac < 2)
            {
                print("Sayfa yüklendi. Hata Yok ama Boş sayfa. - " + my_func);
                StartCoroutine(getRequest(url, 0, false, my_func, sayac + 1));
            }
            else
            {
                print("Sayfa yüklendi. Hata Yok ama Boş sayfa. 3 times - " + my_func);
            }

            www.Dispose();
            yield break;
        }

        print("Sayfa yüklendi. - " + my_func);
        try
        {
            JsonData data = JsonMapper.ToObject(www.text);
            // StartCoroutine runs the callback up to its first yield inside this try, so a
            // JsonException raised there is handled like a broken reply; only JsonException is
            // caught, so other errors from the callback are not retried.
            StartCoroutine(my_func, data);
            www.Dispose();
        }
        catch (JsonException)
        {
            if (sayac < 2)
            {
                print("JSON Bozuk - " + my_func);
                StartCoroutine(getRequest(url, 0, false, my_func, sayac + 1));
            }
            else
            {
                print("Sayfa yüklendi. Hata Yok ama Boş sayfa. 3 times - " + my_func);
                // After the third broken reply the server error screen is shown; for the other
                // failure kinds the third attempt only logs.
                GameObject.Find("MainObj").GetComponent<MainScript>().serverErrorOccurredFirstIn();
            }

            www.Dispose();
        }

        yield return new WaitForEndOfFrame();
    }
    #endregion
	void Awake()
	{
        // Customization must sit on MainObj before this Awake runs, because the kit textures used
        // in matches are read through c.
        c = GameObject.Find("MainObj").GetComponent<Customization>();
        DontDestroyOnLoad(this.gameObject);
	}
	
	/// <summary>
	/// Turns a panel off 0.3 s later, for example after a fade-out has had time to finish.
	/// </summary>
	IEnumerator panelDeaktif(GameObject g)
	{
		yield return new WaitForSeconds(0.3f);
		g.SetActive(false);
	}
	IEnumerator spamFlagChange()
	{
		yield return new WaitForSeconds(0.75f);
		spamFlag=true;
	}
	#region OnlineConnection
    /// <summary>
    /// Animates the trailing dots every 0.65 s, then starts itself again by name, so it loops until
    /// StopCoroutine("connectLabelChanger") ends it.
    /// </summary>
    IEnumerator connectLabelChanger()
    {
		connectServerLabel.GetComponent<UILabel>().text="CONNECTING TO SERVER.  ";
		yield return new WaitForSeconds(0.65f);
		connectServerLabel.GetComponent<UILabel>().text="CONNECTING TO SERVER.. ";
		yield return new WaitForSeconds(0.65f);
		connectServerLabel.GetComponent<UILabel>().text="CONNECTING TO SERVER...";
		yield return new WaitForSeconds(0.65f);
		connectServerLabel.GetComponent<UILabel>().text="CONNECTING TO SERVER   ";
		yield return new WaitForSeconds(0.65f);
        StartCoroutine("connectLabelChanger");
    }
	/// <summary>
	/// Runs after the server accepts openGame: about 1.5 s later it stops the dot loop, cross-fades
	/// to the connected label, fades out the connecting screen, and then chooses between register
	/// and login in connectServerCheck.
	/// </summary>
	IEnumerator connectedLabelChanger()
	{
		yield return new WaitForSeconds(1.5f);
		StopCoroutine("connectLabelChanger");
		TweenAlpha.Begin(connectServerLabel,0.15f,0);
		yield return new WaitForSeconds(0.1f);
		TweenAlpha.Begin(connecttedServerLabel,0.15f,1);
		yield return new WaitForSeconds(1.2f);
		ConnectingToserverPanel.SetActive(true);
		TweenAlpha.Begin(GameObject.Find("ConnectingToserver"),0.3f,0);
		yield return new WaitForSeconds(0.05f);
		StartCoroutine("connectServerCheck");

	}

	/// <summary>
	/// Shows the register screen if this is the first open or no user id is stored yet; otherwise
	/// it shows the login screen and its timed animation.
	/// </summary>
	IEnumerator connectServerCheck()
	{
		yield return new WaitForSeconds(0.2f);
        if (doesRegisterRequired)
        {
            //EVET REGISTER OLMALIDIR
            ConnectingToserverPanel.SetActive(true);
			GameObject.Find("MainObj").GetComponent<MainScript>().firstRegisterScreenPanel.SetActive(true);
            GameObject.Find("MainObj").GetComponent<MainScript>().firstRegistertoMultiplayer=true;
            TweenAlpha.Begin(GameObject.Find("RegisterScreen"), 0.3f, 1);
			validLabel.GetComponent<UILabel>().text="CHECKING.";
            TweenColor.Begin(GameObject.Find("statusregLabel_"), 0.1f, new Vector4(1, 1, 1, 1));
            GameObject.Find("statusregLabel_").gameObject.GetComponent<UILabel>().text = "PLease Enter a Username For Register.";
            nicknameField.GetComponent<UILabel>().text = "Enter a Nickname";
        }
		else if (PlayerPrefs.GetString("myUserID") == string.Empty)
        {
			//EVET REGISTER OLMALIDIR
			ConnectingToserverPanel.SetActive(true);
			GameObject.Find("MainObj").GetComponent<MainScript>().firstRegisterScreenPanel.SetActive(true);
			GameObject.Find("MainObj").GetComponent<MainScript>().firstRegistertoMultiplayer=true;
			TweenAlpha.Begin(GameObject.Find("RegisterScreen"),0.3f,1);
			validLabel.GetComponent<UILabel>().text="CHECKING.";
			TweenColor.Begin(GameObject.Find("statusregLabel_"), 0.1f, new Vector4(1, 1, 1, 1));
			GameObject.Find("statusregLabel_").gameObject.GetComponent<UILabel>().text="PLease Enter a Username For Register.";
			nicknameField.GetComponent<UILabel>().text = "Enter a Nickname";
        }
        else
        {
			//HAYIR REGISTER OLMAYACAK
			LoggingScreenPanel.SetActive(true);
			TweenAlpha.Begin(GameObject.Find("LoggingScreen"),0.15f,1);
			// The dot loop and the timer that stops it start together; loginScreenChangeDone stops
			// the loop after 3.2 s.
			StartCoroutine("loginScreenChange");
			StartCoroutine("loginScreenChangeDone");
        }

	}

	IEnumerator loginScreenChange()
	{
		GameObject g=GameObject.Find("ldslds");
		g.GetComponent<UILabel>().text="LOGGING IN.  ";
		yield return new WaitForSeconds(0.65f);
		g.GetComponent<UILabel>().text="LOGGING IN.. ";
		yield return new WaitForSeconds(0.65f);
		g.GetComponent<UILabel>().text="LOGGING IN...";
		yield return new WaitForSeconds(0.65f);
		g.GetComponent<UILabel>().text="LOGGING IN   ";
		yield return new WaitForSeconds(0.65f);
		StartCoroutine("loginScreenChange");
	}

	/// <summary>
	/// Shows success after a fixed 3.2 s and then moves to the multiplayer menu; it does not wait
	/// for any reply, since the board and profile requests were already sent by firstRegistration.
	/// </summary>
	IEnumerator loginScreenChangeDone()
	{
		GameObject g = GameObject.Find("ldslds");
		yield return new WaitForSeconds(3.2f);
		StopCoroutine("loginScreenChange");
		g.GetComponent<UILabel>().text=" SUCCEDD!   ";
		yield return new WaitForSeconds(0.65f);
		g.GetComponent<UILabel>().text=" SUCCEDD!   ";
		yield return new WaitForSeconds(0.65f);
		LoggingScreenPanel.SetActive(true);
		TweenAlpha.Begin(GameObject.Find("LoggingScreen"),0.15f,0);
		print("login done");

		// If the network dropped during the animation, the login screen fades out but the
		// multiplayer menu is not opened.
		if(PlayerPrefs.GetString("netStatus_") == "NetVerified")
		{
			GameObject.Find("MainObj").GetComponent<MainScript>().MuliplayerMenuIn();
            GameObject.Find("MainObj").GetComponent<MainScript>().escCanClickable = true;
		}

	}
	#endregion
	#region Register_Siyah
    void regButtonEnabled()
    {
        okButtonRed.SetActive(false);
        okButtonGreen.SetActive(true);
    }
    void regButtonDisabled()
    {
        okButtonGreen.SetActive(false);
        okButtonRed.SetActive(true);
    }
	/// <summary>
	/// Both flags must be true; spamFlag comes back after 0.75 s, but permissionFlag comes back
	/// only when a registration reply fails, so one request can be pending at a time.
	/// </summary>
	public void tryRegisterUsername()
	{
		if(spamFlag&&permissionFlag)
		{
			spamFlag=false;
			permissionFlag=false;
			StartCoroutine("spamFlagChange");
			StartCoroutine("validUserNameTest");
		}
        
	}
	/// <summary>
	/// One second after a successful registration the register screen fades and, if the network is
	/// still there, the multiplayer menu opens.
	/// </summary>
	IEnumerator successRegisterEnd()
	{
		yield return new WaitForSeconds(1);
		RegisterScreenPanel.SetActive(true);
		TweenAlpha.Begin(GameObject.Find("RegisterScreen"),0.15f,0);
		if(PlayerPrefs.GetString("netStatus_") == "NetVerified")
		{
			GameObject.Find("MainObj").GetComponent<MainScript>().MuliplayerMenuIn();
		}
	}

	/// <summary>
	/// Same self-restarting dot loop as connectLabelChanger, but for the register screen's check
	/// label.
	/// </summary>
	IEnumerator checkingnum()
	{
		validLabel.GetComponent<UILabel>().text="CHECKING.  ";
		yield return new WaitForSeconds(0.65f);
		validLabel.GetComponent<UILabel>().text="CHECKING.. ";
		yield return new WaitForSeconds(0.65f);
		validLabel.GetComponent<UILabel>().text="CHECKING...";
		yield return new WaitForSeconds(0.65f);
		validLabel.GetComponent<UILabel>().text="CHECKING   ";
		yield return new WaitForSeconds(0.65f);
		StartCoroutine("checkingnum");
		
	}

	/// <summary>
	/// Shows the checking bar, waits a random 2 to 5 s, then sends the nickname with the stored
	/// hash; userNickNameRegistration handles the reply.
	/// </summary>
	IEnumerator validUserNameTest()
	{
		TweenAlpha.Begin(validBar,0.15f,1);
		// Stopping before starting leaves a single checkingnum loop even if an earlier one is
		// still running.
		StopCoroutine("checkingnum");
		StartCoroutine("checkingnum");
		yield return new WaitForSeconds(UnityEngine.Random.Range(2.0f,5.0f));
		// EscapeURL keeps spaces or '&' in the nickname from breaking the query string.
		string url="http://game-api.example/games/futboloyunu/import.php?saveName&username="+WWW.EscapeURL(nicknameField.GetComponent<UILabel>().text)+"&hash="+PlayerPrefs.GetString("currentHash");
		StartCoroutine(getRequest(url,0,false,"userNickNameRegistration",0));
		// Only the part before &hash= is printed, so the stored hash does not reach the log.
		print(urlWithoutHash(url));
		yield return new WaitForSeconds(0.15f);
		TweenAlpha.Begin(validBar,0.15f,0);
	}
	#endregion
    #region Login_Siyah
	/// <summary>
	/// Starts the online flow if the network is there: on the first open (firstTimeOpen 0) it
	/// creates and stores a phone_id and a hash before sending openGame; on later opens
	/// (firstTimeOpen 1) it sends openGame with the stored values. The reply goes to
	/// firstRegistration.
	/// </summary>
	public void startFake()
    {
        if (PlayerPrefs.GetString("netStatus_") == "NetVerified")
        {
            GameObject.Find("MainObj").GetComponent<MainScript>().escCanClickable = false;
            OnlineRootPanel.SetActive(true);
            ConnectingToserverPanel.SetActive(true);
            TweenAlpha.Begin(GameObject.Find("ConnectingToserver").gameObject, 0.1f, 1);
            StartCoroutine("connectLabelChanger");

            if (PlayerPrefs.GetInt("firstTimeOpen") == 0)
            {
                doesRegisterRequired = true;
                //sifre yarat login olmak için
                byte[] randomBytes = new byte[4];
                RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
                rng.GetBytes(randomBytes);
                // The random 32-bit value modulo 899999 gives 0 to 899998, so phone_id lies
                // between 100000 and 999998; for example 0 gives 100000 and 899998 gives 999998,
                // always six digits.
                int phone_idTemp = 100000 + (int)(BitConverter.ToUInt32(randomBytes, 0) % 899999);
                byte[] secretBytes = new byte[16];
                rng.GetBytes(secretBytes);
                // The hash input is the id digits followed by the secret bytes as BitConverter hex
                // pairs with dashes between them.
                string ComputeRandomhash = ComputeHash(phone_idTemp.ToString() + BitConverter.ToString(secretBytes));
                // Reverses the digit order, so 123456 becomes 654321; s starts as null, and string
                // concatenation treats null as empty.
                char[] charArray = phone_idTemp.ToString().ToCharArray();
                Array.Reverse(charArray);
                string s = null;
                for (int i = 0; i < charArray.Length; i++)
                {
                    s += charArray[i];
                }
                string ComputeReversedhash = ComputeHash(s + BitConverter.ToString(secretBytes));
                // Each ComputeHash result is 32 hex characters, so the total is 64; Substring(16,
                // 32) keeps characters 16 to 47, which are the last 16 of the first hash and the
                // first 16 of the second.
                string ComputeTotalhash = ComputeRandomhash + ComputeReversedhash;
                string Computedhash = ComputeTotalhash.Substring(16, 32);
                //kaydet
                PlayerPrefs.SetString("phone_id", phone_idTemp.ToString());
                // The secret bytes are not kept, so these stored values are the only copy; the
                // same hash cannot be made again once PlayerPrefs is cleared.
                PlayerPrefs.SetString("currentHash", Computedhash);

                string url = "http://game-api.example/games/futboloyunu/import.php?openGame&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url, 0, false, "firstRegistration", 0));
                // The flag is set as soon as the request is sent, before any reply, so every later
                // start takes the second branch and reuses the stored id and hash.
                PlayerPrefs.SetInt("firstTimeOpen", 1);
            }
            else if (PlayerPrefs.GetInt("firstTimeOpen") == 1)
            {
                doesRegisterRequired = false;
                string url = "http://game-api.example/games/futboloyunu/import.php?openGame&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url, 0, false, "firstRegistration", 0));
            }
        }
        else
        {
            GameObject.Find("MainObj").GetComponent<MainScript>().firstconnectionErrorFirstIn();
        }
    }


	/// <summary>
	/// Refreshes the top of the board (always page 1, whatever the rank) and the player's own
	/// profile; the replies go to leaderBoard and getMyInfo.
	/// </summary>
	public void updateLastInfoStatus()
	{
		if(myCurrentlyRank<=10)
		{
			string url="http://game-api.example/games/futboloyunu/import.php?getBoard&user_id="+PlayerPrefs.GetString("myUserID")+"&page="+1+"&hash="+PlayerPrefs.GetString("currentHash");
			print(urlWithoutHash(url));
			StartCoroutine(getRequest(url,0,false,"leaderBoard",0));
		}
		else
		{
			string url="http://game-api.example/games/futboloyunu/import.php?getBoard&user_id="+PlayerPrefs.GetString("myUserID")+"&page="+1+"&hash="+PlayerPrefs.GetString("currentHash");
			print(urlWithoutHash(url));
			StartCoroutine(getRequest(url,0,false,"leaderBoard",0));
		}


		//getMyInfo
		string url2="http://game-api.example/games/futboloyunu/import.php?getMyInfo&user_id="+PlayerPrefs.GetString("myUserID")+"&phone_id="+PlayerPrefs.GetString("phone_id")+"&hash="+PlayerPrefs.GetString("currentHash");
		StartCoroutine(getRequest(url2,0,false,"getMyInfo",0));
	}
	#endregion
    #region JSONCALLBACK
	/// <summary>
	/// Callback for openGame: on status 1 it starts the connected animation and, for users who
	/// already finished registration, requests the board and profile; on any other status it shows
	/// the server error screen.
	/// </summary>
	IEnumerator firstRegistration(JsonData data)
	{
		if((int)data["status"] == 1)
		{
			print("Server oyun açma isteği onaylandi.");
            StartCoroutine("connectedLabelChanger");
            // alreadyRegisteredAsUser is set by userNickNameRegistration; before that, no user id
            // exists to query with.
            if (PlayerPrefs.GetInt("alreadyRegisteredAsUser") == 1)
            {

                string url = "http://game-api.example/games/futboloyunu/import.php?getBoard&user_id=" + PlayerPrefs.GetString("myUserID") + "&page=" + 1 + "&hash=" + PlayerPrefs.GetString("currentHash");
				print(urlWithoutHash(url));
                StartCoroutine(getRequest(url, 0, false, "leaderBoard", 0));

                string url2 = "http://game-api.example/games/futboloyunu/import.php?getMyInfo&user_id=" + PlayerPrefs.GetString("myUserID") + "&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url2, 0, false, "getMyInfo", 0));
                print(urlWithoutHash(url2));

            }
            else
            {
                print("Üyelik açılması gerekli.");
            }
        }
		else
		{
			print("giris yaparken sorun oldu.");
			GameObject.Find("MainObj").GetComponent<MainScript>().serverErrorOccurredFirstIn();
		}
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Fills the seven top rows from a board page; the reply must list at least seven users and
	/// nick_ and puan_ must each have seven entries, because every index from 0 to 6 is read
	/// without a check.
	/// </summary>
	IEnumerator leaderBoard( JsonData data)
	{
		
		if((int)data["status"]==1)
		{
            print("leaderboard geldi");
            nick_[0].GetComponent<UILabel>().text = data["users"][0]["username"].ToString();
            puan_[0].GetComponent<UILabel>().text = data["users"][0]["score"].ToString();
            nick_[1].GetComponent<UILabel>().text = data["users"][1]["username"].ToString();
            puan_[1].GetComponent<UILabel>().text = data["users"][1]["score"].ToString();
            nick_[2].GetComponent<UILabel>().text = data["users"][2]["username"].ToString();
            puan_[2].GetComponent<UILabel>().text = data["users"][2]["score"].ToString();
            nick_[3].GetComponent<UILabel>().text = data["users"][3]["username"].ToString();
            puan_[3].GetComponent<UILabel>().text = data["users"][3]["score"].ToString();
            nick_[4].GetComponent<UILabel>().text = data["users"][4]["username"].ToString();
            puan_[4].GetComponent<UILabel>().text = data["users"][4]["score"].ToString();
            nick_[5].GetComponent<UILabel>().text = data["users"][5]["username"].ToString();
            puan_[5].GetComponent<UILabel>().text = data["users"][5]["score"].ToString();
            nick_[6].GetComponent<UILabel>().text = data["users"][6]["username"].ToString();
            puan_[6].GetComponent<UILabel>().text = data["users"][6]["score"].ToString();

            // Stores page_count so that LeaderBoardFullStartNext knows where the last page is.
            lastPage = int.Parse(data["page_count"].ToString());
		}
		else
		{
			print("leaderboard gelirken fail oldu.");
		}
		yield return new WaitForEndOfFrame();
	}

    /// <summary>
    /// Same row fill as leaderBoard without the log lines, used after a penalty refresh; on a
    /// failed status it changes nothing.
    /// </summary>
    IEnumerator leaderBoard_2(JsonData data)
    {
        if ((int)data["status"] == 1)
        {
            nick_[0].GetComponent<UILabel>().text = data["users"][0]["username"].ToString();
            puan_[0].GetComponent<UILabel>().text = data["users"][0]["score"].ToString();
            nick_[1].GetComponent<UILabel>().text = data["users"][1]["username"].ToString();
            puan_[1].GetComponent<UILabel>().text = data["users"][1]["score"].ToString();
            nick_[2].GetComponent<UILabel>().text = data["users"][2]["username"].ToString();
            puan_[2].GetComponent<UILabel>().text = data["users"][2]["score"].ToString();
            nick_[3].GetComponent<UILabel>().text = data["users"][3]["username"].ToString();
            puan_[3].GetComponent<UILabel>().text = data["users"][3]["score"].ToString();
            nick_[4].GetComponent<UILabel>().text = data["users"][4]["username"].ToString();
            puan_[4].GetComponent<UILabel>().text = data["users"][4]["score"].ToString();
            nick_[5].GetComponent<UILabel>().text = data["users"][5]["username"].ToString();
            puan_[5].GetComponent<UILabel>().text = data["users"][5]["score"].ToString();
            nick_[6].GetComponent<UILabel>().text = data["users"][6]["username"].ToString();
            puan_[6].GetComponent<UILabel>().text = data["users"][6]["score"].ToString();
            lastPage = int.Parse(data["page_count"].ToString());
        }
        yield return new WaitForEndOfFrame();
    }
	/// <summary>
	/// Profile callback: user_status 0 fills the profile labels and asks for season info;
	/// user_status 1 asks the server to apply a penalty and also asks for season info, and the
	/// profile is filled later by getMyInfo_2. Any other user_status leaves the labels unchanged.
	/// </summary>
	IEnumerator getMyInfo( JsonData data )
	{
		if((int)data["status"] == 1)
		{
			print("getMyInfo geldi");
            #region MYINFO GELDI
			if((int)data["user_status"] == 0)
			{
				print("sorun yok. Success login");
				
				myNick.gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
				myWinCount.gameObject.GetComponent<UILabel>().text = "WIN: [ffcc00]"+data["win"].ToString()+"[-]";
				myLossCount.gameObject.GetComponent<UILabel>().text = "LOSS: [ffcc00]"+data["loss"].ToString()+"[-]";
				myinfoPoint.gameObject.GetComponent<UILabel>().text = "POINT: [ffcc00]"+data["score"].ToString()+"[-]";
				// The score is also kept as a string so the match-search screens can show it
				// without asking the server again.
				PlayerPrefs.SetString("myCurrentMultiplayerScore",data["score"].ToString());
                myCurrentlyScore = int.Parse(data["score"].ToString());
				myinfoRanking.gameObject.GetComponent<UILabel>().text = "RANK: [ffcc00]"+data["position"].ToString()+"[-]";
                // The position is stored as the rank that LeaderBoardFullStart turns into a page
                // number.
                myCurrentlyRank = int.Parse(data["position"].ToString());
				string url = "http://game-api.example/games/futboloyunu/import.php?getSeasonInfo&user_id="+PlayerPrefs.GetString("myUserID")+"&phone_id="+PlayerPrefs.GetString("phone_id")+"&hash="+PlayerPrefs.GetString("currentHash");
				StartCoroutine(getRequest(url,0,false,"getSeasonInfo",0));
			}
			else if((int)data["user_status"] == 1)
			{
				print("daha once macdan kacmis. -25 penalty");

				string url = "http://game-api.example/games/futboloyunu/import.php?penalty&user_id="+PlayerPrefs.GetString("myUserID")+"&phone_id="+PlayerPrefs.GetString("phone_id")+"&hash="+PlayerPrefs.GetString("currentHash");
				// givePenaltyForLeavers handles this reply and then refreshes the profile and the
				// board.
				StartCoroutine(getRequest(url,0,false,"givePenaltyForLeavers",0));

				string url2 = "http://game-api.example/games/futboloyunu/import.php?getSeasonInfo&user_id="+PlayerPrefs.GetString("myUserID")+"&phone_id="+PlayerPrefs.GetString("phone_id")+"&hash="+PlayerPrefs.GetString("currentHash");
				StartCoroutine(getRequest(url2,0,false,"getSeasonInfo",0));
			}
			#endregion
		}
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Shows the season number and the days left plus one; for example a days_left of 0 shows 1.
	/// </summary>
	IEnumerator getSeasonInfo(JsonData data)
	{
		if((int)data["status"] == 1)
		{
			whichSeason.gameObject.GetComponent<UILabel>().text = "SEASON [ffcc00]"+data["season"].ToString()+"[-]";
			howManyDaysLeft.gameObject.GetComponent<UILabel>().text = "[ffcc00]"+((int)data["days_left"]+1).ToString()+"[-]";
		}
		yield return new WaitForEndOfFrame();
	}

    /// <summary>
    /// Same label fill as getMyInfo, but it does not look at user_status or ask for season info, so
    /// handling its reply can never send another penalty request.
    /// </summary>
    IEnumerator getMyInfo_2(JsonData data)
    {
        if ((int)data["status"] == 1)
        {
            myNick.gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
            myWinCount.gameObject.GetComponent<UILabel>().text = "WIN: [ffcc00]" + data["win"].ToString() + "[-]";
            myLossCount.gameObject.GetComponent<UILabel>().text = "LOSS: [ffcc00]" + data["loss"].ToString() + "[-]";
            myinfoPoint.gameObject.GetComponent<UILabel>().text = "POINT: [ffcc00]" + data["score"].ToString() + "[-]";
            PlayerPrefs.SetString("myCurrentMultiplayerScore", data["score"].ToString());
            myCurrentlyScore = int.Parse(data["score"].ToString());
            myinfoRanking.gameObject.GetComponent<UILabel>().text = "RANK: [ffcc00]" + data["position"].ToString() + "[-]";
            myCurrentlyRank = int.Parse(data["position"].ToString());
        }
        yield return new WaitForEndOfFrame();
    }

	/// <summary>
	/// On success it waits one frame, then requests the profile through getMyInfo_2 and board page
	/// 1 through leaderBoard_2, so the labels show the score after the penalty.
	/// </summary>
	IEnumerator givePenaltyForLeavers(JsonData data)
	{
		if((int)data["status"] == 1)
		{
			print("ceza başarıyla verildi.");
			yield return new WaitForEndOfFrame();
			
			string url = "http://game-api.example/games/futboloyunu/import.php?getMyInfo&user_id="+PlayerPrefs.GetString("myUserID")+"&phone_id="+PlayerPrefs.GetString("phone_id")+"&hash="+PlayerPrefs.GetString("currentHash");
			StartCoroutine(getRequest(url,0,false,"getMyInfo_2",0));

            string url2 = "http://game-api.example/games/futboloyunu/import.php?getBoard&user_id=" + PlayerPrefs.GetString("myUserID") + "&page=" + 1 + "&hash=" + PlayerPrefs.GetString("currentHash");
            StartCoroutine(getRequest(url2, 0, false, "leaderBoard_2", 0));
		}
		else
		{
			print("ceza verilirken sorun oluştu.");
		}
		yield return new WaitForEndOfFrame();
	}
	/// <summary>
	/// Callback that only logs whether the nickname change was accepted.
	/// </summary>
	IEnumerator changeNickNameUser( JsonData data )
	{
		if((int)data["status"] == 1)
		{
			print("username degistirilme onaylandi");
		}
		else
		{
			print("username degistirirken sorun oldu");
		}
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Callback that only logs whether the mail registration was accepted.
	/// </summary>
	IEnumerator mailRegister( JsonData data )
	{
		if((int)data["status"] == 1)
		{
			print("mail kaydi onaylandi");
		}
		else
		{
			print("mail kaydedilirken sorun oldu");
		}
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Callback for startGame: it clears the search screen, shows the player's own name, cycles the
	/// opponent slot through every found opponent at 0.2 s each, settles on the selected one, shows
	/// the found text for 3 to 6 s, and then starts the match with kits set for both teams and the
	/// end-screen dummies.
	/// </summary>
	IEnumerator startGameApi(JsonData data)
	{
        if ((int)data["status"] == 1)
        {
            print("Oyun baslatilmak için hazır. Rakip random şekilde seçilmeye çalışılıyor.");
            resetAllData();
            // currentSide 0 puts the player on the Red labels and dummies, and 1 on the Blue ones;
            // getOpponentUsers chose it at random before this reply arrived.
            if (PlayerPrefs.GetInt("currentSide") == 0)
            {
                GameObject.Find("RedNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("RedNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("RedRank_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("RedRank_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("mpRedPlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_bluepivot")];
                GameObject.Find("mpRedPlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_blueguard")];
            }
            else if (PlayerPrefs.GetInt("currentSide") == 1)
            {
                GameObject.Find("BlueNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("BlueNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("BlueRank_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("BlueRank_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("mpBluePlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_bluepivot")];
                GameObject.Find("mpBluePlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_blueguard")];
            }
            float waitTime = UnityEngine.Random.Range(2.0f, 10.0f);
            // WhichOppFound_ was set to oppCount, so the loop shows each opponent once in order;
            // with 20 opponents the cycle takes about 20 × 0.2 = 4 s. oppFoundedForms1 and 2 must
            // have at least that many entries.
            for (int i = 0; i < PlayerPrefs.GetInt("WhichOppFound_"); i++)
            {
                yield return new WaitForSeconds(0.2f);
                int tempRand = UnityEngine.Random.Range(0, PlayerPrefs.GetInt("WhichOppFound_"));
                if (PlayerPrefs.GetInt("currentSide") == 0)
                {
                    GameObject.Find("BlueNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = opponentName[i];
                    GameObject.Find("BlueNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = opponentName[i];
                    GameObject.Find("BlueRank_mp").gameObject.GetComponent<UILabel>().text = opponentScores[i];
                    GameObject.Find("BlueRank_mpS").gameObject.GetComponent<UILabel>().text = opponentScores[i];
                    GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text = opponentName[i];
                    GameObject.Find("mpBluePlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms1[i]];
                    GameObject.Find("mpBluePlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms2[i]];
                }
                else if (PlayerPrefs.GetInt("currentSide") == 1)
                {
                    GameObject.Find("RedNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = opponentName[i];
                    GameObject.Find("RedNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = opponentName[i];
                    GameObject.Find("RedRank_mp").gameObject.GetComponent<UILabel>().text = opponentScores[i];
                    GameObject.Find("RedRank_mpS").gameObject.GetComponent<UILabel>().text = opponentScores[i];
                    GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text = opponentName[i];
                    GameObject.Find("mpRedPlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms1[i]];
                    GameObject.Find("mpRedPlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms2[i]];
                }
                GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playMultiClick();
            }
            // After the cycle the selected opponent is set on both label copies and on the
            // player-info label, whatever name was showing last.
            yield return new WaitForSeconds(0.25f);
            GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().playMultiClick();
            if (PlayerPrefs.GetInt("currentSide") == 0)
            {
                GameObject.Find("RedNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("RedNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("RedRank_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("RedRank_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");


                GameObject.Find("BlueNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = opponentName[selectedOpponentHomeArrayId];
                GameObject.Find("BlueNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = opponentName[selectedOpponentHomeArrayId];
                GameObject.Find("BlueRank_mp").gameObject.GetComponent<UILabel>().text = opponentScores[selectedOpponentHomeArrayId];
                GameObject.Find("BlueRank_mpS").gameObject.GetComponent<UILabel>().text = opponentScores[selectedOpponentHomeArrayId];

                GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text = opponentName[selectedOpponentHomeArrayId];

                GameObject.Find("mpBluePlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms1[selectedOpponentHomeArrayId]];
                GameObject.Find("mpBluePlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms2[selectedOpponentHomeArrayId]];
       
            }
            else if (PlayerPrefs.GetInt("currentSide") == 1)
            {
                GameObject.Find("RedNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = opponentName[selectedOpponentHomeArrayId];
                GameObject.Find("RedNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = opponentName[selectedOpponentHomeArrayId];
                GameObject.Find("RedRank_mp").gameObject.GetComponent<UILabel>().text = opponentScores[selectedOpponentHomeArrayId];
                GameObject.Find("RedRank_mpS").gameObject.GetComponent<UILabel>().text = opponentScores[selectedOpponentHomeArrayId];


                GameObject.Find("BlueNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("BlueNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("BlueRank_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("BlueRank_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");

                GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text = opponentName[selectedOpponentHomeArrayId];

                GameObject.Find("mpRedPlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms1[selectedOpponentHomeArrayId]];
                GameObject.Find("mpRedPlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms2[selectedOpponentHomeArrayId]];
            }
        
            // The dot loop was started by name in getOpponentUsers, so stopping it by name here
            // ends it.
            StopCoroutine("searchingPlayerText");
            StartCoroutine("playerFoundText");
       
            print("Rakip bulundu Random.Range(3f, 5f) daha bekle. Son hazirliklar.");
            yield return new WaitForSeconds(UnityEngine.Random.Range(3.0f, 6.0f));
            StopCoroutine("playerFoundText");
            // Only the first step of matchStartingText runs before it is stopped, so the label is
            // set once to its first text.
            StartCoroutine("matchStartingText");
            StopCoroutine("matchStartingText");
            print("Oyun baslatildi!! Rakip id = " + opponentId[selectedOpponentHomeArrayId]);
            for (int i = 0; i < dummiesForMP.Length; i++)
            {
                // The search dummies are hidden before onePlayergo starts the match.
                dummiesForMP[i].SetActive(false);
            }
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().openStartMatchButtonOut();
            GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().onePlayergo();
            if (PlayerPrefs.GetInt("currentSide") == 0)
            {
                GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().arrowActivatorTrig(0);
                // The player's own kits come from the stored sira_bluepivot and sira_blueguard
                // indices; the opponent's come from Customization's chosen forms at the selected
                // index.
                GameObject.Find("RedPlayer1").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_bluepivot")];
                GameObject.Find("RedPlayer2").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_blueguard")];
                GameObject.Find("BluePlayer1").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms1[selectedOpponentHomeArrayId]];
                GameObject.Find("BluePlayer2").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms2[selectedOpponentHomeArrayId]];

                // The end-screen dummies get the same textures as the players on the pitch, so the
                // result screen matches the match.
                endDummyRed1.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_bluepivot")];
                endDummyRed2.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_blueguard")];
                endDummyBlue1.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms1[selectedOpponentHomeArrayId]];
                endDummyBlue2.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms2[selectedOpponentHomeArrayId]];
                print(PlayerPrefs.GetInt("sira_blueguard") + "--" + PlayerPrefs.GetInt("sira_bluepivot"));

            }
            else if (PlayerPrefs.GetInt("currentSide") == 1)
            {
                GameObject.Find("MainMenuButtonsPanel").GetComponent<MainMenuScript>().arrowActivatorTrig(1);
                GameObject.Find("RedPlayer1").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms1[selectedOpponentHomeArrayId]];
                GameObject.Find("RedPlayer2").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms2[selectedOpponentHomeArrayId]];
                GameObject.Find("BluePlayer1").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[PlayerPrefs.GetInt("sira_bluepivot")];
                GameObject.Find("BluePlayer2").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[PlayerPrefs.GetInt("sira_blueguard")];

                endDummyBlue1.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[PlayerPrefs.GetInt("sira_bluepivot")];
                endDummyBlue2.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[PlayerPrefs.GetInt("sira_blueguard")];
                endDummyRed1.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms1[selectedOpponentHomeArrayId]];
                endDummyRed2.transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[GameObject.Find("MainObj").gameObject.GetComponent<Customization>().oppFoundedForms2[selectedOpponentHomeArrayId]];
                print(PlayerPrefs.GetInt("sira_blueguard") + "--" + PlayerPrefs.GetInt("sira_bluepivot"));
            }
        }
        else
        {
            // On a failed status only the error code is logged; the search screen and the gold
            // already taken stay as they are.
            print("oyun baslarken sorun olustu + Error = " + data["code"]);
        }
        yield return new WaitForEndOfFrame();

	}
    /// <summary>
    /// Clears every search label, sets all four search dummies to the same Blue_formalar entry and
    /// re-enables the rematch button; it also blocks the escape key while the search runs.
    /// </summary>
    public void resetAllData()
    {
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().escCanClickable = false;

        GameObject.Find("RedNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = string.Empty;
        GameObject.Find("RedNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = string.Empty;
        GameObject.Find("RedRank_mp").gameObject.GetComponent<UILabel>().text = string.Empty;
        GameObject.Find("RedRank_mpS").gameObject.GetComponent<UILabel>().text = string.Empty;

        GameObject.Find("BlueNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = string.Empty;
        GameObject.Find("BlueNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = string.Empty;
        GameObject.Find("BlueRank_mp").gameObject.GetComponent<UILabel>().text = string.Empty;
        GameObject.Find("BlueRank_mpS").gameObject.GetComponent<UILabel>().text = string.Empty;

        GameObject.Find("mpBluePlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[1];
        GameObject.Find("mpBluePlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[1];
        GameObject.Find("mpRedPlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[1];
        GameObject.Find("mpRedPlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Blue_formalar[1];

        RematchRequestButton.GetComponent<BoxCollider>().enabled = true;
        RematchRequestButton.GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 1f);

    }
	/// <summary>
	/// On success it stops the networkControl chain, so no disconnect countdown can start after the
	/// match has been reported; on failure the monitor keeps running.
	/// </summary>
	IEnumerator endGameApi(JsonData data)
	{
		if((int)data["status"] == 1)
		{
			print("oyun basarili sekilde bitti");
            stopnetworkControl();
		}
		else
		{
			print("oyun biterken sorun olustu. Error = " + data["code"]);
		}
		
		yield return new WaitForEndOfFrame();
	}

    /// <summary>
    /// Requests the online count for rooms 1, 2 and 3 at the same time; each reply goes to its own
    /// callback and sets the matching ONLINECOUNT label and number.
    /// </summary>
    public void getHourlyOnlineCount()
    {
        string url1 = "http://game-api.example/games/futboloyunu/import.php?getOnlineCount&room_id=" + 1 + "&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
        StartCoroutine(getRequest(url1, 0, false, "getHourlyOnlineCountNum_1", 0));

        string url2 = "http://game-api.example/games/futboloyunu/import.php?getOnlineCount&room_id=" + 2 + "&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
        StartCoroutine(getRequest(url2, 0, false, "getHourlyOnlineCountNum_2", 0));

        string url3 = "http://game-api.example/games/futboloyunu/import.php?getOnlineCount&room_id=" + 3 + "&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
        StartCoroutine(getRequest(url3, 0, false, "getHourlyOnlineCountNum_3", 0));
    }


    /// <summary>
    /// Sets the room 1 label to the count plus " Online" and stores the number that
    /// getOpponentUsers uses as that room's opponent count.
    /// </summary>
    IEnumerator getHourlyOnlineCountNum_1(JsonData data)
    {
        if ((int)data["status"] == 1)
        {
            print("Room Online Root 1 sayısı başarılı şekilde geldi.");
            ONLINECOUNT_1.GetComponent<UILabel>().text = data["online_count"].ToString() + " Online";
            ONLINECOUNT_1int = int.Parse(data["online_count"].ToString());
        }
        else
        {
            print("Room Online Root sayıları gelirken olustu. Error = " + data["code"]);
        }

        yield return new WaitForEndOfFrame();
    }
    IEnumerator getHourlyOnlineCountNum_2(JsonData data)
    {
        if ((int)data["status"] == 1)
        {
            print("Room Online Root 2 sayısı başarılı şekilde geldi.");
            ONLINECOUNT_2.GetComponent<UILabel>().text = data["online_count"].ToString() + " Online";
            ONLINECOUNT_2int = int.Parse(data["online_count"].ToString());
        }
        else
        {
            print("Room Online Root sayıları gelirken olustu. Error = " + data["code"]);
        }

        yield return new WaitForEndOfFrame();
    }
    IEnumerator getHourlyOnlineCountNum_3(JsonData data)
    {
        if ((int)data["status"] == 1)
        {
            print("Room Online Root 3 sayısı başarılı şekilde geldi.");
            ONLINECOUNT_3.GetComponent<UILabel>().text = data["online_count"].ToString() + " Online";
            ONLINECOUNT_3int = int.Parse(data["online_count"].ToString());
        }
        else
        {
            print("Room Online Root sayıları gelirken olustu. Error = " + data["code"]);
        }

        yield return new WaitForEndOfFrame();
    }


	/// <summary>
	/// Callback for the user list: it picks how many opponents to use, copies their id, name and
	/// score, chooses one at random, takes the room's gold, picks a side at random and shows the
	/// search screen; multiMatchStarting sends the startGame request for the chosen opponent.
	/// </summary>
	IEnumerator getOpponentUsers(JsonData data)
	{
        print("mac baslatilmaya calısılıyor");
		if((int)data["status"] == 1)
		{
            print("rakip oyuncu datalari geldi. Count = "+data["users"].Count);
            if (PlayerPrefs.GetString("lastJoinedRoomId") == "1")
            {
                int onlineCount = ONLINECOUNT_1int;

                // Counts up to 20 are used as they are, and larger ones become Random.Range(20,
                // 25), which returns 20 to 24 because the upper bound of the int overload is
                // excluded; for example a count of 8 gives 8, and 37 might give 23.
                if (onlineCount <= 10)
                {
                    oppCount = onlineCount;
                }
                else if (onlineCount > 10 && onlineCount <= 20)
                {
                    oppCount = onlineCount;
                }
                else if (onlineCount > 20)
                {
                    oppCount = UnityEngine.Random.Range(20, 25);
                }
            }
            else if (PlayerPrefs.GetString("lastJoinedRoomId") == "2")
            {
                int onlineCount = ONLINECOUNT_2int;

                if (onlineCount <= 10)
                {
                    oppCount = onlineCount;
                }
                else if (onlineCount > 10 && onlineCount <= 20)
                {
                    oppCount = onlineCount;
                }
                else if (onlineCount > 20)
                {
                    oppCount = UnityEngine.Random.Range(20, 25);
                }

            }
            else if (PlayerPrefs.GetString("lastJoinedRoomId") == "3")
            {
                int onlineCount = ONLINECOUNT_3int;

                if (onlineCount <= 10)
                {
                    oppCount = onlineCount;
                }
                else if (onlineCount > 10 && onlineCount <= 20)
                {
                    oppCount = onlineCount;
                }
                else if (onlineCount > 20)
                {
                    oppCount = UnityEngine.Random.Range(20, 25);
                }

            }
            // Caps the count at the users actually returned; for example 23 chosen but 15 returned
            // gives 15. A lastJoinedRoomId outside 1 to 3 keeps the oppCount left from before.
            oppCount = Math.Min(oppCount, data["users"].Count);
            for (int i = 0; i < oppCount; i++)
            {
                // Here each user is a positional array, read as [0] id, [1] name, [2] score,
                // unlike the named keys in the board replies.
                opponentId[i] = data["users"][i][0].ToString();
                opponentName[i] = data["users"][i][1].ToString();
                opponentScores[i] = data["users"][i][2].ToString();
            }
            
            // The int overload excludes the upper bound, so the index is from 0 to oppCount - 1.
            selectedOpponentHomeArrayId = UnityEngine.Random.Range(0, oppCount);
            GameObject.Find("MainObj").gameObject.GetComponent<Customization>().foundOppForms(oppCount);
            // Stored so startGameApi knows how many opponents to cycle through when the startGame
            // reply arrives.
            PlayerPrefs.SetInt("WhichOppFound_", oppCount);
            // Started here while selectedOpponentHomeArrayId is already set, because
            // multiMatchStarting builds its request from that index at once.
            StartCoroutine("multiMatchStarting", oppCount);
            GameObject.FindWithTag("effectSource").gameObject.GetComponent<effectController>().coin_spending();
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().openRoomsButtonOutMulti();
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().openStartMatchButtonIn();
            // The gold is taken locally, matching the 100, 300 and 1000 minimums checked in
            // mpRoom_1 to mpRoom_3, and before the startGame reply is known.
            if (PlayerPrefs.GetString("lastJoinedRoomId") == "1")
            {
                PlayerPrefs.SetInt("currentGold_", PlayerPrefs.GetInt("currentGold_") - 100);
            }
            else if (PlayerPrefs.GetString("lastJoinedRoomId") == "2")
            {
                PlayerPrefs.SetInt("currentGold_", PlayerPrefs.GetInt("currentGold_") - 300);
            }
            else if (PlayerPrefs.GetString("lastJoinedRoomId") == "3")
            {
                PlayerPrefs.SetInt("currentGold_", PlayerPrefs.GetInt("currentGold_") - 1000);
            }
            // Every gold bar label shows the new balance.
            for (int i = 0; i < GameObject.Find("MainObj").gameObject.GetComponent<Customization>().goldBarLabels.Length; i++)
            {
                GameObject.Find("MainObj").gameObject.GetComponent<Customization>().goldBarLabels[i].GetComponent<UILabel>().text = PlayerPrefs.GetInt("currentGold_").ToString();
            }
            // isMultiplayer_ 1 makes mpRoom_N refuse new entries and lets netproblemDetected run
            // its countdown.
            PlayerPrefs.SetInt("isMultiplayer_", 1);
            PlayerPrefs.SetInt("whichMultiplayer", 1);
            // startGameApi reads this side when the startGame reply arrives, so the choice made
            // here decides the labels and kits there.
            PlayerPrefs.SetInt("currentSide", UnityEngine.Random.Range(0, 2));
            StartCoroutine("searchingPlayerText");
            for (int i = 0; i < dummiesForMP.Length; i++)
            {
                dummiesForMP[i].SetActive(true);
            }
            if (PlayerPrefs.GetInt("currentSide") == 0)
            {
                GameObject.Find("RedNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("RedNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("RedRank_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("RedRank_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("playerinfo_Red").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");

                GameObject.Find("mpRedPlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_blueguard")];
                GameObject.Find("mpRedPlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_bluepivot")];
            }
            else if (PlayerPrefs.GetInt("currentSide") == 1)
            {
                GameObject.Find("BlueNickSearchingPlayer_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("BlueNickSearchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("BlueRank_mp").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("BlueRank_mpS").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myCurrentMultiplayerScore");
                GameObject.Find("playerinfo_Blue").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("myUserNickName");
                GameObject.Find("mpBluePlayer2Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_blueguard")];
                GameObject.Find("mpBluePlayer1Dummy").transform.FindChild("Base_mesh").gameObject.GetComponent<SkinnedMeshRenderer>().material.mainTexture = c.Red_formalar[PlayerPrefs.GetInt("sira_bluepivot")];
            }
            if (PlayerPrefs.GetInt("currentSide") == 0)
            {
                // The background takes a red tint for side 0 and a blue tint for side 1, with
                // alpha 1.
                GameObject.Find("startingMultiplayerMatchBackground_").GetComponent<UISprite>().color = new Vector4(227f / 255f, 56f / 255f, 56f / 255f, 255f/255f);
            }
            else if (PlayerPrefs.GetInt("currentSide") == 1)
            {
                GameObject.Find("startingMultiplayerMatchBackground_").GetComponent<UISprite>().color = new Vector4(52f / 255f, 164f / 255f, 201f / 255f, 255f/255f);
            }
        }
        else
        {
            print("rakip oyuncu datalari gelirken sorun oldu");
        }
		yield return new WaitForEndOfFrame();
	}

	IEnumerator testdatapost(JsonData data)
	{
		if((int)data["status"] == 1)
		{
			print("data yollandi");
		}
		else
		{
			print("data yollanirken fail");
		}
		yield return new WaitForEndOfFrame();
	}

	IEnumerator userNickNameRegistration( JsonData data )
	{
		if((int)data["status"] == 1)
		{
            GameObject.Find("MainObj").GetComponent<MainScript>().firstRegistertoMultiplayer = false;
			print("kayit onaylandi ve id = "+data["user_id"].ToString());
            PlayerPrefs.SetString("myUserID", data["user_id"].ToString());
            PlayerPrefs.SetString("myUserNickName", nicknameField.GetComponent<UILabel>().text);
            StartCoroutine("successRegisterEnd");
			validLabel.GetComponent<UILabel>().text="SUCCEEDED!";
			PlayerPrefs.SetInt("alreadyRegisteredAsUser",1);
            GameObject.Find("statusregLabel_").gameObject.GetComponent<UILabel>().text = "           Registration Succeeded!           ";
            TweenColor.Begin(GameObject.Find("statusregLabel_"), 0.1f, new Vector4(0, 1, 0, 1));
			string url ="http://game-api.example/games/futboloyunu/import.php?getBoard&user_id="+PlayerPrefs.GetString("myUserID")+"&page="+1+"&hash="+PlayerPrefs.GetString("currentHash");
			StartCoroutine(getRequest(url,0,false,"leaderBoard",0));

			string url2 = "http://game-api.example/games/futboloyunu/import.php?getMyInfo&user_id="+PlayerPrefs.GetString("myUserID")+"&phone_id="+PlayerPrefs.GetString("phone_id")+"&hash="+PlayerPrefs.GetString("currentHash");
			StartCoroutine(getRequest(url2,0,false,"getMyInfo",0));	
			StopCoroutine("checkingnum");
		}
		else
		{
			print("kayıt olurken sorun oldu");
			validLabel.GetComponent<UILabel>().text="ERROR";
            TweenColor.Begin(GameObject.Find("statusregLabel_"), 0.1f, new Vector4(1, 0, 0, 1));
            GameObject.Find("statusregLabel_").gameObject.GetComponent<UILabel>().text = "An error occurred. Please try again.";
			permissionFlag=true;
		}
		yield return new WaitForEndOfFrame();
	}
    #endregion
	/// <summary>
	/// Reports the match to the server with the player's id first and the opponent's second;
	/// isnormal 0 sends the real scores in the same order, and any other value sends 0 for the
	/// player and 5 for the opponent. endGameApi handles the reply.
	/// </summary>
	public void endGameFunction( int isnormal )
	{
        if (isnormal == 0)
        {
            if (PlayerPrefs.GetInt("currentSide") == 0)
            {
                // On side 0 the player is Red, so the Red score comes first; for example Red 3 and
                // Blue 1 sends baskets=3,1.
                string url = "http://game-api.example/games/futboloyunu/import.php?gameData&user_ids=" + PlayerPrefs.GetString("myUserID") + "," + opponentId[selectedOpponentHomeArrayId] + "&baskets=" + GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().redTeamScore + "," + GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().blueTeamScore + "&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url, 0, false, "endGameApi", 0));
            }
            else if (PlayerPrefs.GetInt("currentSide") == 1)
            {
                // On side 1 the player is Blue, so the order flips; Red 2 and Blue 4 sends
                // baskets=4,2.
                string url = "http://game-api.example/games/futboloyunu/import.php?gameData&user_ids=" + PlayerPrefs.GetString("myUserID") + "," + opponentId[selectedOpponentHomeArrayId] + "&baskets=" + GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().blueTeamScore + "," + GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().redTeamScore + "&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url, 0, false, "endGameApi", 0));
            }
        }
        else if (isnormal != 0)
        {
            if (PlayerPrefs.GetInt("currentSide") == 0)
            {
                // The result sent does not depend on side here: the player always gets 0 and the
                // opponent 5.
                string url = "http://game-api.example/games/futboloyunu/import.php?gameData&user_ids=" + PlayerPrefs.GetString("myUserID") + "," + opponentId[selectedOpponentHomeArrayId] + "&baskets=" + "0" + "," + "5" + "&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url, 0, false, "endGameApi", 0));
                print(urlWithoutHash(url));
            }
            else if (PlayerPrefs.GetInt("currentSide") == 1)
            {
                string url = "http://game-api.example/games/futboloyunu/import.php?gameData&user_ids=" + PlayerPrefs.GetString("myUserID") + "," + opponentId[selectedOpponentHomeArrayId] + "&baskets=" + "0" + "," + "5" + "&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url, 0, false, "endGameApi", 0));
                print(urlWithoutHash(url));
            }
        }
        
	}

    /// <summary>
    /// Opens the board page that holds the player's rank, ceil(rank / 10): ranks 1 to 10 give page
    /// 1 and rank 23 gives page 3; a rank of 0 before getMyInfo has replied gives page 0.
    /// </summary>
    public void LeaderBoardFullStart()
    {
        currentPage =(int)Mathf.Ceil(myCurrentlyRank/10.0f);
        string url2 = "http://game-api.example/games/futboloyunu/import.php?getBoard&user_id=" + PlayerPrefs.GetString("myUserID") + "&page=" + Mathf.Ceil(myCurrentlyRank/10.0f).ToString() + "&hash=" + PlayerPrefs.GetString("currentHash");
        StartCoroutine(getRequest(url2, 0, false, "FullleaderBoard", 0));
    }
    /// <summary>
    /// Moves one page on unless currentPage is already lastPage; since FullleaderBoard does not
    /// update lastPage, the limit comes from the last top-board reply.
    /// </summary>
    public void LeaderBoardFullStartNext()
    {
        if (currentPage != lastPage)
        {
            currentPage++;
            string url2 = "http://game-api.example/games/futboloyunu/import.php?getBoard&user_id=" + PlayerPrefs.GetString("myUserID") + "&page=" + currentPage.ToString() + "&hash=" + PlayerPrefs.GetString("currentHash");
            StartCoroutine(getRequest(url2, 0, false, "FullleaderBoard", 0));
        }

    }
    /// <summary>
    /// Moves one page back unless currentPage is 1.
    /// </summary>
    public void LeaderBoardFullStartPrev()
    {
        if (currentPage != 1)
        {
            currentPage--;
            string url2 = "http://game-api.example/games/futboloyunu/import.php?getBoard&user_id=" + PlayerPrefs.GetString("myUserID") + "&page=" + currentPage.ToString() + "&hash=" + PlayerPrefs.GetString("currentHash");
            StartCoroutine(getRequest(url2, 0, false, "FullleaderBoard", 0));
        }
        
    }

    public void MultiRematchRequestIncoming()
    {
        StartCoroutine("MultiRematchRequestIncomingNum");
    }

    /// <summary>
    /// Closes the rematch menu, greys out and disables the rematch button, and shows the end-screen
    /// dummies.
    /// </summary>
    public void RematchRequestCanceledButton()
    {
        GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().RematchRequestMenuOut();
        RematchRequestButton.GetComponent<BoxCollider>().enabled = false;
        RematchRequestButton.GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0.5f);

        for (int i = 0; i < GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().dummiesForMPEnd.Length; i++)
        {
            GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().dummiesForMPEnd[i].gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Shows a pending rematch and counts down from 10 for a random 3 to 9 seconds, so the counter
    /// stops between 7 and 1; for example 4 seconds leaves it at 6.
    /// </summary>
    IEnumerator MultiRematchRequestIncomingNum()
    {
        int sec = UnityEngine.Random.Range(3, 10);
        int fulltimer = 10;
        RematchRequestLabel.SetActive(true);
        RematchRequestCounter.SetActive(true);
        RematchRequestBackButton.SetActive(false);
        RematchResultLabel.SetActive(false);
        RematchRequestLabel.GetComponent<UILabel>().text = "Your rematch request pending.";
        RematchRequestCounter.GetComponent<UILabel>().text = fulltimer.ToString()+".";
        RematchRequestButton.GetComponent<BoxCollider>().enabled = true;
        RematchRequestButton.GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 1f);

        for (int i = 0; i < sec; i++)
        {
            yield return new WaitForSeconds(1.0f);
            fulltimer--;
            RematchRequestCounter.GetComponent<UILabel>().text = fulltimer.ToString() + ".";
        }

        float rand = UnityEngine.Random.Range(0.0f, 1.0f);
        // The float Range(0, 1) result always falls inside this test, so this branch runs every
        // time: the decline message shows and the rematch button is disabled.
        if (rand >=0.0f && rand <= 1.0f)
        {
            RematchRequestLabel.SetActive(false);
            RematchRequestCounter.SetActive(false);
            RematchResultLabel.SetActive(true);
            RematchResultLabel.GetComponent<UILabel>().text = "The opponent has declined your rematch request.";
            RematchRequestBackButton.SetActive(true);
            RematchRequestButton.GetComponent<BoxCollider>().enabled = false;
            RematchRequestButton.GetComponent<UISprite>().color = new Vector4(1f, 1f, 1f, 0.5f);
        }

        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Draws one page of the full board: it resets all ten rows, shows as many rows as users came
    /// back and hides the rest, then fills each row; the player's own row, marked by is_me 1, is
    /// drawn in green.
    /// </summary>
    IEnumerator FullleaderBoard(JsonData data)
    {

        if ((int)data["status"] == 1)
        {
            print("Full Leaderboard geldi");
            LPage.GetComponent<UILabel>().text = "PAGE [FBC000FF]" + currentPage.ToString()+".[-]";
            for (int i = 0; i < 10; i++)
            {
                // These 0-based placeholder numbers stay only briefly, since every shown row is
                // renumbered below and the others are hidden.
                Lobjs[i].GetComponent<UILabel>().text = "[ff0000]"+i.ToString()+".[-]";
                LNobjs[i].GetComponent<UILabel>().text = "Loading...";
                LSobjs[i].GetComponent<UILabel>().text = "0";
                LWobjs[i].GetComponent<UILabel>().text = "0";
                LLobjs[i].GetComponent<UILabel>().text = "0";
            }

            // The row arrays have ten slots, so the reply must hold at most ten users for the
            // loops below to stay in range.
            int openTabsCount = data["users"].Count;

            for (int i = 0; i < openTabsCount; i++)
            {
                Lobjs[i].SetActive(true);
                LNobjs[i].SetActive(true);
                LSobjs[i].SetActive(true);
                LWobjs[i].SetActive(true);
                LLobjs[i].SetActive(true);
            }
            for (int i = openTabsCount; i < 10; i++)
            {
                Lobjs[i].SetActive(false);
                LNobjs[i].SetActive(false);
                LSobjs[i].SetActive(false);
                LWobjs[i].SetActive(false);
                LLobjs[i].SetActive(false);
            }
            for (int i = 0; i < data["users"].Count; i++)
            {
                if ((int)data["users"][i]["is_me"] != 1)
                {
                    // Row number is (currentPage - 1) × 10 + i + 1; for example page 3 with i = 4
                    // gives 25.
                    Lobjs[i].GetComponent<UILabel>().text = "[ffffff]" + ((currentPage - 1) * 10 + (i + 1)).ToString() + ".[-]";
                    LNobjs[i].GetComponent<UILabel>().text = data["users"][i]["username"].ToString();
                    LSobjs[i].GetComponent<UILabel>().text = data["users"][i]["score"].ToString();
                    LWobjs[i].GetComponent<UILabel>().text = data["users"][i]["win"].ToString();
                    LLobjs[i].GetComponent<UILabel>().text = data["users"][i]["loss"].ToString();
                }
                else if ((int)data["users"][i]["is_me"] == 1)
                {
                    Lobjs[i].GetComponent<UILabel>().text = "[00ff00]" + ((currentPage - 1) * 10 + (i + 1)).ToString() + ".[-]";
                    LNobjs[i].GetComponent<UILabel>().text = "[00ff00]" + data["users"][i]["username"].ToString() + "[-]";
                    LSobjs[i].GetComponent<UILabel>().text = "[00ff00]" + data["users"][i]["score"].ToString() + "[-]";
                    LWobjs[i].GetComponent<UILabel>().text = "[00ff00]" + data["users"][i]["win"].ToString() + "[-]";
                    LLobjs[i].GetComponent<UILabel>().text = "[00ff00]" + data["users"][i]["loss"].ToString() + "[-]";
                }
            }

        }
        else
        {
            print("fullboard gelirken fail oldu.");
        }
        yield return new WaitForEndOfFrame();
    }
    
    IEnumerator startOnlineGameFunction()
    {
        yield return new WaitForEndOfFrame();
    }

    IEnumerator startBotGameFunction()
    {
        yield return new WaitForEndOfFrame();
    }
    //  hashleme fonksiyonlari
    public string ComputeHash(string s)
    {
        MD5 md5 = MD5.Create();
        byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(s));
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hash.Length; i++)
        {
            sb.Append(hash[i].ToString("x2"));
        }
        return sb.ToString();
    }
    /// <summary>
    /// Cuts the URL at the first "&amp;hash=" so it can be printed without the hash; all URLs built
    /// here put the hash last, so no other parameter is lost. A URL without that marker is returned
    /// unchanged.
    /// </summary>
    string urlWithoutHash(string url)
    {
        int index = url.IndexOf("&hash=");
        return index < 0 ? url : url.Substring(0, index);
    }
    /// <summary>
    /// Self-restarting dot loop on both copies of the search label, stopped by its name.
    /// </summary>
    IEnumerator matchStartingText()
    {
        GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "MATCH STARTING.  ";
        GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "MATCH STARTING.  ";
        yield return new WaitForSeconds(0.65f);
        GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "MATCH STARTING.. ";
        GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "MATCH STARTING.. ";
        yield return new WaitForSeconds(0.65f);
        GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "MATCH STARTING...";
        GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "MATCH STARTING...";
        yield return new WaitForSeconds(0.65f);
        GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "MATCH STARTING   ";
        GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "MATCH STARTING   ";
        yield return new WaitForSeconds(0.65f);
        StartCoroutine("matchStartingText");
    }
    /// <summary>
    /// Loops on a fixed text until startGameApi stops it by name.
    /// </summary>
    IEnumerator playerFoundText() //player found ust text
    {
        GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "PLAYER FOUND!";
        GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "PLAYER FOUND!";
        yield return new WaitForSeconds(0.65f);
        GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "PLAYER FOUND!";
        GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "PLAYER FOUND!";
        yield return new WaitForSeconds(0.65f);
        GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "PLAYER FOUND!";
        GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "PLAYER FOUND!";
        yield return new WaitForSeconds(0.65f);
        GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "PLAYER FOUND!";
        GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "PLAYER FOUND!";
        yield return new WaitForSeconds(0.65f);
        StartCoroutine("playerFoundText");
	}
	/// <summary>
	/// Dot loop shown while the opponent search screen is open; startGameApi stops it by name.
	/// </summary>
	IEnumerator searchingPlayerText()
	{
		GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "SEARCHING A PLAYER.  ";
		GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "SEARCHING A PLAYER.  ";
		yield return new WaitForSeconds(0.65f);
		GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "SEARCHING A PLAYER.. ";
		GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "SEARCHING A PLAYER.. ";
		yield return new WaitForSeconds(0.65f);
		GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "SEARCHING A PLAYER...";
		GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "SEARCHING A PLAYER...";
		yield return new WaitForSeconds(0.65f);
		GameObject.Find("searchingPlayer_mp").gameObject.GetComponent<UILabel>().text = "SEARCHING A PLAYER   ";
		GameObject.Find("searchingPlayer_mpS").gameObject.GetComponent<UILabel>().text = "SEARCHING A PLAYER   ";
		yield return new WaitForSeconds(0.65f);
		StartCoroutine("searchingPlayerText");
	}
	
	/// <summary>
	/// Chooses a side at random, starts the search text, requests a user list for getOpponentUsers
	/// and shows the search dummies.
	/// </summary>
	void sideDestiny () 
	{
		PlayerPrefs.SetInt("currentSide",UnityEngine.Random.Range(0,2));
		StartCoroutine("searchingPlayerText");
		string url = "http://game-api.example/games/futboloyunu/import.php?getUsers&hash="+PlayerPrefs.GetString("currentHash");
		StartCoroutine(getRequest(url,0,false,"getOpponentUsers",0));
		for (int i = 0; i < dummiesForMP.Length; i++)
        {
            dummiesForMP[i].SetActive(true);
        }
    }

    /// <summary>
    /// Enters room 1 only when the network is there, MainScript's entry flag allows it and no
    /// multiplayer match is running; with at least 100 gold it records the room, asks for opponents
    /// and clears the entry flag so repeat taps send nothing while it stays false.
    /// </summary>
    public void mpRoom_1()
    {
        if (PlayerPrefs.GetString("netStatus_") == "NetVerified" && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().mpRoomEnterSpamFlag && PlayerPrefs.GetInt("isMultiplayer_") == 0)
        {
            print("mp room 1");
            if (PlayerPrefs.GetInt("currentGold_") >= 100)
            {
                PlayerPrefs.SetString("lastJoinedRoomId", "1");
                // All three rooms send the same request; the stored room id later decides which
                // online count to use and how much gold to take.
                string url = "http://game-api.example/games/futboloyunu/import.php?getUsers2&user_id="+PlayerPrefs.GetString("myUserID")+"&score_limit=200"+"&hash="+PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url, 0, false, "getOpponentUsers", 0));
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().mpRoomEnterSpamFlag = false;

            }
            else
            {
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().insuffGoldOpen();
            }

       
        }
    }
    public void mpRoom_2()
    {
        if (PlayerPrefs.GetString("netStatus_") == "NetVerified" && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().mpRoomEnterSpamFlag && PlayerPrefs.GetInt("isMultiplayer_") == 0)
        {
            print("mp room 1");
            // Room 2 needs 300 gold, the same amount getOpponentUsers takes for it.
            if (PlayerPrefs.GetInt("currentGold_") >= 300)
            {
                PlayerPrefs.SetString("lastJoinedRoomId", "2");
                string url = "http://game-api.example/games/futboloyunu/import.php?getUsers2&user_id="+PlayerPrefs.GetString("myUserID")+"&score_limit=200"+"&hash="+PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url, 0, false, "getOpponentUsers", 0));
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().mpRoomEnterSpamFlag = false;
            }
            else
            {
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().insuffGoldOpen();
            }
        }
    }
    public void mpRoom_3()
    {
        if (PlayerPrefs.GetString("netStatus_") == "NetVerified" && GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().mpRoomEnterSpamFlag && PlayerPrefs.GetInt("isMultiplayer_") == 0)
        {
            print("mp room 1");
            // Room 3 needs 1000 gold, the same amount getOpponentUsers takes for it.
            if (PlayerPrefs.GetInt("currentGold_") >= 1000)
            {
                PlayerPrefs.SetString("lastJoinedRoomId", "3");
                string url = "http://game-api.example/games/futboloyunu/import.php?getUsers2&user_id="+PlayerPrefs.GetString("myUserID")+"&score_limit=200"+"&hash="+PlayerPrefs.GetString("currentHash");
                StartCoroutine(getRequest(url, 0, false, "getOpponentUsers", 0));
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().mpRoomEnterSpamFlag = false;
            }
            else
            {
                GameObject.Find("MainObj").gameObject.GetComponent<MainScript>().insuffGoldOpen();
            }
        }
    }
    /// <summary>
    /// Sends startGame for the opponent at selectedOpponentHomeArrayId, so that index must be set
    /// before this runs; the reply goes to startGameApi.
    /// </summary>
    IEnumerator multiMatchStarting(int WhichOppFound)
    {
        string url = "http://game-api.example/games/futboloyunu/import.php?startGame&user_id=" + PlayerPrefs.GetString("myUserID") + "&other_user=" + opponentId[selectedOpponentHomeArrayId] + "&phone_id=" + PlayerPrefs.GetString("phone_id") + "&hash=" + PlayerPrefs.GetString("currentHash");
        StartCoroutine(getRequest(url, 0, false, "startGameApi", 0));
	    print(urlWithoutHash(url));
        yield return new WaitForEndOfFrame();
    }

	/// <summary>
	/// Every frame, enables the green OK button only for a nickname that is not empty, not the
	/// placeholder and at most 16 characters; for example 17 characters shows red. The second test
	/// is the exact opposite of the first, so one of the two always runs.
	/// </summary>
	void Update () 
	{
        if (nicknameField.GetComponent<UILabel>().text==string.Empty || nicknameField.GetComponent<UILabel>().text == "Enter a Nickname" || nicknameField.GetComponent<UILabel>().text.Length>16)
        {
            regButtonDisabled();
        }
        else if (nicknameField.GetComponent<UILabel>().text != string.Empty && nicknameField.GetComponent<UILabel>().text !="Enter a Nickname" && nicknameField.GetComponent<UILabel>().text.Length <= 16)
        {
            regButtonEnabled();
        }
        // Pressing K starts the disconnect countdown with the current timeScale; it does anything
        // only when isMultiplayer_ is 1.
        if (Input.GetKeyDown(KeyCode.K))
        {
            StartCoroutine("netProblemDetectedNumMine", Time.timeScale);
        }
	}


}
