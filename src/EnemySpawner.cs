using UnityEngine;

/// <summary>
/// Spawns enemies from the main camera; helidestination only switches it on.
/// </summary>
public class EnemySpawner : MonoBehaviour
{
}
