using UnityEngine;

/// <summary>
/// Holds whether the player has taken a vehicle.
/// </summary>
public class TimeController : MonoBehaviour
{
	public static int vehicletaken;
}
