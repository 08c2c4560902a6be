// Stand-in for Unity's animation, sound and sprite parts: the animator keeps its triggers;
// nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string>();
		public void SetTrigger(string name) { triggers.Add(name); }
		public void SetBool(string name, bool value) { }
		public void SetFloat(string name, float value) { }
	}

	public class Animation : Behaviour
	{
		public bool Play() { return true; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public bool mute;
		public void PlayOneShot(AudioClip clip) { }
		public AudioClip clip;
		public void Play() { }
		public void Stop() { }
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
		/// <summary>A force over one physics step changes the velocity by force * 0.02 s (mass 1).</summary>
		public void AddForce(Vector2 force) { velocity += force * 0.02f; }
	}
}
