// Host program standing in for the engine: reads the player's commands from standard input and runs the game for them.
using System;
using UnityEngine;

public static class Program {

	public static void Main () {
		Host.Boot ();
		Host host = new Host ();
		string line;
		while (!Engine.quitRequested && (line = Console.ReadLine ()) != null) host.Execute (line);
	}
}
