using UnityEngine;
using UnityEngine.UI;

public class SimpleLoading : MonoBehaviour {

	RectTransform rectComponent;
	Image imageComp;




	public float rotateSpeed = 200f;
	// Use this for initialization
	void Start () {
		
		rectComponent = GetComponent<RectTransform>();
		imageComp = rectComponent.GetComponent<Image>();

	}
	
	// Update is called once per frame
	void Update () {

		// The angle is negated, so this spins the opposite way to rotatetotate at rotateSpeed
		// degrees per second.
		rectComponent.Rotate(0, 0, -(rotateSpeed * Time.deltaTime));
	}
}
