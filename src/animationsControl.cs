/*
 * Drives the player's scripted climbing, roof-fall death and alarm response from trigger and
 * controller contacts. OnTriggerEnter reacts to trigger objects by name, swapping joysticks and
 * starting short coroutines. OnControllerColliderHit watches tags: water, and a floor hit while
 * roof is set, which starts the death sequence. The public static flags climb, animwater and
 * alarmOn can be read by other scripts. Start resets the flags because static fields keep their
 * values when a scene is reloaded.
 */
using System.Collections;
using UnityEngine;

public class animationsControl : MonoBehaviour
{
	public GameObject joystickup;

	public GameObject joystickfake;

	public GameObject joystickorg;

	public GameObject climb1Position;

	public static bool climb;

	/// <summary>
	/// True while the player is on a raised section, where touching the floor is fatal; set by
	/// Start, Wall1, Wall2 and climbup1.
	/// </summary>
	private static bool roof;

	/// <summary>
	/// Latches once the death sequence starts, so later floor contacts don't start it again.
	/// </summary>
	private static bool B_death;

	public AudioClip fall;

	public AudioClip deathsound;

	public static bool animwater = false;

	public GameObject MainCamera;

	public GameObject buttons;

	public GameObject alarm;

	public GameObject Enemy1;

	public static bool alarmOn;

	public GameObject Enemy2;

	public GameObject Enemy3;

	public GameObject Enemy4;

	public GameObject Enemy5;

	public GameObject Enemy6;

	public GameObject Enemy7;

	public GameObject Enemy8;

	public GameObject Enemy9;

	public GameObject Enemy10;

	public GameObject Enemy1fake;

	public GameObject Enemy2fake;

	public GameObject Enemy3fake;

	public GameObject Enemy4fake;

	public GameObject warning;

	public GameObject warningsound;

	private void Start()
	{
		alarmOn = false;
		animwater = false;
		B_death = false;
		climb = false;
		// The scene at build index 15 starts with roof set, so a floor contact there is fatal from
		// the beginning.
		if (Application.loadedLevel == 15)
		{
			roof = true;
		}
		else
		{
			roof = false;
		}
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision col)
	{
		print(col.collider.name);
	}

	private void OnTriggerEnter(Collider col)
	{
		print(col.GetComponent<Collider>().name);
		// Triggers are told apart by object name, not tag, and each handled trigger object is
		// deactivated, so it acts only once.
		if (col.GetComponent<Collider>().name == "Wall1")
		{
			col.GetComponent<Collider>().gameObject.SetActive(value: false);
			joystickup.SetActive(value: false);
			climb = false;
			// Coroutines are started by name string, so renaming co_Climb, co_Climb2, death or
			// alaramOn stops them from being found.
			StartCoroutine("co_Climb");
			roof = true;
			buttons.SetActive(value: true);
		}
		if (col.GetComponent<Collider>().name == "alarm")
		{
			StartCoroutine("alaramOn");
			warningsound.SetActive(value: true);
			col.GetComponent<Collider>().gameObject.SetActive(value: false);
			alarmOn = true;
			// Each listed scene index switches off the three placeholder enemies and switches on
			// its own set of real ones; other scenes only get the blink and warning sound.
			if (Application.loadedLevel == 4)
			{
				Enemy2.SetActive(value: true);
				Enemy3.SetActive(value: true);
				Enemy4.SetActive(value: true);
				Enemy1fake.SetActive(value: false);
				Enemy2fake.SetActive(value: false);
				Enemy3fake.SetActive(value: false);
			}
			if (Application.loadedLevel == 5)
			{
				Enemy2.SetActive(value: true);
				Enemy3.SetActive(value: true);
				Enemy4.SetActive(value: true);
				Enemy5.SetActive(value: true);
				Enemy1fake.SetActive(value: false);
				Enemy2fake.SetActive(value: false);
				Enemy3fake.SetActive(value: false);
			}
			if (Application.loadedLevel == 9 || Application.loadedLevel == 10)
			{
				Enemy5.SetActive(value: true);
				Enemy6.SetActive(value: true);
				Enemy7.SetActive(value: true);
				Enemy2.SetActive(value: true);
				Enemy3.SetActive(value: true);
				Enemy4.SetActive(value: true);
				Enemy1fake.SetActive(value: false);
				Enemy2fake.SetActive(value: false);
				Enemy3fake.SetActive(value: false);
			}
			if (Application.loadedLevel == 15)
			{
				alarm.SetActive(value: false);
				Enemy1.SetActive(value: true);
				Enemy4.SetActive(value: true);
				Enemy5.SetActive(value: true);
				Enemy8.SetActive(value: true);
				Enemy1fake.SetActive(value: false);
				Enemy2fake.SetActive(value: false);
				Enemy3fake.SetActive(value: false);
			}
		}
		if (col.GetComponent<Collider>().name == "Wall2")
		{
			col.GetComponent<Collider>().gameObject.SetActive(value: false);
			joystickup.SetActive(value: false);
			climb = false;
			StartCoroutine("co_Climb2");
			roof = false;
			buttons.SetActive(value: true);
		}
		if (col.GetComponent<Collider>().name == "climbup1")
		{
			joystickorg.SetActive(value: false);
			// Snaps the player onto the climb anchor, position and rotation, then stops the
			// movement clips.
			base.transform.position = climb1Position.transform.position;
			base.transform.rotation = climb1Position.transform.rotation;
			base.transform.GetComponent<Animation>().Stop("run");
			base.transform.GetComponent<Animation>().Stop("walk");
			if (Application.loadedLevel == 15)
			{
				base.transform.GetComponent<Animation>().CrossFade("climbstop");
				roof = false;
			}
			else
			{
				base.transform.GetComponent<Animation>().CrossFade("idle");
			}
			joystickup.SetActive(value: true);
			// climb stays true, with joystickup shown in place of the normal joystick, until Wall1
			// or Wall2 clears it.
			climb = true;
			col.GetComponent<Collider>().gameObject.SetActive(value: false);
			buttons.SetActive(value: false);
		}
	}

	private void OnControllerColliderHit(ControllerColliderHit hit)
	{
		// Runs on every controller contact, so animwater and the buttons follow whichever surface
		// was touched most recently.
		if (hit.collider.tag == "Water")
		{
			print("water");
			animwater = true;
			buttons.SetActive(value: false);
		}
		else
		{
			animwater = false;
			buttons.SetActive(value: true);
		}
		// This check runs after the water branch, which has just shown the buttons again for any
		// non-water tag; hiding them here overrides that on the fatal hit.
		if (hit.collider.tag == "floor" && roof && !B_death)
		{
			buttons.SetActive(value: false);
			B_death = true;
			StartCoroutine("death");
		}
	}

	private IEnumerator co_Climb()
	{
		joystickfake.SetActive(value: true);
		base.transform.GetComponent<Animation>().CrossFade("jumpStand");
		// Lifts the player 1.5 units on both x and y; the real joystick returns 0.5 s later.
		base.transform.position = new Vector3(base.transform.position.x + 1.5f, base.transform.position.y + 1.5f, base.transform.position.z);
		yield return new WaitForSeconds(0.5f);
		joystickfake.SetActive(value: false);
		joystickorg.SetActive(value: true);
	}

	private IEnumerator co_Climb2()
	{
		joystickfake.SetActive(value: true);
		base.transform.GetComponent<Animation>().CrossFade("idle");
		yield return new WaitForSeconds(0.5f);
		joystickfake.SetActive(value: false);
		joystickorg.SetActive(value: true);
	}

	/// <summary>
	/// Timeline: fall sound at once, death sound at 0.2 s, failure dialog about 5.2 s after the
	/// hit, with JoystickEvent on the camera disabled so input stops meanwhile.
	/// </summary>
	private IEnumerator death()
	{
		joystickorg.SetActive(value: false);
		MainCamera.GetComponent<JoystickEvent>().enabled = false;
		base.transform.GetComponent<Animation>().Stop("run");
		base.transform.GetComponent<Animation>().Stop("walk");
		base.transform.GetComponent<Animation>().CrossFade("dieforward");
		GetComponent<AudioSource>().clip = fall;
		GetComponent<AudioSource>().PlayOneShot(fall);
		yield return new WaitForSeconds(0.2f);
		GetComponent<AudioSource>().clip = deathsound;
		GetComponent<AudioSource>().PlayOneShot(deathsound);
		yield return new WaitForSeconds(5f);
		Debug.Log("reason");
		MainCamera.GetComponent<GameDialogs>().Dia_Failed();
	}

	private IEnumerator alaramOn()
	{
		// Blinks the warning 0.2 s on and 0.5 s off; 100001 cycles of 0.7 s last about 70000 s, so
		// it keeps blinking for the rest of the scene.
		for (int i = 0; i <= 100000; i++)
		{
			warning.SetActive(value: true);
			yield return new WaitForSeconds(0.2f);
			warning.SetActive(value: false);
			yield return new WaitForSeconds(0.5f);
		}
	}
}
