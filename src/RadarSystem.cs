using UnityEngine;

/// <summary>
/// The hero's radar; levlstart only switches it on.
/// </summary>
public class RadarSystem : MonoBehaviour
{
}
