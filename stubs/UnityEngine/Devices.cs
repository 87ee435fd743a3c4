// Stand-in for the Unity engine, written for this project: sound and animation, plain. Nothing is
// heard or drawn; each keeps what it was asked to play last.

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The name of the clip played last.</summary>
		public string played;

		public void PlayOneShot (AudioClip clip)
		{
			played = clip.name;
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>The name of the animation played last.</summary>
		public string played;

		public void Play (string animation)
		{
			played = animation;
		}
	}
}
