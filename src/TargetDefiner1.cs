using UnityEngine;

/// <summary>
/// The player's aim; the enemy scripts only switch it on or off.
/// </summary>
public class TargetDefiner1 : MonoBehaviour
{
}
