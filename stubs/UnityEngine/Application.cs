// Stand-in for the Unity engine, written for this project: levels. No scene file exists; loading a
// level drops the current scene's objects at the end of the frame and tells the host its name.
using System;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The index of the current level, in the order levels were first loaded.</summary>
		public static int loadedLevel { get { return Engine.loadedLevel; } }

		public static void LoadLevel (string name)
		{
			Engine.LoadLevel (name);
		}

		public static void LoadLevel (int index)
		{
			Engine.LoadLevel (index);
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			var operation = new AsyncOperation (name);
			Engine.loads.Add (operation);
			return operation;
		}

		public static void OpenURL (string url)
		{
			if (Engine.OpenURL != null)
				Engine.OpenURL (url);
		}

		public static void Quit ()
		{
			if (Engine.Quit != null)
				Engine.Quit ();
		}
	}

	/// <summary>A level loading in the background: progress rises each frame until the level loads.</summary>
	public class AsyncOperation
	{
		readonly string level;

		internal AsyncOperation (string level)
		{
			this.level = level;
		}

		public float progress { get; private set; }
		public bool isDone { get; private set; }

		internal void Step ()
		{
			progress = Math.Min (1f, progress + 0.25f);
			if (progress < 1f)
				return;
			isDone = true;
			Engine.loads.Remove (this);
			Engine.LoadLevel (level);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>Told the level's name each time one loads.</summary>
		public static Action<string> sceneLoaded;
	}
}
