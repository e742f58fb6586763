/*
 * Counts timeLeft down once per second into countdownText and sets asour's volume from the
 * distance between Pcube and Bcube. At zero it plays idle on the player's animator, hides joy and
 * text, and 3 s later shows the failure dialog and freezes time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class timedown3 : MonoBehaviour
{
    public Text countdownText;
    public GameObject player, MainCameraa, text, joy;
    public float distancebomb;
    public GameObject Pcube, Bcube;
    public AudioSource asour;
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
        if (player)
        {
            // Distance updates only while player exists; otherwise the last value keeps driving
            // the volume.
            distancebomb = Vector3.Distance(Pcube.transform.position, Bcube.transform.position);
        }

        // The checks run in order and the last true one wins: 20 gives 0, exactly 15 gives 0.3, 7
        // gives 0.6, 3 gives 1.
        if (distancebomb >= 15)
        {
            asour.volume = 0;
        }
        if (distancebomb <= 15)
        {
            asour.volume = (0.3f);
            Debug.Log(distancebomb + "jjjj");
        }


        if (distancebomb <= 10)
        {

            asour.volume = (0.6f);
        }
        if (distancebomb <= 5)
        {
            asour.volume = (1f);

        }
        if (distancebomb <= 1)
        {
            asour.volume = (1f);

        }
        // timeLeft stays at zero once reached, so timeOver lets the block run only once.
        if (timeLeft <= 0 && !timeOver)
        {
            timeOver = true;
            player.GetComponent<Animator>().Play("idle");
            joy.SetActive(false);
            StopCoroutine("LoseTime");
            text.SetActive(false);
            StartCoroutine("lvlfail");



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
        yield return new WaitForSeconds(3f);
        Debug.Log("reason");
        GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
        Time.timeScale = 0f;

    }
}
