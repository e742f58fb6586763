using UnityEngine;

/// <summary>
/// The end-of-level dialogs, on the main camera: each call shows its own panel.
/// </summary>
public class GameDialogs : MonoBehaviour
{
	public GameObject failedPanel;

	public GameObject successPanel;

	public GameObject timesUpPanel;

	public void Dia_Failed()
	{
		failedPanel.SetActive(value: true);
	}

	public void Dia_Success()
	{
		successPanel.SetActive(value: true);
	}

	public void Dia_TimesUp()
	{
		timesUpPanel.SetActive(value: true);
	}
}
