using UnityEngine;

/// <summary>
/// Holds the player's health shared by the levels' scripts.
/// </summary>
public class TimeController1 : MonoBehaviour
{
	/// <summary>
	/// From 1 (full) down to 0; each enemy hit lowers it by 0.02.
	/// </summary>
	public static float playerMinHealt = 1f;
}
