/*
 * Handles this vehicle's collisions by the other object's tag. Hitting a walkers or walkers2
 * object sets the static die5 flag, disables its Animation and CharterScript, enables its audio,
 * hides the Ccontrol images, makes this Rigidbody kinematic and starts a timed level failure. A
 * gard gets the same sequence with a death2 animation instead, without touching die5 or
 * CharterScript. A traffic object only has its CharterScript disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class policecar : MonoBehaviour {


	/// <summary>
	/// Static, so one value is shared by every instance and reachable by type; Start resets it to
	/// false.
	/// </summary>
	public static bool die5=false;
	public GameObject mainCamera2;
	public GameObject Ccontrol;
	
	
	
	
	// Use this for initialization
	void Start () {

        die5= false;
	}
	
	// Update is called once per frame
	void Update () {

		Debug.Log ("" + die5);
	
	}

	void OnCollisionEnter(Collision other)
	{
	
		
		if(other.gameObject.tag == "walkers")
			
		{
			die5 = true;
			
			Debug.Log(""+die5);
			
			mainCamera2.SendMessageUpwards("SetTar3");
			other.gameObject.GetComponent<Animation> ().enabled = false;
			other.gameObject.GetComponent<AudioSource>().enabled = true;
			// Hides the Image on Ccontrol children 0, 1, 2, 3 and 5; child 4 keeps its state, and
			// Ccontrol needs at least six children or GetChild throws.
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled=false;
			
			// Kinematic means physics no longer moves this body, so the car stays where it hit.
			transform.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			
			other.gameObject.GetComponent<CharterScript> ().enabled = false;
			
			StartCoroutine("lvlfail");
			
		}
		
		if(other.gameObject.tag == "walkers2")
			
		{
			die5 = true;
			
			Debug.Log(""+die5);
			
			other.gameObject.GetComponent<AudioSource>().enabled = true;
			mainCamera2.SendMessageUpwards("SetTar3");
			other.gameObject.GetComponent<Animation> ().enabled = false;
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled=false;
			
					transform.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			
			other.gameObject.GetComponent<CharterScript> ().enabled = false;
			
			StartCoroutine("lvlfail");
			
		}
		
		if(other.gameObject.tag == "gard")
			
		{
            other.gameObject.GetComponent<AudioSource>().enabled = true;
			mainCamera2.SendMessageUpwards("SetTar3");
			other.gameObject.GetComponent<Animation> ().Play ("death2");
			
			Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled=false;
            Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled=false;
			
					transform.gameObject.GetComponent<Rigidbody>().isKinematic = true;
			
			
			StartCoroutine("lvlfail");
			
		}
		if(other.gameObject.tag == "traffic")
		{
			other.gameObject.GetComponent<CharterScript> ().enabled = false;
		
		}

		
	}

	/// <summary>
	/// The 3 s wait uses scaled time and ends before the freeze; then timeScale goes to 0 and the
	/// MainCamera-tagged object's GameDialogs shows the failure dialog.
	/// </summary>
	IEnumerator lvlfail()
	{
		yield return new WaitForSeconds(3f);
		Debug.Log ("reason");
        Time.timeScale =0f;
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		
	}

}
