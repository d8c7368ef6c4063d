// Stand-in of the engine's application services (not the engine): platform, scene loading,
// saved data, screen, logging and the web requests of WWW.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor, WindowsEditor, LinuxEditor, Android, IPhonePlayer, LinuxPlayer }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>The game's target, a phone; the host may set another.</summary>
		public static RuntimePlatform platform = RuntimePlatform.Android;
		/// <summary>Reachable unless the host cuts the network.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>Progress rises to 0.9; the level loads once allowSceneActivation is set.</summary>
		public static AsyncOperation LoadLevelAsync (int index)
		{
			AsyncOperation op = new AsyncOperation { level = index };
			Engine.loads.Add (op);
			return op;
		}
		public static void OpenURL (string url) { Debug.Log ("[OpenURL] " + url); }
		public static void Quit ()
		{
			Debug.Log ("[Quit]");
			Engine.quitRequested = true;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal int level, steps;
		public float progress;
		public bool allowSceneActivation = true;
		public bool isDone;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		public static int GetInt (string key) { return GetInt (key, 0); }
		public static int GetInt (string key, int otherwise) { return values.TryGetValue (key, out object v) && v is int i ? i : otherwise; }
		public static void SetInt (string key, int value) { values [key] = value; }
		public static string GetString (string key) { return GetString (key, ""); }
		public static string GetString (string key, string otherwise) { return values.TryGetValue (key, out object v) && v is string s ? s : otherwise; }
		public static void SetString (string key, string value) { values [key] = value; }
		public static void DeleteAll () { values.Clear (); }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogWarning (object message) { Console.WriteLine ("Warning: " + message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	public class WWWForm { }

	/// <summary>
	/// Fetches its address over HTTP before the constructor returns. Every request goes to the base
	/// address in the environment variable GAME_SERVER_URL, on this machine, in place of the
	/// address's own host; path and query stay. Without it, or with the network cut, it fails.
	/// </summary>
	public class WWW : IDisposable
	{
		public const string BaseVariable = "GAME_SERVER_URL";
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };

		public byte[] bytes { get; private set; }
		public string text { get; private set; }
		public string error { get; private set; }
		public bool isDone { get { return true; } }
		public Texture2D texture { get { return new Texture2D (1, 1); } }

		public WWW (string url)
		{
			bytes = new byte[0];
			text = "";
			string server = Environment.GetEnvironmentVariable (BaseVariable);
			if (Application.internetReachability == NetworkReachability.NotReachable) {
				error = "Cannot resolve destination host";
			} else if (string.IsNullOrEmpty (server) || !new Uri (server).IsLoopback) {
				error = "Cannot connect to destination host (" + BaseVariable + " names no server on this machine)";
			} else {
				try {
					HttpResponseMessage r = client.GetAsync (server.TrimEnd ('/') + new Uri (url).PathAndQuery).GetAwaiter ().GetResult ();
					bytes = r.Content.ReadAsByteArrayAsync ().GetAwaiter ().GetResult ();
					text = System.Text.Encoding.UTF8.GetString (bytes);
					if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
				} catch (Exception e) {
					error = e.Message;
				}
			}
		}

		public static string EscapeURL (string s) { return Uri.EscapeDataString (s); }
		public void Dispose () { }
	}
}
