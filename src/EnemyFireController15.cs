/*
 * Fires a missile that chases the hero and handles Player hits on this trigger. Update consumes
 * isBulletFired to fire once and steers the missile toward the hero held by the EnemyAttack15 on
 * this object. ChkFalse later idles nc and clears EnemyAttack15.bulletnew, and a hit lowers
 * TimeController1.playerMinHealt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class EnemyFireController15 : MonoBehaviour
{
    public Material newMaterial;
    /// <summary>
    /// One flag for every instance; whichever Update first reads it true fires and resets it.
    /// </summary>
    public static bool isBulletFired;
    public GameObject bullet;
    public GameObject Missile;
    public GameObject chunks;
    public GameObject effect;
    public GameObject chunks2;
    public GameObject effect2;
    public GameObject chunks3;
    public GameObject effect3;
    public GameObject nc;
    public  Transform bulletPos;
    public static bool bulletnew;
    bool check;
    public static int enemyLifeCount = 0;
    void Start()
    {
        check = false;
        bulletnew = false;
    }

    void Update()
    {

        if ((isBulletFired))
        {
           
            bullet = Instantiate(Missile, bulletPos.position, bulletPos.rotation);
          
            chunks2 = Instantiate(effect2, bulletPos.transform.position, bulletPos.transform.rotation);

            if (bullet)
            {
                // Once destroyed after 0.25 s, bullet tests false and the steering below stops.
                Destroy(bullet, 0.25f);
               
            }
           
            StartCoroutine("ChkFalse");
            isBulletFired = false;
        }
        if (bullet)
        {
           
            // Moves up to 2 units per frame, so a still hero 5 units off is reached in three
            // frames (5, 3, 1, 0).
            bullet.transform.position = Vector3.MoveTowards(bullet.transform.position, transform.GetComponent<EnemyAttack15>().hero.transform.position, 2f);
        }

    }

    private void OnTriggerEnter(Collider col)
    {
      
        if (col.GetComponent<Collider>().tag == "Player")
        {
            
            print("Player is fired......!");
            col.GetComponentInChildren<LineRenderer>().enabled = false;
            col.GetComponentInChildren<TargetDefiner1>().enabled = false;
            col.GetComponent<Animator>().Play("react");
            TimeController1.playerMinHealt -= 0.02f;
           
            StartCoroutine("againidle");
            chunks = Instantiate(effect, transform.position, transform.rotation);
        }


    }
    IEnumerator ChkFalse()
    {
        yield return new WaitForSeconds(0.8f);
        nc.GetComponent<Animator>().Play("idle2");
        // bulletnew clears 2.8 s after firing, which is 0.8 s plus these 2 s.
        yield return new WaitForSeconds(2f);
       
        EnemyAttack15.bulletnew = false;
    }
    IEnumerator againidle()
    {
        yield return new WaitForSeconds(0.1f);

        // Switches the LineRenderer and TargetDefiner1 under nc back on 0.1 s after a hit.
        nc.GetComponentInChildren<LineRenderer>().enabled = true;
        nc.GetComponentInChildren<TargetDefiner1>().enabled = true;
    }

}
