/*
 * Counts timeLeft down once per second, showing it in countdownText. At zero it runs the timeout
 * once: activates enemy and cam, hides joy, btns, Phealth, text and four map images, turns on the
 * enemy's audio after 1 s, and after 2 s shows the times-up dialog of the MainCamera-tagged object
 * and freezes time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class timedown1 : MonoBehaviour
{
    public Text countdownText;
    public GameObject enemy;
    public GameObject cam;
    public GameObject joy;
    public GameObject btns;
    public GameObject Phealth;
    public GameObject map;
    /// <summary>
    /// A value of 0 or less from the Inspector ends the round on the first Update.
    /// </summary>
    public int timeLeft = 60;
    bool timeOver;
   
	public GameObject text;
	
 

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
            StartCoroutine(timeup());
            StopCoroutine("LoseTime");

            enemy.SetActive(true);

            cam.SetActive(true);
            joy.SetActive(false);
            btns.SetActive(false);
            Phealth.SetActive(false);
                map.transform.GetChild(0).GetComponent<Image>().enabled=false;
                  map.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled=false;
                  map.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Image>().enabled=false;
                 map.transform.GetChild(0).GetChild(1).GetComponent<Image>().enabled=false;
           

            StartCoroutine("lvlfail");


            text.SetActive(false);
            


        }

    }
    IEnumerator LoseTime()
    {
        while (true)
        {

            yield return new WaitForSeconds(1);
            // WaitForSeconds uses scaled time, so the countdown halts while Time.timeScale is 0.
            timeLeft--;
        }
    }
    IEnumerator lvlfail()
    {
        yield return new WaitForSeconds(2f);

        Debug.Log("reason");
        // The camera is looked up by tag at timeout, and needs a GameDialogs component.
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
        Time.timeScale = 0f;

    }
    IEnumerator timeup()
    {
        yield return new WaitForSeconds(1);
        enemy.GetComponent<AudioSource>().enabled = true;
		}

}
