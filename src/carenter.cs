/*
 * Lets the player get into and out of a vehicle. While the Player-tagged object stays in the
 * trigger, an Enter prompt shows. Pressing E hides the player, parents it to the vehicle and swaps
 * to the car camera and controls, and pressing F in Update reverses each swap.
 */
using UnityEngine;

public class carenter : MonoBehaviour
{
	public GameObject vehicle;

	public GameObject Player;

	public GameObject PlayerBackup;

	public GameObject Pcam1;

	public GameObject carcam2;

	public GameObject Ccontrol;

	public GameObject Pcontrol;

	public GameObject joy;

	private bool inVehicle;

	public GameObject Enter;

	private void Start()
	{
		PlayerBackup.SetActive(value: false);
		Enter.SetActive(value: false);
	}

	private void OnTriggerStay(Collider other)
	{
		if (other.gameObject.tag == "Player" && !inVehicle)
		{
			Enter.SetActive(value: true);
		}
		if (other.gameObject.tag == "Player" && !inVehicle && Input.GetKey(KeyCode.E))
		{
			Enter.SetActive(value: false);
			PlayerBackup.SetActive(value: false);
			// Parenting makes the hidden player move with the car, so after F unparents it the
			// player appears wherever the car has carried it.
			Player.transform.parent = vehicle.transform;
			Player.SetActive(value: false);
			inVehicle = true;
			Pcam1.SetActive(value: false);
			carcam2.SetActive(value: true);
			Pcontrol.SetActive(value: false);
			Ccontrol.SetActive(value: true);
			joy.SetActive(value: false);
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			Enter.SetActive(value: false);
		}
	}

	private void Update()
	{
		if (inVehicle && Input.GetKey(KeyCode.F))
		{
			Player.SetActive(value: true);
			Player.transform.parent = null;
			PlayerBackup.SetActive(value: false);
			inVehicle = false;
			Pcam1.SetActive(value: true);
			carcam2.SetActive(value: false);
			Pcontrol.SetActive(value: true);
			Ccontrol.SetActive(value: false);
			joy.SetActive(value: true);
		}
	}
}
