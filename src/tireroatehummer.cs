using UnityEngine;

public class tireroatehummer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 5 degrees about X every frame, not scaled by time. At 60 frames per second that is
        // 300 degrees a second.
        transform.Rotate(5f, 0, 0);
	}
}
