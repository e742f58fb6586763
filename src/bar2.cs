using System.Collections;
using UnityEngine;

/// <summary>
/// Health bar whose x scale shrinks while playerHealth is true.
/// </summary>
public class bar2 : MonoBehaviour
{
	public static bool gamepaused;

	public static bool playerHealth;

	public static bool barstop = false;

	private void Start()
	{
		playerHealth = false;
		gamepaused = false;
		barstop = false;
		// Full-bar scale. At 0.0003 per frame the x value reaches zero after about 2440 frames,
		// roughly 40 s at 60 fps, and then stays there.
		base.transform.localScale = new Vector3(0.73191f, 1f, 0.005145343f);
	}

	private void Update()
	{
		if (playerHealth && base.transform.localScale.x >= 0.0003f)
		{
			base.transform.localScale += new Vector3(-0.0003f, 0f, 0f);
		}
	}

	private IEnumerator lvlfailed()
	{
		yield return new WaitForSeconds(0.1f);
		Debug.Log("reason");
		GameObject.FindWithTag("MainCamera").gameObject.GetComponent<GameDialogs>().Dia_Failed();
		Time.timeScale = 0f;
	}
}
