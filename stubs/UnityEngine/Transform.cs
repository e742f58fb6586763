// Stands in for the Unity engine (see README.md): positions, rotations and the object tree.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Where an object stands, how it is turned and scaled, and its place in the tree. Positions
	/// are kept as set: a child does not follow its parent.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		Transform parentTransform;

		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		/// <summary>
		/// Setting it moves this transform to the end of the new parent's children.
		/// </summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		/// <summary>
		/// Turns by the angles in degrees about the object's own axes.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	/// <summary>
	/// The transform of a UI object.
	/// </summary>
	public class RectTransform : Transform
	{
	}
}
