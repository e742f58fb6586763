/*
 * Handles the vehicle's collisions and the prompt shown while the player is nearby. A walkers or
 * walkers2 hit sets the static die flag and freezes that pedestrian by disabling its Animation
 * component and script. It then enables the pedestrian's sound, hides the car controls and Exit
 * button, makes the car kinematic and starts lvlfail, which pauses the game and opens the failure
 * dialog 3 s later. A gard hit plays that object's death2 clip with the same UI and physics steps
 * but leaves die unset, and a traffic hit only disables its CharterScript.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class carenter2 : MonoBehaviour
{
	public GameObject vehicle;

	public GameObject Player;

	private bool inVehicle;

	public GameObject Enter;

	public GameObject Exit;

	public GameObject mainCamera2;

	public GameObject Ccontrol;

	public static bool WEHide = false;

	/// <summary>
	/// Static so other scripts can react to the fatal hit; Start resets it because statics keep
	/// their value across scene reloads.
	/// </summary>
	public static bool die;

	public static bool WHide = false;

	private void Start()
	{
		die = false;
	}

	private void Update()
	{
		// Prints die on every frame, so the console shows when a fatal hit has happened.
		Debug.Log(string.Empty + die);
	}

	private void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "walkers")
		{
			die = true;
			Debug.Log(string.Empty + die);
			mainCamera2.SendMessageUpwards("SetTar3");
			// Disabling the Animation component, rather than playing a clip, freezes the
			// pedestrian in its current pose.
			other.gameObject.GetComponent<Animation>().enabled = false;
			other.gameObject.GetComponent<AudioSource>().enabled = true;
			// Ccontrol needs children 0 to 3 and 5, each with an Image; child 4 is left shown.
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = false;
			Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = false;
			Exit.SetActive(value: false);
			// Making the car kinematic takes it out of physics, so it stops at the point of
			// impact.
			base.transform.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			other.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("lvlfail");
		}
		if (other.gameObject.tag == "walkers2")
		{
			die = true;
			Debug.Log(string.Empty + die);
			other.gameObject.GetComponent<AudioSource>().enabled = true;
			mainCamera2.SendMessageUpwards("SetTar3");
			other.gameObject.GetComponent<Animation>().enabled = false;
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
		if (other.gameObject.tag == "Player" && !inVehicle)
		{
			Enter.SetActive(value: true);
			// WHide tells other scripts that the player stands in this trigger; OnTriggerExit
			// clears it.
			WHide = true;
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			Enter.SetActive(value: false);
			WHide = false;
		}
	}

	private IEnumerator lvlfail()
	{
		// The wait uses scaled time, so it must run before timeScale becomes 0; the failure dialog
		// then opens with the game paused.
		yield return new WaitForSeconds(3f);
		Debug.Log("reason");
		Time.timeScale = 0f;
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
	}
}
