using UnityEngine;

public class rotationCam : MonoBehaviour {

    public float speed; 


	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {

        // Turns about local Y at speed degrees per second. A negative speed turns the other way.
        transform.Rotate(0, speed * Time.deltaTime, 0);
	
	}
}
