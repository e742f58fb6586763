// Stands in for the Unity engine (see README.md): the base of scene objects and assets.
namespace UnityEngine
{
	/// <summary>
	/// A named engine object that can be copied into the scene and destroyed; a destroyed one
	/// tests false.
	/// </summary>
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		/// <summary>
		/// A copy of the object with copies of its components and children, placed at position.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = original.Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Destroys obj at the end of the frame in which t seconds of scaled time have passed.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.DestroyLater(obj, t);
		}
	}
}
