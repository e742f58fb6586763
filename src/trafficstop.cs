using UnityEngine;

public class trafficstop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision hit)
	{
		// Stops this traffic walker when the object named exactly Hero Player hits it.
		// GetComponentInParent checks this object first.
		if(hit.collider.name == ("Hero Player"))
		{
			GetComponentInParent<CharterScript>().enabled = false;
		}
	}
}
