// Stands in for the Unity engine (see README.md): animation, sound, rendering and physics parts.
// Nothing is played, drawn or simulated: each keeps what it was last asked for.
namespace UnityEngine
{
	/// <summary>
	/// Legacy animation: keeps the clip last asked to play.
	/// </summary>
	public class Animation : Behaviour
	{
		string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public void CrossFade(string animation)
		{
			playing = animation;
		}

		public void Stop(string name)
		{
			if (playing == name)
			{
				playing = null;
			}
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	/// <summary>
	/// Keeps the state last asked to play.
	/// </summary>
	public class Animator : Behaviour
	{
		string state;

		public void Play(string stateName)
		{
			state = stateName;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(state);
		}
	}

	/// <summary>
	/// The state an Animator is in.
	/// </summary>
	public struct AnimatorStateInfo
	{
		readonly string state;

		internal AnimatorStateInfo(string state)
		{
			this.state = state;
		}

		public bool IsName(string name)
		{
			return state == name;
		}
	}

	/// <summary>
	/// A sound source: its clip, its volume and whether it was last started or stopped.
	/// </summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public float volume { get; set; } = 1f;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
	}

	public class LineRenderer : Behaviour
	{
	}

	public class TextMesh : Component
	{
		public string text { get; set; }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
	}

	public class Collider : Component
	{
	}

	/// <summary>
	/// What OnCollisionEnter is told: the collider that was hit.
	/// </summary>
	public class Collision
	{
		internal Collision(Collider collider)
		{
			this.collider = collider;
		}

		public Collider collider { get; }

		public GameObject gameObject => collider.gameObject;
	}

	/// <summary>
	/// What OnControllerColliderHit is told: the collider that was hit.
	/// </summary>
	public class ControllerColliderHit
	{
		internal ControllerColliderHit(Collider collider)
		{
			this.collider = collider;
		}

		public Collider collider { get; }
	}
}
