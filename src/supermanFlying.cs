/*
 * Switches a character between flying and grounded by height. At y 715 or above it sets the static
 * fly flag and sends f_herofly up from mainCamera2 every frame; below that it shows the fly
 * button, hides joystick2 and, once per landing, returns to idle. Touching person1 swaps it for
 * person2 and reveals destination, whose trigger completes the level.
 */
using UnityEngine;
using System.Collections;

public class supermanFlying : MonoBehaviour 
{
	public GameObject joystick1;
	public GameObject joystick2;
	public GameObject flybtn;
	public GameObject mainCamera1;
    public GameObject mainCamera2;
	public GameObject person1;
	public GameObject person2;
	public GameObject destination;
	
	public static bool fly=false;
	private static bool landed;
	// Use this for initialization
	void Start () 
	{
		fly = false;
		landed=false;
		}
	
	// Update is called once per frame
	void Update () 
	{
		if(transform.position.y>=715)
		{
			mainCamera2.SendMessageUpwards("f_herofly");
			print("up");
			fly=true;
			landed=false;
		}
		else
		{
			print ("down");
			flybtn.SetActive(true);
			joystick2.SetActive(false);
			// landed makes the idle crossfade and the f_herostart message run once per landing
			// rather than every frame. Reaching 715 re-arms them.
			if(landed==false)
			{
			transform.GetComponent<Animation>().CrossFade("idle");
            mainCamera2.SendMessageUpwards("f_herostart");
            landed = true;
			}
			fly=false;
		}
	
	}
	public void flybtnFun()

	{
		transform.GetComponent<Animation> ().CrossFade ("flying");

		// Lifts 10 units; unless y then reaches 715, the next Update shows flybtn and hides
		// joystick2 again.
		transform.position=new Vector3(transform.position.x, transform.position.y+10, transform.position.z);
		joystick2.SetActive(true);
		flybtn.SetActive(false);
	}

	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		
		if(hit.collider.name == ("person1"))
		{
			person1.SetActive(false);
			person2.SetActive(true);
			destination.SetActive(true);
		}
	}
	
	
	void OnTriggerEnter(Collider col)
	{
		if(col.GetComponent<Collider>().name == ("destination"))
		{
			StartCoroutine("lvlComlete");
		}
	}
	
	
	
	/// <summary>
	/// Waits 1 s of scaled time, shows the success dialog from mainCamera1, then freezes time.
	/// </summary>
	IEnumerator lvlComlete()
	{
		yield return new WaitForSeconds(1);
        mainCamera1.gameObject.GetComponent<GameDialogs>().Dia_Success();
        Time.timeScale =0f;
	}
	
	
	
}
