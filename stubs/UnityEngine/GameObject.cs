// Stands in for the Unity engine (see README.md): the scene object that holds components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// A scene object: a transform, components, a tag and an active state.
	/// </summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
			Attach(transform);
			foreach (Type type in components)
			{
				if (!typeof(Transform).IsAssignableFrom(type))
				{
					Attach((Component)Activator.CreateInstance(type));
				}
			}
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public GameObject gameObject => this;

		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get; private set; } = true;

		internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// The first active object with the tag, or null.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		/// <summary>
		/// Deactivating stops the coroutines of every script on the object and below it.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value)
			{
				Engine.StopCoroutines(this);
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return default;
		}

		/// <summary>
		/// This object's component first, then the first found below it among active children.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found == null && child.gameObject.activeSelf)
				{
					found = child.gameObject.GetComponentInChildren<T>();
				}
			}
			return found;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}

		/// <summary>
		/// Calls the method on every script of this object that has it, as Unity delivers a
		/// message; a Collider is handed on as the Collision or ControllerColliderHit the method
		/// takes.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!Deliver(methodName, value))
			{
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}

		/// <summary>
		/// Calls the method on this object and then on each of its parents.
		/// </summary>
		public void SendMessageUpwards(string methodName)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
			{
				received |= t.gameObject.Deliver(methodName, null);
			}
			if (!received)
			{
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal bool Within(GameObject root)
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				if (t.gameObject == root)
				{
					return true;
				}
			}
			return false;
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name, transform.GetType());
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.parent = parent;
			foreach (Component component in components)
			{
				if (component != transform)
				{
					copy.Attach(component.CopyTo(copy));
				}
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(copy.transform);
			}
			return copy;
		}

		Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		bool Deliver(string methodName, object value)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component is MonoBehaviour ? Engine.Find(component.GetType(), methodName) : null;
				if (method == null)
				{
					continue;
				}
				ParameterInfo[] parameters = method.GetParameters();
				object argument = value;
				if (value is Collider hit && parameters.Length == 1 && parameters[0].ParameterType == typeof(Collision))
				{
					argument = new Collision(hit);
				}
				else if (value is Collider touched && parameters.Length == 1 && parameters[0].ParameterType == typeof(ControllerColliderHit))
				{
					argument = new ControllerColliderHit(touched);
				}
				method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, parameters.Length == 0 ? null : new[] { argument }, null);
				received = true;
			}
			return received;
		}
	}
}
