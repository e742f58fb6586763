using UnityEngine;
using UnityEngine.UI;

public class simplerotate : MonoBehaviour
{



	RectTransform rectComponent;
	Image imageComp;
	float currentvalue;
	public float rotateSpeed = 200f;
	// Use this for initialization
	void Start () {

		rectComponent = GetComponent<RectTransform>();
		imageComp = rectComponent.GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		currentvalue += Time.deltaTime * rotateSpeed;

		// The rotation snaps in 72-degree steps, five positions per turn. At rotateSpeed 200 it
		// advances 200 steps per second.
		rectComponent.transform.rotation= Quaternion.Euler(0, 0,( -72.0f * (int)(currentvalue)));

	}
}
