using UnityEngine;

/// <summary>
/// Holds the chosen level's number; the loading screen loads "level" + lnumber.
/// </summary>
public class LevelSelection : MonoBehaviour
{
	public static int lnumber;
}
