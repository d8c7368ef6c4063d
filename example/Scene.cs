// Host program standing in for the engine: builds in code the objects of scene 0 (loading screen) and scene 1 (the game) that the scripts look up.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Load builds a scene as bare objects carrying the components the game scripts expect; Get finds
/// them by name, and Fill gives the queued scripts placeholder values once every hand-set field is
/// in place.
/// </summary>
public static class Scene {

	/// <summary>
	/// Every object Make created, oldest first; Get searches it from the newest end.
	/// </summary>
	static readonly List<GameObject> made = new List<GameObject> ();
	static readonly List<Component> toFill = new List<Component> ();

	// controlButtons[i], found by these names once made active.
	static readonly string[] controls = { "onePlayer_oneButtonMode", "twoPlayers_oneButtonMode", "onePlayer_twoButtonsMode", "twoPlayers_TwoButtonsMode",
		"penaltyMode_oneButtonMode", "multiplayer_RedoneButtonMode", "multiplayer_RedtwoButtonsMode", "multiplayer_BlueoneButtonMode",
		"multiplayer_BluetwoButtonsMode", "cpuvscpuModeButtons" };
	// Labels that the scripts only find by name.
	static readonly string[] labels = { "playerinfo_Red", "playerinfo_Blue", "musicByCredit", "searchingPlayer_mp", "searchingPlayer_mpS",
		"RedNickSearchingPlayer_mp", "RedNickSearchingPlayer_mpS", "BlueNickSearchingPlayer_mp", "BlueNickSearchingPlayer_mpS",
		"RedRank_mp", "RedRank_mpS", "BlueRank_mp", "BlueRank_mpS", "startingMultiplayerMatchBackground_" };
	/// <summary>
	/// Each name begins with a color before "power", which Load turns into the pickup's
	/// thisPowerUp.
	/// </summary>
	static readonly string[] pickups = { "YELLOWpowerupballBiggerObj", "YELLOWpowerupballSmallerObj",
		"GREENpowerupHeadOwnIncrease", "GREENpowerupHeadOppDecrease", "GREENpowerupPlayerJumpIncrease", "GREENpowerupPlayerOppFreeze",
		"GREENpowerupBasketSmaller", "GREENpowerupBasketOwnDecrease", "GREENpowerupBasketOppIncrease",
		"REDpowerupHeadOppIncrease", "REDpowerupHeadOwnDecrease", "REDpowerupPlayerJumpDecrease", "REDpowerupPlayerOwnFreeze",
		"REDpowerupBasketBigger", "REDpowerupBasketOppDecrease", "REDpowerupBasketOwnIncrease" };
	// Limb name, kind and side; CheckOnGorund reads the names of the lower legs.
	static readonly string[][] limbs = { new[] { "LowerLeg_Left_jnt", "leg", "Left" }, new[] { "LowerLeg_Right_jnt", "leg", "Right" },
		new[] { "Arm_Left_jnt", "arm", "Left" }, new[] { "Arm_Right_jnt", "arm", "Right" }, new[] { "Spine_jnt", "spine", "" }, new[] { "Head_jnt", "head", "" } };
	/// <summary>
	/// Array lengths by field name for Fill; any other array it fills gets 2 items.
	/// </summary>
	static readonly Dictionary<string, int> lengths = new Dictionary<string, int> {
		{ "inProgressTournament", 4 }, { "nick_", 7 }, { "puan_", 7 }, { "Lobjs", 10 }, { "LNobjs", 10 }, { "LSobjs", 10 },
		{ "LWobjs", 10 }, { "LLobjs", 10 }, { "goldBarLabels", 3 }, { "Red_formalar", 6 }, { "Blue_formalar", 6 } };
	static readonly Type[] makeable = { typeof (GameObject), typeof (Texture), typeof (Texture2D), typeof (AudioClip), typeof (Material), typeof (AnimationCurve) };
	// Objects that start shown although their names say panel, and others that start hidden (the game opens them).
	static readonly string[] shown = { "mainMenuPanel", "MultiRematchRequestPanelCancelButton" };
	static readonly string[] hidden = { "startSecondMatchAfterFirstWininTournament", "getRewardAfterFirstLoseinTournament",
		"getRewardAfterSecondWininTournament", "getRewardAfterSecondLoseinTournament", "champLabel", "runnerupLabel" };

	/// <summary>Any object the builder made, even inactive (the newest of that name), else an active one the game made.</summary>
	public static GameObject Get (string name) {
		GameObject found = null;
		for (int i = made.Count - 1; i >= 0; i--) {
			GameObject g = made [i];
			// From newest to oldest, the first match is kept unless an older one is active in the
			// hierarchy while it is not: a newer hidden and an older shown InGamePanel give the
			// older. Destroyed entries are skipped.
			if (g != null && g.name == name && (found == null || (g.activeInHierarchy && !found.activeInHierarchy))) found = g;
		}
		// With no built object of that name, GameObject.Find can still return an active one made
		// elsewhere, such as a spawned pickup copy.
		return found ?? GameObject.Find (name);
	}

	public static void Load (int index) {
		// The list is emptied for the loading screen and on the first frame; otherwise objects
		// from earlier loads stay findable, minus the destroyed ones.
		if (index == 0 || Time.frameCount == 0) made.Clear ();
		made.RemoveAll (g => g == null);
		toFill.Clear ();
		if (index == 0) {
			// Scene 0 holds only the loading text and the loadingScene script that points at it.
			GameObject text = Make ("loadingText", null, typeof (UnityEngine.UI.Text));
			Make ("Loading", null, typeof (loadingScene)).GetComponent<loadingScene> ().loadingText = text;
			return;
		}
		GameObject main = Scripted ("MainObj", null, typeof (MainScript), typeof (Customization));
		MainScript m = main.GetComponent<MainScript> ();
		// Values set by hand before Fill stay, since Fill only fills empty fields; countries and
		// countriesIOC line up by index, Turkey with TUR.
		m._timeScale = 1;
		m.countries.AddRange (new[] { "Turkey", "Germany", "Brazil", "Spain" });
		m.countriesIOC.AddRange (new[] { "TUR", "GER", "BRA", "ESP" });
		m.MainMenuButtonsPanel_ = Scripted ("MainMenuButtonsPanel", null, typeof (MainMenuScript));
		GameObject plugins = Scripted ("PluginDeposu", null, typeof (adsManager), typeof (Player_AI2), typeof (selnonia_ads));
		selnonia_ads ads = plugins.GetComponent<selnonia_ads> ();
		ads.AdsUnitInGamePanel = Widget ("AdsUnitInGamePanel", null, false);
		ads.AdsUnitInGame = Widget ("AdsUnitInGame", ads.AdsUnitInGamePanel, true);
		ads.AdsUnitInGame.AddComponent<UITexture> ();
		GameObject buttons = Scripted ("ControlButtonsPanel", null, typeof (PlayerButtonControls));
		// controlButtons[i] is the object named controls[i]; all start hidden.
		m.controlButtons = Array.ConvertAll (controls, n => Widget (n, buttons, false));
		Scripted ("Main Camera", null, typeof (Camera), typeof (FPSDisplay));
		Scripted ("effectSource", null, typeof (effectController), typeof (AudioSource)).tag = "effectSource";

		m.OnlinePanel = Widget ("OnlinePanel", null, true);
		GameObject root = Scripted ("Online Root", m.OnlinePanel, typeof (ApiClass_));
		ApiClass_ api = root.GetComponent<ApiClass_> ();
		api.OnlineRootPanel = root;
		api.ConnectingToserverPanel = Widget ("ConnectingToserver", root, false);
		// One object serves as both the API's register panel and MainScript's
		// firstRegisterScreenPanel.
		api.RegisterScreenPanel = m.firstRegisterScreenPanel = Widget ("RegisterScreen", root, false);
		Widget ("statusregLabel_", api.RegisterScreenPanel, true);
		api.LoggingScreenPanel = Widget ("LoggingScreen", root, false);
		Widget ("ldslds", api.LoggingScreenPanel, true);
		api.joinRoomPanel_ = m.joinRoomPanelObj = Widget ("joinRoomPanelObj", null, false);
		api.endDummyBlue1 = Dummy ("endDummyBlue1");
		api.endDummyBlue2 = Dummy ("endDummyBlue2");
		api.endDummyRed1 = Dummy ("endDummyRed1");
		api.endDummyRed2 = Dummy ("endDummyRed2");
		// These four are made only so objects of these names exist; no field is set to them here.
		foreach (string n in new[] { "mpBluePlayer1Dummy", "mpBluePlayer2Dummy", "mpRedPlayer1Dummy", "mpRedPlayer2Dummy" }) Dummy (n);

		m.ingamePanel = Widget ("InGamePanel", null, false);
		foreach (string n in new[] { "resumeButton", "rematchButton", "menuButton" }) Widget (n, m.ingamePanel, true);
		m.quitPanelObj = Widget ("quitPanelObj", null, false);
		Widget ("quittimercounter", m.quitPanelObj, true);
		foreach (string n in labels) Widget (n, null, true);

		// Top carries 3D and 2D bodies and colliders alike.
		m._Top = Scripted ("Top", null, typeof (ballStart), typeof (goalScript), typeof (Rigidbody), typeof (Rigidbody2D), typeof (BoxCollider), typeof (Collider2D));
		Scripted ("SoccerBall", m._Top, typeof (powerUps_), typeof (BoxCollider));
		// The sides mirror each other along z: blue at -7.36 and -3, red at 7.36 and 3.
		Player ("BluePlayer1", "player1_1", -7.36f);
		Player ("BluePlayer2", "player1_2", -3f);
		Player ("RedPlayer1", "player2_1", 7.36f);
		Player ("RedPlayer2", "player2_2", 3f);
		foreach (string n in new[] { "redGoalTrigger", "blueGoalTrigger", "redAutTrigger", "blueAutTrigger", "Ground" }) {
			GameObject t = Make (n, null, typeof (BoxCollider));
			t.tag = n;
			// Each object is tagged with its own name; all but Ground are triggers.
			t.GetComponent<BoxCollider> ().isTrigger = n != "Ground";
		}
		foreach (string n in new[] { "areaEffectorRight", "areaEffectorLeft" }) Make (n, null, typeof (areaEffector), typeof (Collider2D));
		foreach (string n in new[] { "shooterLeft", "shooterRight" }) Make ("New Sprite", Make (n, null, typeof (shooterShoot), typeof (Collider2D)), typeof (SpriteRenderer));
		// Made with Make, not Scripted, so Fill does not touch the pickups' scripts.
		GameObject[] ups = Array.ConvertAll (pickups, n => Make (n, null, typeof (powerUps_Taken), typeof (BoxCollider)));
		// The kind is the lowercased text before "power": "REDpowerupBasketBigger" has power at
		// index 3 and gives "red".
		foreach (GameObject u in ups) u.GetComponent<powerUps_Taken> ().thisPowerUp = u.name.Substring (0, u.name.IndexOf ("power")).ToLower ();
		// Set by name through reflection, with no effect if powerUps_ has no matching public
		// field.
		Set (Get ("SoccerBall").GetComponent<powerUps_> (), "powerUpObjs", ups);

		// Last, after every hand-set field, so placeholders go only where nothing was set.
		foreach (Component c in toFill) Fill (c);
	}

	static GameObject Make (string name, GameObject parent, params Type[] types) {
		GameObject g = new GameObject (name);
		// Parented before the components are added; every object goes into made.
		if (parent != null) g.transform.parent = parent.transform;
		foreach (Type t in types) g.AddComponent (t);
		made.Add (g);
		return g;
	}

	/// <summary>An object whose game scripts get their empty public fields filled once the scene stands.</summary>
	static GameObject Scripted (string name, GameObject parent, params Type[] types) {
		GameObject g = Make (name, parent, types);
		// Types that are not MonoBehaviours are added but never queued for Fill.
		foreach (Type t in types) if (typeof (MonoBehaviour).IsAssignableFrom (t)) toFill.Add (g.GetComponent (t));
		return g;
	}

	/// <summary>A panel, button or label: cheap and uniform.</summary>
	static GameObject Widget (string name, GameObject parent, bool active) {
		// Every widget carries the same three components, so a script may treat it as a label, a
		// sprite or a collider.
		GameObject g = Make (name, parent, typeof (UILabel), typeof (UISprite), typeof (BoxCollider));
		g.SetActive (active);
		return g;
	}

	static GameObject Dummy (string name) {
		GameObject g = Make (name, null);
		Make ("Base_mesh", g, typeof (SkinnedMeshRenderer));
		return g;
	}

	static void Player (string name, string tag, float z) {
		GameObject p = Make (name, null, typeof (PlayerController2), typeof (Rigidbody));
		p.transform.position = new Vector3 (0, 0.36f, z);
		Make ("Base_mesh", p, typeof (SkinnedMeshRenderer));
		for (int i = 0; i < limbs.Length; i++) {
			string[] s = limbs [i];
			// Limb names are prefixed with the player's, e.g. BluePlayer1LowerLeg_Left_jnt, and
			// each limb gets the team tag, which powerUps_ reads to tell blue (player1_) from red
			// (player2_).
			GameObject l = Make (name + s [0], p, typeof (CheckOnGorund), typeof (BoxCollider));
			l.tag = tag;
			// Limbs stack up by 0.2: legs at y -0.3 and -0.1, arms 0.1 and 0.3, spine 0.5, head
			// 0.7.
			l.transform.localPosition = new Vector3 (0, i * 0.2f - 0.3f, 0);
			CheckOnGorund c = l.GetComponent<CheckOnGorund> ();
			c.isThisLeg = s [1] == "leg";
			c.isThisArm = s [1] == "arm";
			c.isThisSpine = s [1] == "spine";
			c.isThisHead = s [1] == "head";
			// Only legs and arms get a side name; spine and head keep just their flag.
			if (c.isThisLeg) c.thisLegName = s [2];
			if (c.isThisArm) c.thisArmName = s [2];
		}
	}

	/// <summary>Sets a public field by name if the script has it, so scripts still being written don't break the build.</summary>
	static void Set (Component c, string field, object value) {
		FieldInfo f = c == null ? null : c.GetType ().GetField (field);
		// Nothing happens when the component is null, the field is missing or the value does not
		// fit its type.
		if (f != null && f.FieldType.IsInstanceOfType (value)) f.SetValue (c, value);
	}

	/// <summary>Fills each empty public field the scene would set: objects, arrays of them, art and sound placeholders, curves, lists.</summary>
	static void Fill (Component c) {
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			object v = f.GetValue (c);
			Type t = f.FieldType;
			if (t.IsArray && (v == null || ((Array)v).Length == 0) && Array.IndexOf (makeable, t.GetElementType ()) >= 0) {
				// E.g. Red_formalar, a Texture[], gets 6 Texture2D named Red_formalar0 to
				// Red_formalar5; non-empty arrays are kept.
				Array a = Array.CreateInstance (t.GetElementType (), lengths.TryGetValue (f.Name, out int n) ? n : 2);
				for (int i = 0; i < a.Length; i++) a.SetValue (Create (t.GetElementType (), f.Name + i), i);
				f.SetValue (c, a);
			} else if (t == typeof (List<string>) && (v == null || ((List<string>)v).Count == 0)) {
				// An empty string list becomes 50 empty strings, so reads at indexes 0 to 49 work.
				f.SetValue (c, new List<string> (Array.ConvertAll (new string [50], s => "")));
			} else if (v == null || (v is UnityEngine.Object o && o == null)) {
				object created = Create (t, f.Name);
				if (created != null) f.SetValue (c, created);
			}
		}
	}

	static object Create (Type t, string name) {
		if (t == typeof (GameObject)) {
			string n = name.ToLower ();
			// Names containing panel in any case, ending in Obj or listed in hidden start inactive
			// unless listed in shown: mainMenuPanel is shown, tournamentModePanel hidden, a name
			// like blueKale shown.
			bool panel = n.Contains ("panel") || name.EndsWith ("Obj") || Array.IndexOf (hidden, name) >= 0;
			return Widget (name, null, !panel || Array.IndexOf (shown, name) >= 0);
		}
		if (t == typeof (Texture) || t == typeof (Texture2D)) return new Texture2D (1, 1) { name = name };
		// A trailing Clip is dropped from the name: punchClip becomes punch.
		if (t == typeof (AudioClip)) return new AudioClip { name = name.EndsWith ("Clip") ? name.Substring (0, name.Length - 4) : name };
		if (t == typeof (Material)) return new Material (Shader.Find ("Standard"));
		if (t == typeof (AnimationCurve)) return AnimationCurve.EaseInOut (0, 0, 1, 1);
		return null;
	}
}
