/*
 * Drives the hero's health bar from lifecount and runs the failure sequence once lifecount drops
 * below zero. Each frame while lifecount is 0 or more, Update copies it into the bar's fillAmount.
 * On the first frame it is negative, Update sets the static lifeEnd and starts lvlfailed.
 * lvlfailed hides the controls, then 3 seconds later shows the failure dialog from this object's
 * GameDialogs and stops time. lvlfailed1 and lvlfailed2 run the same sequence but also show a kill
 * message.
 */
using UnityEngine;
using System.Collections;

public class herohealth : MonoBehaviour {



	public Material theNewMaterial;
	public GameObject life1;
	public GameObject life2;
	public GameObject life3;
	public GameObject life4;
	public GameObject life5;
	public GameObject life6;
	public GameObject life7;
	public GameObject bloodparticles;
	public GameObject bloodclone;
	public GameObject superman;
	public GameObject buttons;
	public GameObject pausebtn;
	public GameObject carcontrols;
	public GameObject MainCamera;
	public GameObject joystick;
	public GameObject healthbar;

	/// <summary>
	/// A 0-to-1 fill fraction, so 0.4 shows 40% of the bar. Only a value below 0, not 0 itself,
	/// ends the level.
	/// </summary>
	public float lifecount=1f;

	public TextMesh killmessage;

	/// <summary>
	/// The value is static so other scripts can read it. Start resets it because statics survive
	/// scene reloads. Once set, it keeps Update from starting the failure again.
	/// </summary>
	public static bool lifeEnd = false;


	// Use this for initialization
	void Start () {

		lifecount = 1f;
		lifeEnd = false;
	}

	// Update is called once per frame
	void Update () 
	{
		// At exactly 0 the bar is empty but the hero still lives. Once lifecount goes negative,
		// the last fill written stays on screen.
		if (lifecount >= 0f) {
			healthbar.GetComponent<UnityEngine.UI.Image> ().fillAmount = lifecount;
		} 
		else if (!lifeEnd)
		{
			lifeEnd = true;
			buttons.SetActive (false);
			joystick.SetActive (false);
			StartCoroutine (lvlfailed ());
		}
	}
	IEnumerator lvlfailed()
	{
		yield return new WaitForSeconds (0.01f);
		buttons.SetActive (false);
		joystick.SetActive (false);
		pausebtn.SetActive (false);
		carcontrols.SetActive (false);
		yield return new WaitForSeconds (3f);
		Debug.Log ("reason");
		transform.gameObject.GetComponent<GameDialogs> ().Dia_Failed ();

		// Time is stopped only after the scaled 3-second wait; stopping it earlier would keep that
		// wait from ever ending.
		Time.timeScale = 0f;
	}
	IEnumerator lvlfailed1()
	{
		yield return new WaitForSeconds (0.01f);
		buttons.SetActive (false);
		joystick.SetActive (false);
		pausebtn.SetActive (false);
		carcontrols.SetActive (false);		

		yield return new WaitForSeconds (3f);

		// This message is the only difference from lvlfailed, and it appears together with the
		// failure dialog.
		killmessage.gameObject.SetActive (true);
		killmessage.text = "You Shot on Citizen !";
		Debug.Log ("reason");
		transform.gameObject.GetComponent<GameDialogs> ().Dia_Failed ();
		Time.timeScale = 0f;
	}
	IEnumerator lvlfailed2()
	{
		yield return new WaitForSeconds (0.01f);
		buttons.SetActive (false);
		joystick.SetActive (false);
		pausebtn.SetActive (false);
		carcontrols.SetActive (false);		

		yield return new WaitForSeconds (3f);

		killmessage.gameObject.SetActive (true);
		killmessage.text = "You Shot on Traffic !";
		Debug.Log ("reason");
		transform.gameObject.GetComponent<GameDialogs> ().Dia_Failed ();

		Time.timeScale = 0f;
	}
}
