// Stand-in for the Unity engine, written for this project: the UI components the scripts of src/
// use, plain (nothing is drawn), and the event system that tells which button was clicked.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = new Color (0, 0, 0, 1);
	}

	public class Image : Behaviour
	{
		float fill = 1;

		/// <summary>Clamped to 0..1.</summary>
		public float fillAmount { get { return fill; } set { fill = Math.Clamp (value, 0f, 1f); } }

		/// <summary>The alpha and duration of the last CrossFadeAlpha.</summary>
		public float fadeAlpha { get; private set; } = 1;
		public float fadeDuration { get; private set; }

		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
		{
			fadeAlpha = alpha;
			fadeDuration = duration;
		}
	}

	public class Slider : Behaviour
	{
		float min, max = 1, current;

		public float minValue { get { return min; } set { min = value; this.value = current; } }
		public float maxValue { get { return max; } set { max = value; this.value = current; } }

		/// <summary>Clamped to minValue..maxValue.</summary>
		public float value { get { return current; } set { current = Math.Clamp (value, min, Math.Max (min, max)); } }
	}

	public class Button : Behaviour
	{
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem
	{
		public static EventSystem current { get; internal set; } = new EventSystem ();

		/// <summary>Set by the host to the button it clicks.</summary>
		public GameObject currentSelectedGameObject { get; set; }
	}
}
