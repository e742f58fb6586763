using UnityEngine;

/// <summary>
/// Makes the enemy fire on its own: whenever bulletnew is clear it raises
/// EnemyFireController10.isBulletFired, and EnemyFireController10.ChkFalse clears it again 2.8 s
/// after the shot.
/// </summary>
public class EnemyAttack10 : MonoBehaviour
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
			EnemyFireController10.isBulletFired = true;
		}
	}
}
