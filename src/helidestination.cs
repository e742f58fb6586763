/*
 * Hands control back from the helicopter to the player on foot when this object's trigger touches
 * a "finaldesti" collider. It clears the destination markers, starts enemy spawning on maincam,
 * and stops the helicopter's script and sound. It also resets the shared
 * TimeController.vehicletaken count. Finally it swaps the real helicopter for dummyheli,
 * PlayerBackup for Player, and the helicopter camera and joysticks for the on-foot ones.
 */
using UnityEngine;

public class helidestination : MonoBehaviour 
{

	public GameObject heli;
	public GameObject Player;
	public GameObject PlayerBackup;
	public GameObject Pcam1;
	public GameObject helicam2;
	public GameObject helijoy;
	public GameObject helijoy2;
	public GameObject Pcontrol;
	public GameObject joy;
	public GameObject P1btn;
	public GameObject P2btn;
	public GameObject K1btn;
	public GameObject K2btn;
	bool inVehicle;
	public GameObject dummyheli;
	public GameObject maincam;
	public GameObject desti;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "finaldesti" && !inVehicle)
		{

			desti.transform.GetChild (0).gameObject.SetActive (false);
			desti.transform.GetChild (1).gameObject.SetActive (false);
			desti.transform.GetChild (2).gameObject.SetActive (false);
			desti.transform.GetChild (3).gameObject.SetActive (false);
			desti.transform.GetChild (4).gameObject.SetActive (false);
			// Child 0 was deactivated above, but GetComponent still finds components on inactive
			// objects, so its marker flag is cleared as well.
			desti.transform.GetChild (0).GetComponent<MapMarker> ().isActive = false;

			maincam.GetComponent<EnemySpawner> ().enabled = true;
			// Eheli and the MapMarker below sit on the same object as this script, so this stops
			// the helicopter's own behaviour.
			transform.GetComponent<Eheli> ().enabled = false;
			heli.GetComponent<AudioSource> ().Stop ();
			P1btn.SetActive (true);
			P2btn.SetActive (true);
			K1btn.SetActive (true);
			K2btn.SetActive (true);
			TimeController.vehicletaken = 0;

			transform.GetComponent<MapMarker> ().isActive = false;
			dummyheli.SetActive (true);
			Player.SetActive (true);
			// Player is detached before heli is deactivated, because a child of an inactive object
			// is hidden along with it.
			Player.transform.parent = null;
			PlayerBackup.SetActive (false);
			inVehicle = false;
			Pcam1.SetActive (true);
			helicam2.SetActive (false);
			Pcontrol.SetActive (true);
			heli.SetActive (false);
			helijoy.SetActive (false);
			helijoy2.SetActive (false);
			joy.SetActive (true);
		}

	}
}
