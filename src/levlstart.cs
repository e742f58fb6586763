/*
 * Runs the level's opening cutscene, then hands control to the hero. Start launches lvlstart,
 * which follows a 30-second schedule of scaled waits. Over that time it animates Gangster1, swaps
 * camera scripts on cameraCube, jumps the camera to cameracube2 and sets cameramove. It ends by
 * enabling the hero's controls and radar and removing the cutscene characters. Once cameramove is
 * set, Update moves clone and cameraCube toward heroCube3 every frame.
 */
using UnityEngine;
using System.Collections;

public class levlstart : MonoBehaviour {


	public GameObject mainCamera1;
	public GameObject mainCamera2;
	public GameObject hero;
	public GameObject joystick;
	public GameObject punchbtn;
	public GameObject kickbtn;
	public GameObject cameraCube;
	public GameObject cameracube2;
	public GameObject heroCube3;
	public GameObject Gangster1;
	public GameObject InnocentMurga;
	public GameObject innocentmurga2;
	public GameObject fake5;
	public GameObject fake6;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Enemy5;
	public GameObject Enemy6;
	public GameObject Enemy7;

	public GameObject clone;
	public GameObject chunks;


	float step;
	float speed = 10f;

	/// <summary>
	/// Static, so it outlives a scene reload. Start clears it so that a restarted level does not
	/// begin with the camera already moving.
	/// </summary>
	static bool cameramove=false;
	// Use this for initialization
	void Start () {

		cameramove = false;

		StartCoroutine ("lvlstart");
	
	}
	
	// Update is called once per frame
	void Update () {

		// At speed 10 and 60 frames per second, each frame moves about 0.17 units. MoveTowards
		// never passes heroCube3, so both objects stop on it and then follow it as it moves.
		float step1 =  speed * Time.deltaTime;
		if(cameramove)
		{
	clone.transform.position = Vector3.MoveTowards (clone.transform.position, heroCube3.transform.position, step1);			
			cameraCube.transform.position = Vector3.MoveTowards(cameraCube.transform.position, heroCube3.transform.position, step1);

		}


	}

	IEnumerator lvlstart()
	{
		yield return new WaitForSeconds(2f);
		Gangster1.gameObject.GetComponent<Animation>().enabled=true;
		Gangster1.GetComponent<Animation> ().CrossFade ("attack2");

		yield return new WaitForSeconds(3f);
		cameraCube.gameObject.GetComponent<rotationCam>().enabled=false;
		cameraCube.gameObject.GetComponent<chartercam>().enabled=true;
		yield return new WaitForSeconds(10f);
		// The camera takes cameracube2's pose before cameramove is set, so the glide toward
		// heroCube3 starts from that point.
		cameraCube.transform.position = cameracube2.transform.position;
		cameraCube.transform.rotation = cameracube2.transform.rotation;
		cameraCube.gameObject.GetComponent<rotationCam>().enabled=false;
		cameramove = true;
		hero.SetActive (true);

		yield return new WaitForSeconds(10f);
		print ("camON");
		cameraCube.gameObject.GetComponent<rotationCam>().enabled=true;
		yield return new WaitForSeconds(5f);
		// With the default options, Unity logs an error if no component on mainCamera2 or its
		// parents has f_herostart.
		mainCamera2.SendMessageUpwards ("f_herostart"); 
		hero.gameObject.GetComponent<RadarSystem>().enabled=true;
		joystick.SetActive (true);
		punchbtn.SetActive (true);
		kickbtn.SetActive (true);
		Gangster1.SetActive(false);
		InnocentMurga.SetActive(false);
		innocentmurga2.SetActive(false);
		fake5.SetActive(false);
		fake6.SetActive(false);
		Enemy1.SetActive(true);

	}


}
