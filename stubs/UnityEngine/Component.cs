// Stands in for the Unity engine (see README.md): components, scripts and their coroutines.
using System.Collections;

namespace UnityEngine
{
	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag
		{
			get => gameObject.tag;
			set => gameObject.tag = value;
		}

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}

		/// <summary>
		/// This object's component first, then the nearest parent's.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			T found = GetComponent<T>();
			return found == null && transform.parent != null ? transform.parent.GetComponentInParent<T>() : found;
		}

		public bool CompareTag(string tag)
		{
			return gameObject.CompareTag(tag);
		}

		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	/// <summary>
	/// A component that can be switched on and off.
	/// </summary>
	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	/// <summary>
	/// A script: the frame loop calls its Start and Update, and it runs coroutines.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the method of that name, however private, as a coroutine.
		/// </summary>
		public Coroutine StartCoroutine(string methodName)
		{
			return Engine.Run(this, (IEnumerator)Engine.Call(this, methodName), methodName);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.Run(this, routine, null);
		}

		/// <summary>
		/// Stops this script's coroutines that were started by that name.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
			Engine.routines.RemoveAll(c => c.owner == this && c.name == methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	/// <summary>
	/// A running coroutine: its script, the name it was started by, and what it waits for.
	/// </summary>
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator body;
		internal int frame;
		internal double until;
	}
}
