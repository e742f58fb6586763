/*
 * Handles what the vehicle runs into and the prompt shown while the player stands near it. A
 * walkers or walkers2 hit sets the static die4 flag, plays that pedestrian's death clip and sound,
 * and disables its CharterScript. It also hides the car controls and Exit button, makes the car
 * kinematic and starts lvlfail, which opens the failure dialog 3 s later. A gard hit takes the
 * same steps except die4 and the script, and a traffic hit only disables the object's
 * CharterScript.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class carenter1 : MonoBehaviour
{
	public GameObject vehicle;

	public GameObject Player;

	private bool inVehicle;

	public GameObject Enter;

	public GameObject Exit;

	public GameObject mainCamera2;

	public GameObject Ccontrol;

	public static bool YEHide = false;

	/// <summary>
	/// Static so other scripts can see the fatal hit; Start resets it because statics outlive a
	/// scene reload.
	/// </summary>
	public static bool die4;

	public static bool YHide = false;

	private void Start()
	{
		die4 = false;
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "walkers")
		{
			die4 = true;
			other.gameObject.GetComponent<AudioSource>().enabled = true;
			// SetTar3 is sent by name to mainCamera2 and its parent objects.
			mainCamera2.SendMessageUpwards("SetTar3");
			other.gameObject.GetComponent<Animation>().Play("death");
			// Ccontrol needs children 0 to 3 and 5, each with an Image; child 4 stays visible.
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
			Exit.SetActive(value: false);
			// Once kinematic, physics no longer moves the car, so it stays where the hit happened.
			base.transform.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			other.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("lvlfail");
		}
		if (other.gameObject.tag == "walkers2")
		{
			die4 = true;
			other.gameObject.GetComponent<AudioSource>().enabled = true;
			mainCamera2.SendMessageUpwards("SetTar3");
			other.gameObject.GetComponent<Animation>().Play("death");
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
			Exit.SetActive(value: false);
			base.transform.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			other.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("lvlfail");
		}
		if (other.gameObject.tag == "gard")
		{
			other.gameObject.GetComponent<AudioSource>().enabled = true;
			mainCamera2.SendMessageUpwards("SetTar3");
			other.gameObject.GetComponent<Animation>().Play("death2");
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
			Exit.SetActive(value: false);
			base.transform.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			StartCoroutine("lvlfail");
		}
		if (other.gameObject.tag == "traffic")
		{
			other.gameObject.GetComponent<CharterScript>().enabled = false;
		}
	}

	private void OnTriggerStay(Collider other)
	{
		// YHide is set on every physics step while the player is inside the trigger and cleared on
		// exit, so other scripts can read it.
		if (other.gameObject.tag == "Player" && !inVehicle)
		{
			Enter.SetActive(value: true);
			YHide = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			Enter.SetActive(value: false);
			YHide = false;
		}
	}

	private IEnumerator lvlfail()
	{
		// WaitForSeconds counts scaled time, so the 3 s wait has to finish before timeScale is set
		// to 0; the dialog then opens with the game paused.
		yield return new WaitForSeconds(3f);
		Time.timeScale = 0f;
		Debug.Log("reason");
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
	}
}
