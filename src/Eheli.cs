using UnityEngine;

/// <summary>
/// The helicopter's behaviour; helidestination only switches it off.
/// </summary>
public class Eheli : MonoBehaviour
{
}
