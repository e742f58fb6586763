using UnityEngine;

/// <summary>
/// Camera cube behaviour for the intro; levlstart only switches it on or off.
/// </summary>
public class chartercam : MonoBehaviour
{
}
