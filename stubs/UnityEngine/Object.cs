// Stand-in for the Unity engine, written for this project: objects, components and game objects,
// with only the members the scripts of src/ use, the host (example/) and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>False for a missing or destroyed object, as in Unity.</summary>
		public static implicit operator bool (Object o)
		{
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		/// <summary>Copies a game object and its components, named "NAME(Clone)", at that position.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject (source.name + "(Clone)", source.activeSelf);
			copy.tag = source.tag;
			copy.transform.position = position;
			foreach (var c in source.components)
				copy.components.Add (c.CloneTo (copy));
			if (copy.activeSelf)
				foreach (var c in copy.components.ToArray ())
					Engine.Wake (c);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component CloneTo (GameObject owner)
		{
			var copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke (string methodName, float time)
		{
			Engine.Invoke (this, methodName, time);
		}

		public void CancelInvoke (string methodName)
		{
			Engine.CancelInvoke (this, methodName);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public sealed class GameObject : Object
	{
		bool active;
		internal readonly List<Component> components = new List<Component> ();

		public string tag = "Untagged";
		public Transform transform { get; } = new Transform ();

		/// <summary>A new game object joins the current scene, active.</summary>
		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool active)
		{
			this.name = name;
			this.active = active;
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed; } }

		public void SetActive (bool value)
		{
			if (active == value || destroyed)
				return;
			active = value;
			if (value) {
				foreach (var c in components.ToArray ())
					Engine.Wake (c);
			} else {
				Engine.StopCoroutines (this);
			}
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			return Engine.AddComponent (this, type, null);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> ()
		{
			return components.OfType<T> ().ToArray ();
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		/// <summary>Calls the method, public or private, on each component that has it.</summary>
		public void SendMessage (string methodName, object value)
		{
			if (!activeInHierarchy)
				return;
			var args = value == null ? new object[0] : new[] { value };
			bool received = false;
			foreach (var c in components.ToArray ())
				received |= Engine.Call (c, methodName, args, false);
			if (!received)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>The first active object of that name, or null.</summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.Where (o => o.activeInHierarchy && o.tag == tag).ToArray ();
		}

		public override string ToString ()
		{
			return name + " (UnityEngine.GameObject)";
		}
	}
}
