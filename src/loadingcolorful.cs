using UnityEngine;
using UnityEngine.UI;

public class loadingcolorful : MonoBehaviour {

	RectTransform rectComponent;
	Image imageComp;

	public float speed;
	// Use this for initialization
	void Start () {
		rectComponent = GetComponent<RectTransform>();
		imageComp = rectComponent.GetComponent<Image>();
		imageComp.fillAmount = 0;

	}
	
	// Update is called once per frame
	void Update () {
		// Image clamps fillAmount to 1. The fill therefore lands exactly on 1 and wraps back to 0.
		if (imageComp.fillAmount != 1) {
			imageComp.fillAmount += Time.deltaTime * speed;
		} else {
			imageComp.fillAmount = 0;

		}
	
	}
}
