/*
 * A cutscene starts when this object enters a "cube"-tagged trigger. The gameplay UI and minimap
 * images are hidden, the view switches from pcam to Vcam, and three characters start animations.
 * The lvlstart coroutine then plays boy4's line and puts the cameras and UI back 5 seconds after
 * the trigger. The hide steps here and the restore steps in lvlstart touch the same objects and
 * must stay mirrored.
 */
using UnityEngine;
using System.Collections;

public class gameplay8 : MonoBehaviour {

	public GameObject joy;
	public GameObject life;
	public GameObject paused;
	public GameObject boy1;
	public GameObject boy2;
	public GameObject boy3;
	public GameObject boy4;
	public GameObject Vcam;
	public GameObject pcam;
	public GameObject map;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}



	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag ("cube")) 
		{
		joy.SetActive (false);
		life.SetActive (false);
		paused.SetActive (false);
		// lvlstart re-enables these four Image paths by the same indices: child 0, its child 0,
		// that child's child 1, and child 0's child 1. The map hierarchy must keep this shape, or
		// GetChild fails.
		map.transform.GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled=false;
		map.transform.GetChild (0).GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled=false;
		map.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<UnityEngine.UI.Image>().enabled=false;
		map.transform.GetChild (0).GetChild (1).GetComponent<UnityEngine.UI.Image>().enabled=false;
		Vcam.SetActive (true);
		pcam.SetActive (false);
		boy1.GetComponent<Animator> ().Play ("sit talk");
		boy2.GetComponent<Animator> ().Play ("talk");
		boy3.GetComponent<Animator> ().Play ("idle");
		// The coroutine is found by its string name, so renaming lvlstart without changing this
		// string stops the restore.
		StartCoroutine ("lvlstart");
		}



	}


	IEnumerator lvlstart()
	{
		// Both waits use scaled time, so at timeScale 1 the 2 s and 3 s waits make a 5-second
		// cutscene. At timeScale 0 it would never finish.
		yield return new WaitForSeconds (2f);
		boy4.GetComponent<Animator> ().Play ("talk");
		yield return new WaitForSeconds (3f);
		Vcam.SetActive (false);
		pcam.SetActive (true);
		life.SetActive (true);
		joy.SetActive (true);
		paused.SetActive (true);
		map.transform.GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled=true;
		map.transform.GetChild (0).GetChild (0).GetComponent<UnityEngine.UI.Image>().enabled=true;
		map.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<UnityEngine.UI.Image>().enabled=true;
		map.transform.GetChild (0).GetChild (1).GetComponent<UnityEngine.UI.Image>().enabled=true;
	}


}
