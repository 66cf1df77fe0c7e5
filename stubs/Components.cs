// Stand-in for the engine's components and assets that the game's scripts use (Unity itself is not
// here): each keeps the state the scripts set and read. Nothing is drawn or heard, no animation
// clip advances, no particle is emitted; a Collider is a sphere of the size the scene gives it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>Set by the scene: two colliders overlap when their distance is under the sum of their sizes.</summary>
		public float size = 0.5f;
	}

	public class Rigidbody : Component
	{
		internal Vector3 velocity;

		/// <summary>One fixed step of force on a unit mass.</summary>
		public void AddForce(Vector3 force) => velocity = velocity + force * 0.02f;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Material : Object { }

	public class Texture : Object { }

	public class ParticleSystem : Component { }

	public class Camera : Behaviour { }

	public class Canvas : Behaviour { }

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		string playing;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public void Play(string animation) => playing = animation;

		public bool IsPlaying(string name) => playing == name;

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState();

		internal override Component CopyTo(GameObject owner)
		{
			Animation a = (Animation)base.CopyTo(owner);
			a.states = new Dictionary<string, AnimationState>();
			return a;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Scrollbar : Behaviour
	{
		public float size;
	}

	public class RawImage : Behaviour
	{
		public Texture texture;
	}

	public class Button : Behaviour { }
}
