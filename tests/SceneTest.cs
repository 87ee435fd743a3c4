using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine state is static: one test at a time, each on a fresh engine.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Builds scenes through the example host, as a player's run does.</summary>
public abstract class SceneTest
{
	protected readonly Host host = new Host ();

	protected SceneTest ()
	{
		Engine.Reset ();
	}

	protected void Run (params string[] lines)
	{
		foreach (var line in lines)
			host.Execute (line);
	}

	protected static bool On (string name)
	{
		return Host.Lookup (name).activeSelf;
	}

	protected static T Get<T> (string name)
	{
		return Host.Lookup (name).GetComponent<T> ();
	}

	protected static string Text (string name)
	{
		return Get<Text> (name).text;
	}

	protected static int Pref (string key)
	{
		return PlayerPrefs.GetInt (key);
	}
}
