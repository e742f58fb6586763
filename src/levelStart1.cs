using UnityEngine;

/// <summary>
/// This holds two scene references and does nothing in Start or Update.
/// </summary>
public class levelStart1 : MonoBehaviour {
	public GameObject police1;
	public GameObject fakerebots;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
