/*
 * Counts timeLeft down once per second and shows it in countdownText each frame. At zero it hides
 * the player controls, health and map images, activates enemy and cam, enables the enemy's audio a
 * second later and, after two seconds, shows the times-up dialog and freezes time. Example with
 * 60: zero at 60 s, audio at 61 s, dialog at 62 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class timedown : MonoBehaviour
{
    public Text countdownText;
    public GameObject MainCameraa,text;
    public GameObject enemy;
    public GameObject cam;
    public GameObject joy;
    public GameObject map;
    public GameObject btns;
    public GameObject Phealth;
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
            StartCoroutine(timeup());
            // Stopping by name works because Start began LoseTime by name; without it timeLeft
            // would keep falling below zero.
            StopCoroutine("LoseTime");

            enemy.SetActive(true);

            cam.SetActive(true);
            joy.SetActive(false);
            btns.SetActive(false);
            Phealth.SetActive(false);
                // These paths under map must exist: child 0, its child 0, that child's child 1,
                // and child 0's child 1.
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
            timeLeft--;
        }
    }
    /// <summary>
    /// Shows MainCameraa's times-up dialog 2 seconds after time runs out, then freezes time.
    /// </summary>
    IEnumerator lvlfail()
    {
        yield return new WaitForSeconds(2f);

        Debug.Log("reason");
        MainCameraa.GetComponent<GameDialogs>().Dia_TimesUp();
        Time.timeScale = 0f;

    }
    IEnumerator timeup()
    {
        yield return new WaitForSeconds(1);
        enemy.GetComponent<AudioSource>().enabled = true;

    }

}
