// Stand-in for the Unity engine, written for this project: the player loop. The host (example/)
// and the tests drive it through this one static entry; the scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		const double Epsilon = 1e-6;

		class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double due;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Invocation> invocations = new List<Invocation> ();
		static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		static readonly List<string> levels = new List<string> ();
		static double time;
		static int frame;
		static string pendingLevel;
		static KeyCode? released;
		internal static KeyCode? keyUp;

		/// <summary>What Application.OpenURL and Application.Quit pass to the host.</summary>
		public static Action<string> OpenURL;
		public static Action Quit;

		/// <summary>Every object of the current scene, active or not, in the order they were made.</summary>
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		internal static int loadedLevel { get { return levels.IndexOf (SceneManager.loadedLevelName); } }

		/// <summary>Drops every object, level and saved preference: a fresh engine.</summary>
		public static void Reset ()
		{
			Drop ();
			levels.Clear ();
			pendingLevel = null;
			released = keyUp = null;
			time = 0;
			frame = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			PlayerPrefs.DeleteAll ();
			Advertisement.Reset ();
			EventSystem.current = new EventSystem ();
			SceneManager.loadedLevelName = "";
		}

		/// <summary>Adds a component; init runs before Awake and OnEnable, as a scene's saved fields do.</summary>
		public static Component AddComponent (GameObject owner, Type type, Action<Component> init)
		{
			var c = (Component)Activator.CreateInstance (type, true);
			c.gameObject = owner;
			owner.components.Add (c);
			if (init != null)
				init (c);
			if (owner.activeInHierarchy)
				Wake (c);
			return c;
		}

		/// <summary>The host releases a key: Input.GetKeyUp is true for it during the next frame.</summary>
		public static void ReleaseKey (KeyCode key)
		{
			released = key;
		}

		/// <summary>Runs one frame of that many seconds, scaled by Time.timeScale.</summary>
		public static void Frame (float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			keyUp = released;
			released = null;
			foreach (var load in loads.ToArray ())
				load.Step ();
			foreach (var c in Running ())
				if (!c.started && Runs (c)) {
					c.started = true;
					var result = Call (c, "Start");
					if (result is IEnumerator)
						StartCoroutine ((MonoBehaviour)c, (IEnumerator)result);
				}
			foreach (var c in Running ())
				if (c.started && Runs (c))
					Call (c, "Update");
			foreach (var call in invocations.Where (i => i.due <= time + Epsilon).OrderBy (i => i.due).ToArray ())
				if (invocations.Remove (call))
					Call (call.owner, call.method, new object[0], true);
			foreach (var routine in routines.Where (r => r.frame <= frame && r.due <= time + Epsilon).ToArray ())
				if (routines.Contains (routine))
					Advance (routine);
			foreach (var c in Running ())
				if (c.started && Runs (c))
					Call (c, "LateUpdate");
			EndFrame ();
		}

		/// <summary>A level load asked for during the frame takes effect: the scene's objects are dropped.</summary>
		public static void EndFrame ()
		{
			if (pendingLevel == null)
				return;
			string level = pendingLevel;
			pendingLevel = null;
			Drop ();
			if (!levels.Contains (level))
				levels.Add (level);
			SceneManager.loadedLevelName = level;
			if (SceneManager.sceneLoaded != null)
				SceneManager.sceneLoaded (level);
		}

		internal static void LoadLevel (string level)
		{
			pendingLevel = level;
		}

		internal static void LoadLevel (int index)
		{
			if (index < 0 || index >= levels.Count)
				Debug.LogError ("Level " + index + " couldn't be loaded");
			else
				pendingLevel = levels[index];
		}

		static void Drop ()
		{
			foreach (var o in objects) {
				o.destroyed = true;
				foreach (var c in o.components)
					c.destroyed = true;
			}
			objects.Clear ();
			invocations.Clear ();
			routines.Clear ();
			loads.Clear ();
		}

		static IEnumerable<Component> Running ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).ToArray ();
		}

		static bool Runs (Component c)
		{
			var b = c as Behaviour;
			return c.gameObject.activeInHierarchy && c.awoken && (b == null || b.enabled);
		}

		/// <summary>Awake once, then OnEnable, when a component starts on an active object.</summary>
		internal static void Wake (Component c)
		{
			if (!c.awoken) {
				c.awoken = true;
				Call (c, "Awake");
			}
			if (c.gameObject.activeInHierarchy)
				Call (c, "OnEnable");
		}

		/// <summary>Calls a lifecycle method by name, public or private, if the component has one.</summary>
		internal static object Call (Component c, string method)
		{
			var m = Method (c, method, 0);
			return m == null ? null : Call (c, m, new object[0]);
		}

		/// <summary>Calls a method by name with these arguments; false when the component has none.</summary>
		internal static bool Call (Component c, string method, object[] args, bool required)
		{
			var m = Method (c, method, args.Length);
			if (m != null)
				Call (c, m, args);
			else if (required)
				Debug.LogError ("Trying to Invoke method: " + c.GetType ().Name + "." + method + " couldn't be called.");
			return m != null;
		}

		/// <summary>Calls a script's method; an exception is logged and play goes on, as in Unity.</summary>
		public static object Call (Component c, MethodInfo method, object[] args)
		{
			try {
				return method.Invoke (c, args);
			} catch (TargetInvocationException e) {
				LogException (e.InnerException, c.GetType ().Name + "." + method.Name);
				return null;
			}
		}

		static MethodInfo Method (Component c, string method, int parameters)
		{
			return c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (m => m.Name == method && m.GetParameters ().Length == parameters);
		}

		static void LogException (Exception e, string where)
		{
			Debug.LogError (e.GetType ().Name + ": " + e.Message + " (" + where + ")");
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay)
		{
			invocations.Add (new Invocation { owner = owner, method = method, due = time + delay });
		}

		internal static void CancelInvoke (MonoBehaviour owner, string method)
		{
			invocations.RemoveAll (i => i.owner == owner && i.method == method);
		}

		/// <summary>Runs the routine to its first yield at once; the rest follows in later frames.</summary>
		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			if (!owner.gameObject.activeInHierarchy) {
				Debug.LogError ("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return;
			}
			var routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Advance (routine);
		}

		static void Advance (Routine routine)
		{
			bool more = false;
			try {
				more = routine.body.MoveNext ();
			} catch (Exception e) {
				LogException (e, routine.owner.GetType ().Name + " coroutine");
			}
			if (!more) {
				routines.Remove (routine);
				return;
			}
			var wait = routine.body.Current as WaitForSeconds;
			routine.frame = frame + 1;
			routine.due = time + (wait == null ? 0 : wait.seconds);
		}

		internal static void StopCoroutines (GameObject owner)
		{
			routines.RemoveAll (r => r.owner.gameObject == owner);
		}
	}
}
