using UnityEngine;
using UnityEngine.UI;

public class rotatetotate : MonoBehaviour
{
	


	RectTransform rectComponent;
	Image imageComp;
	bool up;

	public float rotateSpeed = 200f;
	// Use this for initialization
	void Start () {

		rectComponent = GetComponent<RectTransform>();
		imageComp = rectComponent.GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		// This is frame-rate independent. A rotateSpeed of 200 turns 200 degrees per second about
		// positive z.
		float step =  rotateSpeed * Time.deltaTime;
	
		rectComponent.Rotate(0, 0,step);
	}
}
