using UnityEngine;

/// <summary>
/// Makes the enemy fire on its own: whenever bulletnew is clear it raises
/// EnemyFireController9.isBulletFired, and EnemyFireController9.ChkFalse clears it again 2.8 s
/// after the shot.
/// </summary>
public class EnemyAttack9 : MonoBehaviour
{
	/// <summary>
	/// The missiles' target.
	/// </summary>
	public GameObject hero;

	public static bool bulletnew;

	private void Start()
	{
		// Static, so it is reset for a reloaded scene.
		bulletnew = false;
	}

	private void Update()
	{
		if (!bulletnew)
		{
			bulletnew = true;
			EnemyFireController9.isBulletFired = true;
		}
	}
}
