/*
 * Counts down the player's lives on hard collisions and ends the level when the last one is gone.
 * OnCollisionEnter hides one PlayerLife icon per counted hit and sets isCollided, so further hits
 * are ignored. OnCollisionExit starts the col timer, which clears that guard 10 seconds later. The
 * final hit starts levelFeil, which freezes the body, hides the controls, stops time and shows the
 * failure dialog.
 */
using UnityEngine;
using System.Collections;

public class health : MonoBehaviour 
{
	/// <summary>
	/// Shared by the collision handlers. It is true from a counted hit until col finishes, so
	/// contact during that window costs no further life.
	/// </summary>
	bool isCollided;
	public GameObject[] PlayerLife;
				/// <summary>
				/// Meant to match the icons in PlayerLife. With 3, successive counted hits hide
				/// PlayerLife[2], then [1], then [0], and the last of these fails the level.
				/// </summary>
				public int lifecounter;
	public GameObject MainCameraa;
	public GameObject control;
	// Use this for initialization
	void Start () {
	    
		isCollided = false;

	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag!="Ground" && other.gameObject.tag!="Pizzadestination" && other.gameObject.tag!="dummycube"
		   && !isCollided)
		{
			Debug.Log("coller value "+other.gameObject.name+"life count"+lifecounter);
			if(lifecounter>1)
			{
				PlayerLife[lifecounter-1].SetActive(false);
				lifecounter=lifecounter-1;
			}
			else
			{
				PlayerLife[0].SetActive(false);
				StartCoroutine("levelFeil");
				transform.gameObject.GetComponent<Rigidbody>().isKinematic=true;
			}
			isCollided=true;

		}
		// Checked apart from the guard, so a traffic object's CharterScript is disabled on every
		// contact, even while hits are ignored.
		if (other.gameObject.CompareTag ("traffic")) {

			other.gameObject.GetComponent<CharterScript> ().enabled = false;
				}
			}
	void OnCollisionExit(Collision other)
	{
		// Leaving any non-Ground object restarts the timer. This includes the Pizzadestination and
		// dummycube tags that the hit check skips.
		if(other.gameObject.tag!="Ground")
		{
			// Each exit restarts the 10-second timer, so an earlier exit cannot clear a later hit's guard.
			StopCoroutine("col");
			StartCoroutine("col");
		}
	}
	IEnumerator levelFeil()
	{
		yield return new WaitForSeconds(3f);
		this.transform.gameObject.GetComponent<Rigidbody>().isKinematic=true;
		control.transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().enabled = false;
		control.transform.GetChild (1).GetComponent<UnityEngine.UI.Image> ().enabled = false;
		control.transform.GetChild (2).GetComponent<UnityEngine.UI.Image> ().enabled = false;
		control.transform.GetChild (3).GetComponent<UnityEngine.UI.Image> ().enabled = false;
		control.transform.GetChild (4).GetComponent<UnityEngine.UI.Image> ().enabled = false;
		// Time is frozen only after the scaled 3-second wait, because WaitForSeconds would never
		// end at timeScale 0.
		Time.timeScale=0;
		

		MainCameraa.GetComponent<GameDialogs>().Dia_Failed();
		
		Debug.Log("reason");
	}
	IEnumerator col()
	{
		yield return new WaitForSeconds(10f);
		isCollided=false;
	}
}
