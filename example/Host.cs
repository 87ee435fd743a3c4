// The host: plays Unity's part for the scripts of src/. It builds each scene from its input as the
// editor's scene and inspector would, runs frames and clicks buttons; every game rule is in src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
	/// <summary>
	/// Each "wait" turns seconds into frames of this length: "wait 2" runs 2 / 0.1f, which rounds
	/// to 20 frames.
	/// </summary>
	const float FrameSeconds = 0.1f;
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
	/// <summary>
	/// Add matches a type by short name only, across these assemblies in order, so a game script
	/// wins over an engine type of the same name.
	/// </summary>
	static readonly Assembly[] Scripts = { typeof (MainMenu_Script).Assembly, typeof (GameObject).Assembly };

	/// <summary>True once the game has quit.</summary>
	public bool Ended { get; private set; }

	/// <summary>
	/// The engine's callbacks are static, so the newest Host receives scene, URL and quit notices;
	/// Ended stops both the input loop and any running wait.
	/// </summary>
	public Host ()
	{
		SceneManager.sceneLoaded = level => Console.WriteLine ("scene " + level);
		Engine.OpenURL = url => Console.WriteLine ("open " + url);
		Engine.Quit = () => {
			Console.WriteLine ("quit");
			Ended = true;
		};
	}

	public static void Main (string[] args)
	{
		// Without a file argument, commands come from standard input.
		using (var input = args.Length > 0 ? new StreamReader (args[0]) : Console.In) {
			var host = new Host ();
			string line;
			while (!host.Ended && (line = input.ReadLine ()) != null)
				host.Execute (line);
		}
	}

	/// <summary>The first object of that name, active ones first, or null.</summary>
	public static GameObject Lookup (string name)
	{
		// Unlike GameObject.Find, this also finds inactive objects; OrderBy keeps creation order
		// among objects of equal activity.
		return Engine.Objects.Where (o => o.name == name).OrderBy (o => o.activeSelf ? 0 : 1).FirstOrDefault ();
	}

	/// <summary>Runs one command line; a wrong one prints an error line and changes nothing.</summary>
	public void Execute (string line)
	{
		// Blank lines and lines starting with "#" are neither echoed nor run.
		if (line.Trim ().Length == 0 || line.TrimStart ().StartsWith ("#"))
			return;
		Console.WriteLine ("> " + line);
		// The line has a non-space character here, so Split returns at least one word.
		var words = Split (line);
		try {
			Run (words[0], words.Skip (1).ToArray ());
		} catch (HostError e) {
			Console.WriteLine ("error: " + e.Message);
		}
	}

	void Run (string command, string[] args)
	{
		switch (command) {
		case "scene":
			// LoadLevel only marks the level as pending; ending the frame here drops the old
			// scene's objects, so the objects added next belong to the new scene.
			Application.LoadLevel (Arg (args, 0));
			Engine.EndFrame ();
			break;
		case "add":
			Add (Arg (args, 0), Arg (args, 1), args.Skip (2));
			break;
		case "on":
		case "off":
			// Each name must be an existing object, found by Lookup.
			foreach (var name in args)
				Existing (name).SetActive (command == "on");
			break;
		case "tag":
			Existing (Arg (args, 0)).tag = Arg (args, 1);
			break;
		case "click":
			Click (Arg (args, 0), Arg (args, 1), Arg (args, 2), args.Length > 3 ? args[3] : null);
			break;
		case "key":
			KeyCode key;
			// Enum.TryParse accepts a member name or its number; the key reads as released during
			// the next frame only.
			if (!Enum.TryParse (Arg (args, 0), out key))
				throw new HostError ("unknown key " + args[0]);
			Engine.ReleaseKey (key);
			break;
		case "wait":
			// Stops early once the game quits.
			for (int frames = (int)Math.Round (Number (Arg (args, 0)) / FrameSeconds); frames > 0 && !Ended; frames--)
				Engine.Frame (FrameSeconds);
			break;
		case "pref":
			// The value is parsed as a double and truncated by the cast: "pref lives 2.7" stores
			// 2.
			if (args.Length > 1)
				PlayerPrefs.SetInt (args[0], (int)Number (args[1]));
			else
				Console.WriteLine (Arg (args, 0) + " = " + PlayerPrefs.GetInt (args[0]));
			break;
		case "show":
			foreach (var name in args)
				Show (Existing (name));
			break;
		default:
			throw new HostError ("unknown command " + command);
		}
	}

	void Add (string objectName, string typeName, IEnumerable<string> settings)
	{
		var type = Scripts.SelectMany (a => a.GetTypes ())
			.FirstOrDefault (t => t.Name == typeName && typeof (Component).IsAssignableFrom (t));
		if (type == null)
			throw new HostError ("unknown type " + typeName);
		// Splits at the first "=" only, so "text=a=b" sets text to "a=b"; a setting without "=" is
		// rejected in Set.
		var values = settings.Select (s => s.Split (new[] { '=' }, 2)).ToArray ();
		// The owner is created if no object has that name.
		var owner = (GameObject)Reference (typeof (GameObject), objectName);
		var existing = owner.GetComponents<Component> ().FirstOrDefault (c => c.GetType () == type);
		// Adding a type the object already has only changes its values; Fill and the lifecycle
		// calls do not run again.
		if (existing != null) {
			Set (existing, values);
			return;
		}
		// Set runs before Fill, so only the fields the command left null get default references.
		Engine.AddComponent (owner, type, c => {
			Set (c, values);
			Fill (c);
		});
	}

	static void Set (Component c, string[][] values)
	{
		foreach (var pair in values) {
			if (pair.Length < 2)
				throw new HostError ("expected FIELD=VALUE, not " + pair[0]);
			// A public field takes precedence over a property of the same name.
			var field = c.GetType ().GetField (pair[0]);
			var property = c.GetType ().GetProperty (pair[0]);
			if (field != null)
				field.SetValue (c, Convert (field.FieldType, pair[0], pair[1]));
			else if (property != null && property.CanWrite)
				property.SetValue (c, Convert (property.PropertyType, pair[0], pair[1]));
			else
				throw new HostError ("unknown field " + c.GetType ().Name + "." + pair[0]);
		}
	}

	/// <summary>Empty object fields get the object named like the field; empty arrays stay empty.</summary>
	static void Fill (Component c)
	{
		// Only public instance fields are filled; string fields and other non-object fields stay
		// null.
		foreach (var field in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (field.GetValue (c) != null)
				continue;
			if (field.FieldType.IsArray)
				field.SetValue (c, Array.CreateInstance (field.FieldType.GetElementType (), 0));
			else if (typeof (UnityEngine.Object).IsAssignableFrom (field.FieldType))
				field.SetValue (c, Reference (field.FieldType, field.Name));
		}
	}

	static object Convert (Type type, string field, string value)
	{
		try {
			if (type.IsArray) {
				var element = type.GetElementType ();
				int count;
				// An object-array field given a count gets objects named after the field:
				// "buttons=3" gives buttons0, buttons1 and buttons2; any other value is a comma
				// list with each item trimmed.
				var items = typeof (UnityEngine.Object).IsAssignableFrom (element) && int.TryParse (value, out count)
					? Enumerable.Range (0, count).Select (i => field + i).ToArray ()
					: value.Split (',');
				var array = Array.CreateInstance (element, items.Length);
				for (int i = 0; i < items.Length; i++)
					array.SetValue (Convert (element, field, items[i].Trim ()), i);
				return array;
			}
			if (typeof (UnityEngine.Object).IsAssignableFrom (type))
				return Reference (type, value);
			// The invariant culture makes "0.5" parse the same on every machine.
			return System.Convert.ChangeType (value, type, Invariant);
		} catch (FormatException) {
			throw new HostError ("not a " + type.Name + ": " + value);
		}
	}

	/// <summary>The object of that name (made if missing), its component of that type, or an asset.</summary>
	static UnityEngine.Object Reference (Type type, string name)
	{
		// A type that is neither a component nor a game object, such as AudioClip, gets a new
		// instance named after the value on each call.
		if (!typeof (Component).IsAssignableFrom (type) && type != typeof (GameObject)) {
			var asset = (UnityEngine.Object)Activator.CreateInstance (type);
			asset.name = name;
			return asset;
		}
		var owner = Lookup (name) ?? new GameObject (name);
		if (type == typeof (GameObject))
			return owner;
		// A component of a derived type also counts; otherwise one is added, and it wakes if the
		// owner is active.
		return owner.GetComponents<Component> ().FirstOrDefault (type.IsInstanceOfType) ?? owner.AddComponent (type);
	}

	void Click (string buttonName, string objectName, string method, string arg)
	{
		// The button's object is made if missing; selecting it lets the scripts tell which button
		// was clicked.
		EventSystem.current.currentSelectedGameObject = ((Button)Reference (typeof (Button), buttonName)).gameObject;
		int count = arg == null ? 0 : 1;
		// Only public methods are searched, and the first component in order that has the name and
		// parameter count wins.
		var target = Existing (objectName).GetComponents<Component> ()
			.Select (c => new { c, m = c.GetType ().GetMethods ().FirstOrDefault (m => m.Name == method && m.GetParameters ().Length == count) })
			.FirstOrDefault (x => x.m != null);
		if (target == null)
			throw new HostError ("no method " + method + " on " + objectName);
		// The method name serves as the field name, so a count given for an object-array parameter
		// names the objects method0, method1 and so on.
		var args = count == 0 ? new object[0] : new[] { Convert (target.m.GetParameters ()[0].ParameterType, method, arg) };
		Engine.Call (target.c, target.m, args);
		// Applies any level load that the clicked method requested.
		Engine.EndFrame ();
	}

	static void Show (GameObject o)
	{
		Console.WriteLine (o.name + (o.activeSelf ? " on" : " off"));
		foreach (var c in o.GetComponents<Component> ()) {
			var text = new StringBuilder ("  " + c.GetType ().Name);
			// Static members are listed as well; name and gameObject are skipped because Object
			// and Component declare them.
			foreach (var member in c.GetType ().GetMembers (BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)) {
				var field = member as FieldInfo;
				var property = member as PropertyInfo;
				var type = field != null ? field.FieldType : property != null && property.GetIndexParameters ().Length == 0 ? property.PropertyType : null;
				if (type == null || member.DeclaringType == typeof (UnityEngine.Object) || member.DeclaringType == typeof (Component) || !Simple (type))
					continue;
				var value = field != null ? field.GetValue (c) : property.GetValue (c);
				// Strings are quoted, so an empty string shows as "" and a null one shows as
				// nothing after "=".
				text.Append (" " + member.Name + "=" + (value is string ? "\"" + value + "\"" : string.Format (Invariant, "{0}", value)));
			}
			Console.WriteLine (text);
		}
	}

	static bool Simple (Type type)
	{
		// Enums and structs other than Color are left out of the listing.
		return type.IsPrimitive || type == typeof (string) || type == typeof (Color);
	}

	static GameObject Existing (string name)
	{
		var o = Lookup (name);
		if (o == null)
			throw new HostError ("unknown object " + name);
		return o;
	}

	static string Arg (string[] args, int index)
	{
		if (index >= args.Length)
			throw new HostError ("missing argument");
		return args[index];
	}

	static double Number (string value)
	{
		double number;
		// NumberStyles.Float allows a sign, a decimal point and an exponent, so "1e2" reads as
		// 100, but not thousands separators.
		if (!double.TryParse (value, NumberStyles.Float, Invariant, out number))
			throw new HostError ("not a number: " + value);
		return number;
	}

	/// <summary>Words split at spaces; double quotes keep spaces in a word.</summary>
	static string[] Split (string line)
	{
		var words = new List<string> ();
		var word = new StringBuilder ();
		// A quote toggles quoting and starts a word, so "" yields an empty word, ab"c d"e yields
		// the single word abc de, and an unclosed quote runs to the end of the line.
		bool quoted = false, any = false;
		foreach (char ch in line) {
			if (ch == '"') {
				quoted = !quoted;
				any = true;
			} else if (char.IsWhiteSpace (ch) && !quoted) {
				if (any)
					words.Add (word.ToString ());
				word.Clear ();
				any = false;
			} else {
				word.Append (ch);
				any = true;
			}
		}
		if (any)
			words.Add (word.ToString ());
		return words.ToArray ();
	}

	/// <summary>
	/// Execute catches only this type, prints its message, and reads on.
	/// </summary>
	class HostError : Exception
	{
		public HostError (string message) : base (message)
		{
		}
	}
}
