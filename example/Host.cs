// Host program standing in for the engine: boots the game and runs the player's commands, one line at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Holds no state: each Execute parses one line and acts directly on Engine, Scene, Input,
/// PlayerPrefs and the scene's objects.
/// </summary>
public class Host {

	/// <summary>A fresh device on the loading screen.</summary>
	public static void Boot () {
		Engine.Reset ();
		// The loader is set before LoadScene so that scene 0 is built by Scene.Load.
		Engine.sceneLoader = Scene.Load;
		Engine.LoadScene (0);
	}

	/// <summary>Runs one command; returns everything printed meanwhile (the game's lines too), which also goes to the console.</summary>
	public string Execute (string line) {
		TextWriter console = Console.Out;
		Tee tee = new Tee (console);
		Console.SetOut (tee);
		try {
			Run (line);
		} catch (Exception e) {
			// A failing command becomes one printed error line, so the reading loop goes on; for a
			// reflected call the inner exception's message is shown.
			Console.WriteLine ("error: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException.Message : e.Message));
		} finally {
			// Restored even after a failure, so the next Execute wraps the real console, not this
			// Tee.
			Console.SetOut (console);
		}
		return tee.text.ToString ();
	}

	void Run (string line) {
		int hash = line.IndexOf ('#');
		// A '#' starts a comment only at the line's start or after whitespace: "wait 1 # settle"
		// becomes "wait 1 ", while "a#b" stays whole.
		if (hash >= 0 && (hash == 0 || char.IsWhiteSpace (line [hash - 1]))) line = line.Substring (0, hash);
		string rest = line;
		string cmd = Next (ref rest);
		if (cmd == null) return;
		if (cmd == "wait") {
			// Parsed with the invariant culture, so "0.5" reads alike in any locale; a missing
			// amount throws and Execute reports it.
			Engine.Run (float.Parse (Next (ref rest), CultureInfo.InvariantCulture));
		} else if (cmd == "key") {
			Input.Press (Enum.Parse<KeyCode> (Next (ref rest), true));
		} else if (cmd == "net") {
			Application.internetReachability = Next (ref rest) == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
		} else if (cmd == "send") {
			string name = Next (ref rest), method = Next (ref rest), arg = Next (ref rest);
			// GameObject.Find sees only active objects, unlike Lookup, which also finds inactive
			// ones the scene builder made.
			GameObject g = GameObject.Find (name);
			if (g == null) Console.WriteLine ("error: send " + name + ": no active object of that name");
			else if (arg == null) g.SendMessage (method);
			else g.SendMessage (method, Arg (arg));
		} else if (cmd == "setpref") {
			// A missing value becomes ""; a value that parses as an integer is stored as an int,
			// anything else as a string.
			string key = Next (ref rest), value = Next (ref rest) ?? "";
			if (int.TryParse (value, out int i)) PlayerPrefs.SetInt (key, i);
			else PlayerPrefs.SetString (key, value);
		} else if (cmd == "pref") {
			string key = Next (ref rest);
			Console.WriteLine ("pref " + key + " = " + PlayerPrefs.GetInt (key) + " \"" + PlayerPrefs.GetString (key) + "\"");
		} else if (cmd == "touch" || cmd == "leave") {
			GameObject a = Lookup (Next (ref rest)), b = Lookup (Next (ref rest));
			// Each object gets the messages about the other's colliders.
			Contact (a, b, cmd == "touch");
			Contact (b, a, cmd == "touch");
		} else if (cmd == "type") {
			GameObject g = Lookup (Next (ref rest));
			g.GetComponent<UILabel> ().text = rest;
		} else if (cmd == "label") {
			GameObject g = Lookup (Next (ref rest));
			UILabel l = g.GetComponent<UILabel> ();
			UnityEngine.UI.Text t = g.GetComponent<UnityEngine.UI.Text> ();
			Console.WriteLine ("label " + Q (g.name) + " = \"" + (l != null ? l.text : t != null ? t.text : "") + "\"" + (l == null && t == null ? " (no label)" : ""));
		} else if (cmd == "active") {
			GameObject g = Lookup (Next (ref rest));
			Console.WriteLine ("active " + Q (g.name) + " = " + g.activeSelf + " (in hierarchy " + g.activeInHierarchy + ")");
		} else if (cmd == "get") {
			GameObject g = Lookup (Next (ref rest));
			string path = Next (ref rest);
			// The first part names a component type, each later part a field or property of the
			// previous value: "MainScript.countries.Count" reads the list, then its Count.
			string[] p = path.Split ('.');
			Component c = g.GetComponent (FindType (p [0]));
			if (c == null) throw new Exception (g.name + " has no " + p [0]);
			object v = c;
			for (int i = 1; i < p.Length; i++) v = Member (v, p [i]);
			Console.WriteLine ("get " + Q (g.name) + " " + path + " = " + Show (v));
		} else {
			Console.WriteLine ("error: unknown command " + cmd);
		}
	}

	/// <summary>Takes the next word, or a name in double quotes, off the front of the line.</summary>
	static string Next (ref string rest) {
		rest = rest.TrimStart ();
		if (rest.Length == 0) return null;
		int end;
		string word;
		if (rest [0] == '"') {
			// A quoted name may hold spaces and, if unclosed, runs to the line's end; for the line
			// "Main Camera" Shake 2 the word is Main Camera and rest becomes Shake 2.
			end = rest.IndexOf ('"', 1);
			if (end < 0) end = rest.Length;
			word = rest.Substring (1, end - 1);
			end++;
		} else {
			end = rest.IndexOfAny (new[] { ' ', '\t' });
			if (end < 0) end = rest.Length;
			word = rest.Substring (0, end);
		}
		rest = end >= rest.Length ? "" : rest.Substring (end).Trim ();
		return word;
	}

	static string Q (string name) {
		return name.Contains (" ") ? "\"" + name + "\"" : name;
	}

	static object Arg (string s) {
		// Integers are tried first: "3" is sent as int 3, "0.5" as a float, "Red" as a string.
		if (int.TryParse (s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
		if (float.TryParse (s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		return s;
	}

	static GameObject Lookup (string name) {
		GameObject g = name == null ? null : Scene.Get (name);
		if (g == null) throw new Exception ("no object " + name);
		return g;
	}

	/// <summary>The contact messages from b that a's scripts have, for each kind of collider b carries.</summary>
	static void Contact (GameObject a, GameObject b, bool begin) {
		SendMessageOptions o = SendMessageOptions.DontRequireReceiver;
		Collider c3 = b.GetComponent<Collider> ();
		Collider2D c2 = b.GetComponent<Collider2D> ();
		if (c3 != null) {
			a.SendMessage (begin ? "OnTriggerEnter" : "OnTriggerExit", c3, o);
			// The contact point is the midpoint of the two positions: objects at z -3 and z 3 meet
			// at z 0.
			a.SendMessage (begin ? "OnCollisionEnter" : "OnCollisionExit", new Collision (b, (a.transform.position + b.transform.position) / 2), o);
		}
		if (c2 != null) {
			a.SendMessage (begin ? "OnTriggerEnter2D" : "OnTriggerExit2D", c2, o);
			a.SendMessage (begin ? "OnCollisionEnter2D" : "OnCollisionExit2D", new Collision2D (b), o);
		}
	}

	static Type FindType (string name) {
		// The game's assembly is searched first, so its type shadows an engine type of the same
		// simple name.
		foreach (Assembly a in new[] { typeof (MainScript).Assembly, typeof (GameObject).Assembly })
			foreach (Type t in a.GetTypes ())
				if (t.Name == name && typeof (Component).IsAssignableFrom (t)) return t;
		throw new Exception ("no component type " + name);
	}

	static object Member (object o, string name) {
		BindingFlags b = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
		// Base types are walked because GetField and GetProperty miss a base class's private
		// members; at each level a field wins over a property.
		for (Type t = o.GetType (); t != null; t = t.BaseType) {
			FieldInfo f = t.GetField (name, b);
			if (f != null) return f.GetValue (o);
			PropertyInfo p = t.GetProperty (name, b);
			if (p != null) return p.GetValue (o);
		}
		throw new Exception ("no member " + name + " in " + o.GetType ().Name);
	}

	static string Show (object v) {
		// A destroyed Unity object equals null through its overloaded ==, so it prints null too.
		if (v == null || (v is UnityEngine.Object o && o == null)) return "null";
		// Tested before IEnumerable, so a string prints quoted, not as a list of characters.
		if (v is string s) return "\"" + s + "\"";
		if (v is float f) return f.ToString (CultureInfo.InvariantCulture);
		if (v is IEnumerable e) {
			List<string> items = new List<string> ();
			foreach (object x in e) items.Add (Show (x));
			return "[" + string.Join (", ", items) + "]";
		}
		return v.ToString ();
	}

	/// <summary>Writes to the console and keeps a copy.</summary>
	class Tee : TextWriter {
		public readonly StringBuilder text = new StringBuilder ();
		readonly TextWriter to;
		public Tee (TextWriter to) { this.to = to; }
		public override Encoding Encoding { get { return to.Encoding; } }
		/// <summary>
		/// The base TextWriter's other writes, WriteLine included, end in these two, so every
		/// character is both kept and passed on.
		/// </summary>
		public override void Write (char c) { text.Append (c); to.Write (c); }
		public override void Write (string s) { text.Append (s); to.Write (s); }
	}
}
