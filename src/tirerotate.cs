using UnityEngine;

public class tirerotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 5 degrees about Z every frame, so the spin rate follows the frame rate.
        transform.Rotate(0,0, 5f);
	}
}
