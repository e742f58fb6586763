/*
 * Fires one missile per set of the static isBulletFired flag: an effect and a missile spawn at
 * bulletPos, the missile homes on EnemyAttack9's hero and is destroyed after 0.25 s. A
 * player-tagged collider entering this trigger costs 0.02 of TimeController1.playerMinHealt and
 * turns off its aim line and targeting until againidle turns them on for nc.
 */
using UnityEngine;
using System.Collections;

public class EnemyFireController9 : MonoBehaviour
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
            // The step is 2 units per frame regardless of frame rate; once the missile is
            // destroyed the bullet test above fails and movement stops.
            bullet.transform.position = Vector3.MoveTowards(bullet.transform.position,GetComponent<EnemyAttack9>().hero.transform.position,2f);
        

        }



    }
	void OnTriggerEnter(Collider col)
	{
        if(col.GetComponent<Collider>().tag == "Player")
        {
            print("Player is fired......!");
			col.GetComponentInChildren<LineRenderer>().enabled = false;
			col.GetComponentInChildren<TargetDefiner1>().enabled = false;
			col.GetComponent<Animator>().Play("react");
            TimeController1.playerMinHealt -= 0.02f;
			StartCoroutine("againidle");
			chunks = Instantiate (effect, transform.position, transform.rotation);
        

        }



    }
	IEnumerator ChkFalse()
	{
		yield return new WaitForSeconds(0.8f);
		// Timeline after a shot: idle2 on nc at 0.8 s, EnemyAttack9.bulletnew reset at 2.8 s.
		nc.GetComponent<Animator>().Play("idle2");
		yield return new WaitForSeconds(2f);
		EnemyAttack9.bulletnew = false;
		
	}
	IEnumerator againidle()
	{
		yield return new WaitForSeconds(0.1f);
		nc.GetComponentInChildren<LineRenderer>().enabled = true;
		nc.GetComponentInChildren<TargetDefiner1>().enabled = true;
		
		
	}
}
