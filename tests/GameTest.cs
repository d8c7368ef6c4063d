using System;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one game per process.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Runs the game through the host program, as it joins the game's code: a fresh device on the
/// loading screen, the host's scene and its commands. No script may throw.
/// </summary>
public abstract class GameTest : IDisposable {
	readonly Host host = new Host ();
	readonly TextWriter console = Console.Out;
	GameServer.Server server;

	protected GameTest () {
		Console.SetOut (TextWriter.Null);
		Environment.SetEnvironmentVariable (WWW.BaseVariable, null);
		Host.Boot ();
	}

	public void Dispose () {
		if (server != null) server.Dispose ();
		Environment.SetEnvironmentVariable (WWW.BaseVariable, null);
		Console.SetOut (console);
		Assert.Empty (Engine.errors);
	}

	/// <summary>The server stand-in on a free port of this machine, where the game's requests go.</summary>
	protected void Online () {
		server = new GameServer.Server (Path.Combine (AppContext.BaseDirectory, "players.json"), GameServer.Server.FreePort ());
		Environment.SetEnvironmentVariable (WWW.BaseVariable, "http://127.0.0.1:" + server.Port);
	}

	/// <summary>Runs host commands; returns what the game and the host printed.</summary>
	protected string Do (params string[] lines) {
		StringBuilder s = new StringBuilder ();
		foreach (string l in lines) s.Append (host.Execute (l));
		return s.ToString ();
	}

	protected static GameObject Obj (string name) { return Scene.Get (name); }
	protected static T Get<T> (string name) { return Scene.Get (name).GetComponent<T> (); }
	protected static string Label (string name) { return Get<UILabel> (name).text; }
	protected static MainScript M { get { return Get<MainScript> ("MainObj"); } }
	protected static int Gold { get { return PlayerPrefs.GetInt ("currentGold_"); } }

	/// <summary>The main menu of a first launch, its reward panel closed with the back key.</summary>
	protected void Menu () {
		Do ("wait 1.2", "key Escape", "wait 0.5");
	}

	protected void OnePlayerMatch () {
		Menu ();
		Do ("send MainMenuButtonsPanel onePlayerStart", "key Y", "wait 0.5", "send MainMenuButtonsPanel onePlayergo", "wait 0.5");
	}

	protected void TwoPlayerMatch () {
		Menu ();
		Do ("send MainMenuButtonsPanel twoPlayerStart", "key Y", "wait 0.5", "send MainMenuButtonsPanel twoPlayersgo", "wait 0.5");
	}

	/// <summary>Goals one after another, each round restarted before the next.</summary>
	protected void Goals (string trigger, int count) {
		for (int i = 0; i < count; i++) Do ("touch Top " + trigger, "wait 1.6");
	}

	/// <summary>Online for the first time: connects, registers the nickname and logs in.</summary>
	protected void Register (string nick) {
		Do ("send \"Online Root\" startFake", "wait 5", "type nicknameField " + nick, "send \"Online Root\" tryRegisterUsername", "wait 8");
	}

	/// <summary>The server stand-in, and the player on it as Tester.</summary>
	protected void OnlinePlayer () {
		Online ();
		Menu ();
		Register ("Tester");
	}

	/// <summary>Counts who is online, enters room 1 and waits for the match against the opponent found.</summary>
	protected void OnlineMatch () {
		Do ("send \"Online Root\" getHourlyOnlineCount", "setpref currentGold_ 500", "send \"Online Root\" mpRoom_1", "wait 12");
	}
}
