// Stand-in for Unity's animation, sound and sprite parts: they hold what was set or played;
// nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string>();
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public void SetTrigger(string name) { triggers.Add(name); }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
	}

	public class Animation : Behaviour
	{
		public int played;
		public bool Play() { played++; return true; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public AudioClip lastPlayed;
		public void PlayOneShot(AudioClip clip) { if (!mute) lastPlayed = clip; }
		public AudioClip clip;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; private set; }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1f;
		/// <summary>A force over one physics step changes the velocity by force / mass * 0.02 s.</summary>
		public void AddForce(Vector2 force) { velocity += force * (0.02f / mass); }
	}
}
