using UnityEngine;

/// <summary>
/// The main camera's joystick input; the other scripts only switch it on or off.
/// </summary>
public class JoystickEvent : MonoBehaviour
{
}
