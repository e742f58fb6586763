using UnityEngine;

/// <summary>
/// Moves a walker or a traffic car; the other scripts only switch it on or off.
/// </summary>
public class CharterScript : MonoBehaviour
{
}
