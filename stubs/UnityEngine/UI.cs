// Stands in for the Unity engine (see README.md): the UI parts the scripts use.
using System;

namespace UnityEngine.UI
{
	/// <summary>
	/// An image; fillAmount stays between 0 and 1.
	/// </summary>
	public class Image : Behaviour
	{
		float fill = 1f;

		public float fillAmount
		{
			get => fill;
			set => fill = Math.Clamp(value, 0f, 1f);
		}
	}

	public class Text : Behaviour
	{
		public string text { get; set; }
	}
}
