using UnityEngine;

/// <summary>
/// Marks its object on the map while isActive is set.
/// </summary>
public class MapMarker : MonoBehaviour
{
	public bool isActive = true;
}
