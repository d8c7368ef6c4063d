// Stand-in of the engine's player loop (not the engine): behaviours, coroutines, game time and key
// input. A frame advances time by a fixed step with no sleeping, so runs are fast and repeatable.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal object wait;
		internal float resumeAt;
		internal int steppedFrame = -1;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) { Debug.Log (message); }

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.Start (this, routine, null); }
		public Coroutine StartCoroutine (string methodName) { return StartCoroutine (methodName, null); }
		/// <summary>Finds the method by name whatever its access; one that returns no IEnumerator is just called.</summary>
		public Coroutine StartCoroutine (string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod (GetType (), methodName, value);
			if (m == null) { Debug.LogError ("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object result = Engine.Call (this, m, value);
			return result is IEnumerator e ? Engine.Start (this, e, methodName) : null;
		}
		public void StopCoroutine (string methodName)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == this && c.name == methodName) c.done = true;
		}
	}

	/// <summary>What the host uses to run the game: objects, the frame loop and scene loading.</summary>
	public static class Engine
	{
		public const float Step = 0.02f;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static List<Coroutine> coroutines = new List<Coroutine> ();
		internal static List<MonoBehaviour> pendingAwake = new List<MonoBehaviour> ();
		internal static List<AsyncOperation> loads = new List<AsyncOperation> ();
		internal static bool loading;
		/// <summary>Every object that stands, active or not.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects; } }
		/// <summary>Builds the scene of that index; set by the host.</summary>
		public static Action<int> sceneLoader;
		/// <summary>Set by Application.Quit.</summary>
		public static bool quitRequested;
		/// <summary>Exceptions thrown by scripts, logged as the engine logs them and kept here.</summary>
		public static readonly List<Exception> errors = new List<Exception> ();

		/// <summary>Forgets every object, time, input and the saved data: a fresh device.</summary>
		public static void Reset ()
		{
			objects.Clear (); behaviours.Clear (); coroutines.Clear (); pendingAwake.Clear (); loads.Clear ();
			errors.Clear (); loading = false; quitRequested = false;
			Time.Reset (); Input.Reset (); PlayerPrefs.DeleteAll ();
			Application.platform = RuntimePlatform.Android;
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
			Random.InitState (0);
		}

		/// <summary>Destroys every object not kept on load, then builds the scene; Awake runs once all of it stands.</summary>
		public static void LoadScene (int index)
		{
			foreach (GameObject g in objects.ToArray ())
				if (!g.keepOnLoad && g.transform.parent == null) Object.Destroy (g);
			loading = true;
			try { sceneLoader (index); } finally { loading = false; }
			AwakePending ();
		}

		internal static void Added (MonoBehaviour b)
		{
			behaviours.Add (b);
			// Awake runs here even when the object is inactive or the behaviour is disabled,
			// whereas Unity holds Awake back until the object first becomes active.
			if (loading) pendingAwake.Add (b); else Invoke (b, "Awake");
		}
		internal static void AwakePending ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> (pendingAwake);
			pendingAwake.Clear ();
			foreach (MonoBehaviour b in list) Invoke (b, "Awake");
		}

		/// <summary>One frame: Start before a behaviour's first Update, Update, then the coroutines.</summary>
		public static void Frame ()
		{
			Time.Advance ();
			Input.NextFrame ();
			// Only Start and Update are called here, whereas Unity also calls OnEnable,
			// FixedUpdate, LateUpdate and its other event methods.
			foreach (MonoBehaviour b in behaviours.ToArray ()) {
				if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
				if (!b.started) { b.started = true; Invoke (b, "Start"); }
			}
			foreach (MonoBehaviour b in behaviours.ToArray ()) {
				if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy || !b.started) continue;
				Invoke (b, "Update");
			}
			foreach (Coroutine c in coroutines.ToArray ()) {
				if (c.done || c.owner.destroyed) { c.done = true; continue; }
				// A WaitForEndOfFrame falls to the default case of Ready. Since the routine was
				// already stepped this frame, it resumes in the next frame's coroutine pass,
				// whereas Unity resumes it at the end of the same frame.
				if (c.steppedFrame != Time.frameCount && Ready (c)) Advance (c);
			}
			coroutines.RemoveAll (c => c.done);
			behaviours.RemoveAll (b => b.destroyed);
			foreach (AsyncOperation op in loads.ToArray ()) {
				// Progress rises by 0.1 per frame whatever the scene: steps 1 to 9 give 0.1 to
				// 0.9, so the level loads on the tenth frame at the earliest. In Unity, progress
				// follows the real loading.
				if (op.progress < 0.9f) op.progress = Math.Min (9, ++op.steps) / 10f;
				else if (op.allowSceneActivation) {
					loads.Remove (op);
					LoadScene (op.level);
					op.progress = 1f;
					op.isDone = true;
				}
			}
		}

		/// <summary>Runs frames for that much unscaled time, or until the game quits.</summary>
		public static void Run (float seconds)
		{
			int frames = (int)Math.Round (seconds / Step);
			for (int i = 0; i < frames && !quitRequested; i++) Frame ();
		}

		internal static Coroutine Start (MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add (c);
			Advance (c);
			return c;
		}

		static bool Ready (Coroutine c)
		{
			switch (c.wait) {
			case WaitForSeconds w: return Time.time >= c.resumeAt;
			case Coroutine inner: return inner.done;
			case WWW www: return www.isDone;
			case AsyncOperation op: return op.isDone;
			default: return true;
			}
		}

		static void Advance (Coroutine c)
		{
			c.steppedFrame = Time.frameCount;
			try {
				if (!c.routine.MoveNext ()) { c.done = true; return; }
			} catch (Exception e) {
				c.done = true;
				Report (e);
				return;
			}
			c.wait = c.routine.Current;
			if (c.wait is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
			if (c.wait is IEnumerator nested) c.wait = Start (c.owner, nested, null);
		}

		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo> ();

		internal static MethodInfo FindMethod (Type type, string name, object value)
		{
			if (!methods.TryGetValue ((type, name, value != null), out MethodInfo found))
				methods [(type, name, value != null)] = found = Lookup (type, name, value != null);
			return found;
		}

		static MethodInfo Lookup (Type type, string name, bool withValue)
		{
			for (Type t = type; t != null; t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (m.Name != name) continue;
					int n = m.GetParameters ().Length;
					if (n == 0 || (n == 1 && withValue)) return m;
				}
			}
			return null;
		}

		internal static object Call (object target, MethodInfo m, object value)
		{
			ParameterInfo[] ps = m.GetParameters ();
			object[] args = ps.Length == 0 ? null : new object[] { Convert (value, ps [0].ParameterType) };
			try {
				return m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
				return null;
			}
		}

		static object Convert (object value, Type type)
		{
			if (value == null || type.IsInstanceOfType (value)) return value;
			return System.Convert.ChangeType (value, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		static void Invoke (MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod (b.GetType (), name, null);
			if (m == null) return;
			object result = Call (b, m, null);
			if (result is IEnumerator e) Start (b, e, null);
		}

		static void Report (Exception e)
		{
			errors.Add (e);
			Debug.LogError (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float fixedDeltaTime = Engine.Step;
		public static int frameCount { get; private set; }

		internal static void Reset ()
		{
			timeScale = 1f; deltaTime = 0; unscaledDeltaTime = 0; time = 0; realtimeSinceStartup = 0; frameCount = 0;
		}
		internal static void Advance ()
		{
			frameCount++;
			// Each frame counts as exactly Step, 0.02 seconds, and realtimeSinceStartup grows by
			// the same amount, whereas Unity measures both from the real clock.
			unscaledDeltaTime = Engine.Step;
			deltaTime = Engine.Step * timeScale;
			time += deltaTime;
			realtimeSinceStartup += Engine.Step;
		}
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, KeypadPlus, KeypadMinus,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();

		/// <summary>The host presses a key: GetKeyDown is true for it during the next frame.</summary>
		public static void Press (KeyCode key) { pressed.Add (key); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }

		internal static void Reset () { pressed.Clear (); down.Clear (); }
		internal static void NextFrame ()
		{
			down.Clear ();
			down.UnionWith (pressed);
			pressed.Clear ();
		}
	}
}
