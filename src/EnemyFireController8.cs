/*
 * When the static isBulletFired flag is set, spawns an effect and a 0.25-second missile at
 * bulletPos that chases EnemyAttack8's hero, then clears the flag so one set fires one shot. A
 * player-tagged collider entering this trigger loses 0.02 of TimeController1.playerMinHealt and
 * has its aim line and targeting disabled; againidle re-enables those on nc 0.1 s later.
 */
using UnityEngine;
using System.Collections;

public class EnemyFireController8 : MonoBehaviour
{
    public Material newMaterial;
    public static bool isBulletFired;
    public GameObject bullet,Missile,chunks,effect,chunks2,effect2,chunks3,effect3,nc;
    public Transform bulletPos;
    public static int enemyLifeCount=0;
    public static bool bulletnew;
    bool check;

    void Start ()
    {
        check = false;
        bulletnew = false;
    }
    void Update ()
    {
        if(isBulletFired)
        {
            chunks2 = Instantiate (effect2, bulletPos.transform.position, bulletPos.transform.rotation);
            bullet = Instantiate (Missile,bulletPos.position,bulletPos.rotation);
           
            if(bullet)
            {
                Destroy(bullet,0.25f);

            }

    StartCoroutine ("ChkFalse");
          
        
            isBulletFired = false;

        }
        if(bullet)
        {
            // Moves up to 2 units per frame, not scaled by deltaTime, so at 60 fps the 0.25 s life
            // covers about 15 frames, or up to 30 units.
            bullet.transform.position = Vector3.MoveTowards(bullet.transform.position,GetComponent<EnemyAttack8>().hero.transform.position,2f);
        

        }



    }
    void OnTriggerEnter(Collider col)
    {
       
        if(col.GetComponent<Collider>().tag == "Player")
        {

            col.GetComponentInChildren<LineRenderer>().enabled = false;
            col.GetComponentInChildren<TargetDefiner1>().enabled = false;
            col.GetComponent<Animator>().Play("react");
			StartCoroutine ("againidle");

            TimeController1.playerMinHealt -= 0.02f;
            chunks = Instantiate (effect, transform.position, transform.rotation);
       

        }



    }
    IEnumerator ChkFalse()
    {
        yield return new WaitForSeconds(0.8f);
        // Timeline after a shot: nc plays idle2 at 0.8 s and EnemyAttack8.bulletnew clears at 2.8
        // s.
        nc.GetComponent<Animator>().Play("idle2");
        yield return new WaitForSeconds(2f);
        EnemyAttack8.bulletnew = false;

    }
	IEnumerator againidle()
	{
		yield return new WaitForSeconds(0.1f);
		nc.GetComponentInChildren<LineRenderer>().enabled = true;
		nc.GetComponentInChildren<TargetDefiner1>().enabled = true;


	}
}
