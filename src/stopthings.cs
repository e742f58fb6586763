/*
 * Pays 10 cash into the PlayerPrefs key myCash when this CharacterController touches a collider
 * named Yellow, Hummer, Red, Bus or Racer, and shows cashincrement until a per-vehicle coroutine
 * hides it 1 second later. The GirlAgain, WomanAgain, BoyAgain and ManAgain coroutines each wait 5
 * seconds, then turn a pedestrian's CharterScript back on and crossfade it to walk.
 */
using UnityEngine;
using System.Collections;

public class stopthings : MonoBehaviour
{	
	/// <summary>
	/// Pedestrians resumed by GirlAgain, WomanAgain, BoyAgain and ManAgain.
	/// </summary>
	public GameObject girl;
	public GameObject woman;
	public GameObject boy;
	public GameObject man;
	
	public GameObject caryellow;
	public GameObject hummer;
	public GameObject redcar;
public GameObject bus;

	public GameObject racercar;

    /// <summary>
    /// Its active state doubles as the payout lock: active means a payout is waiting for its
    /// 1-second hide.
    /// </summary>
    public TextMesh cashincrement;
	
	void Start () {
	
	}
	
	void Update ()
	{
	}

	void OnControllerColliderHit (ControllerColliderHit hit)
	{
		// Unity calls this on every Move that touches the collider, so a hit pays once: nothing pays
		// while its cash text shows.
		if(cashincrement.gameObject.activeSelf)
		{
			return;
		}

		// Names are compared exactly and case-sensitively; a collider has one name, so at most one
		// branch runs per hit. Example: myCash 50 becomes 60.
		if(hit.collider.name == ("Yellow"))
		{
            cashincrement.gameObject.SetActive(true);
            // A missing myCash key reads as 0, so the first payout stores 10.
            PlayerPrefs.SetInt("myCash", PlayerPrefs.GetInt("myCash") + 10);
            StartCoroutine ("YellowAgain");

		}
		if(hit.collider.name == ("Hummer"))
		{
            cashincrement.gameObject.SetActive(true);
            PlayerPrefs.SetInt("myCash", PlayerPrefs.GetInt("myCash") + 10);
            StartCoroutine("HummerAgain");
		}
		if(hit.collider.name == ("Red"))
		{
            cashincrement.gameObject.SetActive(true);
            PlayerPrefs.SetInt("myCash", PlayerPrefs.GetInt("myCash") + 10);
            StartCoroutine ("RedCarAgain");
		}
		if(hit.collider.name == ("Bus"))
		{
            cashincrement.gameObject.SetActive(true);
            PlayerPrefs.SetInt("myCash", PlayerPrefs.GetInt("myCash") + 10);
            StartCoroutine("BusAgain");
		}
		if(hit.collider.name == ("Racer"))
		{
            cashincrement.gameObject.SetActive(true);
            PlayerPrefs.SetInt("myCash", PlayerPrefs.GetInt("myCash") + 10);
            StartCoroutine("RacerCar");
		}

		
	}
	
	
	IEnumerator GirlAgain()
	{
		// Waits 5 s of scaled time, so it stalls while Time.timeScale is 0.
		yield return new WaitForSeconds(5);
		girl.GetComponent<CharterScript>().enabled = true;
        girl.GetComponent<Animation>().CrossFade("walk");
		
	}
	IEnumerator WomanAgain()
	{
		yield return new WaitForSeconds(5);
		woman.GetComponent<CharterScript>().enabled = true;
        woman.GetComponent<Animation>().CrossFade("walk");
		
	}
	IEnumerator BoyAgain()
	{
		yield return new WaitForSeconds(5);
		boy.GetComponent<CharterScript>().enabled = true;
        boy.GetComponent<Animation>().CrossFade("walk");
		
	}
	IEnumerator ManAgain()
	{
		yield return new WaitForSeconds(5);
		man.GetComponent<CharterScript>().enabled = true;
        man.GetComponent<Animation>().CrossFade("walk");
		
	}
	IEnumerator YellowAgain()
	{
        // Once hidden, the next Move that still touches a vehicle pays again.
        yield return new WaitForSeconds(1);
        cashincrement.gameObject.SetActive(false);
		
	}
	IEnumerator RedCarAgain()
	{
        yield return new WaitForSeconds(1);
        cashincrement.gameObject.SetActive(false);
		
	}
	IEnumerator BusAgain()
	{
        yield return new WaitForSeconds(1);
        cashincrement.gameObject.SetActive(false);
		
	}
	IEnumerator HummerAgain()
	{
        yield return new WaitForSeconds(1);
        cashincrement.gameObject.SetActive(false);
		
	}
	IEnumerator RacerCar()
	{
        yield return new WaitForSeconds(1);
        cashincrement.gameObject.SetActive(false);
		
	}
}
