/*
 * Fills this object's Image with the progress of an asynchronous load, which Start begins, of the
 * scene named "level" plus LevelSelection.lnumber.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class loadingbar : MonoBehaviour 
{
	RectTransform rectComponent;
	Image imageComp;

	public float speed;
	AsyncOperation   asych;
	// Use this for initialization

	IEnumerator Start () 
	{
	
		asych = Application.LoadLevelAsync ("level" + LevelSelection.lnumber);
		rectComponent = GetComponent<RectTransform>();
		imageComp = rectComponent.GetComponent<Image>();
		imageComp.fillAmount = 0;

		yield return asych;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Exact comparison with 1: the fill tracks progress until it is exactly 1, and only then
		// resets to 0.
		if (imageComp.fillAmount != 1) 
		{
			imageComp.fillAmount = asych.progress;
		} 
		else 
		{
				imageComp.fillAmount = 0;
		
		}
	
	}
}
