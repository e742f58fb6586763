/*
 * Plays the level's closing injection scene and ends the level in success. enterinj removes the
 * arrow, hides the minimap images and on-screen controls, switches to cam and starts the Gun Pick
 * animation. nextstep then shows inj and steps through the player's animations on timed waits.
 * Finally it shows the success dialog from the MainCamera-tagged object and stops time.
 */
using UnityEngine;
using System.Collections;

public class injection : MonoBehaviour {

	public GameObject player;
	public GameObject cam;
	public GameObject cam2;
	public GameObject btns;
	public GameObject joysticks;
	public GameObject hbar;
	public GameObject inj;
	public GameObject arow;
	public GameObject map;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void enterinj()
	{

		Destroy (arow);
		map.transform.GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled=false;
		map.transform.GetChild (0).GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled=false;
		map.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<UnityEngine.UI.Image>().enabled=false;
		map.transform.GetChild (0).GetChild (1).GetComponent<UnityEngine.UI.Image>().enabled=false;
		player.GetComponent<Animator> ().Play ("Gun Pick");
		cam.SetActive(true);
		cam2.SetActive(false);
		cam.SetActive(true);
		btns.SetActive(false);
		joysticks.SetActive(false);
		hbar.SetActive(false);
		StartCoroutine ("nextstep");
	}
	IEnumerator nextstep()
	{
		// The scaled waits add up to 8.3 s: inj appears at 1.3 s, the walk starts at 3.3 s, inj
		// hides at 5.3 s, and the dialog appears at 8.3 s.
		yield return new WaitForSeconds(1.3f);
		inj.SetActive (true);
		yield return new WaitForSeconds(2f);
		player.GetComponent<Animator> ().Play ("Gun Walk");
		yield return new WaitForSeconds(2f);
		inj.SetActive (false);
		player.GetComponent<Animator> ().Play ("Gun Idle");
		yield return new WaitForSeconds(3f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Success ();
		// Set after the last wait, because scaled waits cannot finish at timeScale 0.
		Time.timeScale = 0f;
	}
}
