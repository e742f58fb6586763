/*
 * Counts timeLeft down once per second into countdownText. At zero it runs a one-time fail scene:
 * hides the player camera, buttons, joystick, health, Ccontrol images, map and desti with its map
 * marker, shows g4 and vediocam with g4's audio on, plays the girl's death animation with sound,
 * hides gun and starts the times-up dialog loop.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class timedown2 : MonoBehaviour
{
    public Text countdownText;
    public GameObject MainCameraa, text;
    public GameObject pcam;
    public GameObject btn;
    public GameObject Ccontrol;
    public GameObject joy;
    public GameObject map;
    public GameObject phealth;

    public GameObject desti;

    public GameObject g4;
    public GameObject vediocam;
	public GameObject girl;
	public GameObject gun;
    public int timeLeft = 60;
    bool timeOver;
   

    // Use this for initialization
    void Start()
    {
        StartCoroutine("LoseTime");
    }
    void Update()
    {
        countdownText.text = (" " + timeLeft);
        // timeLeft stays at zero once reached, so timeOver lets the block run only once.
        if (timeLeft <= 0 && !timeOver)
        {
            timeOver = true;
            pcam.SetActive(false);
            btn.SetActive(false);
			joy.SetActive(false);

            phealth.SetActive(false);
            
            // Hides Ccontrol children 0 to 3 and 5; child 4 is left as is.
            Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled =false;
            Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled =false;
            Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled =false;
            Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled =false;
            Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled =false;

            map.SetActive(false);
            
			StopCoroutine("LoseTime");

            StartCoroutine("lvlfail");

            text.SetActive(false);
            desti.SetActive(false);
			// GetComponent still finds MapMarker on the now inactive desti, so the marker flag is
			// cleared too.
			desti.gameObject.GetComponent<MapMarker>().isActive=false;
			g4.SetActive(true);
            g4.GetComponent<AudioSource>().enabled = true;
            vediocam.SetActive(true);
			girl.GetComponent<AudioSource>().enabled = true;
            girl.GetComponent<Animation>().Play("death");
            gun.SetActive(false);
        }
        

    }
    IEnumerator LoseTime()
    {
        while (true)
        {

            yield return new WaitForSeconds(1);
            timeLeft--;
        }
    }
	IEnumerator lvlfail()
	{
		// No timeScale change here: while scaled time runs, it calls Dia_TimesUp every 3 s, at 3,
		// 6, 9 s after timeout, for as long as the coroutine runs.
		while (true)
		{			
			yield return new WaitForSeconds(3);
			MainCameraa.GetComponent<GameDialogs>().Dia_TimesUp();
		}
	}

}
