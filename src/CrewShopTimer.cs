/*
 * Shows the crew recruit timer from the GameManager as mm:ss in a child Text, and updates it once
 * per whole-second change.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrewShopTimer : MonoBehaviour
{
	[SerializeField] private GameManager gameManager;

	private float totalTime;
	private int minute;
	private float seconds;
	private float oldSeconds;
	private Text timerText;

	//Use this for initialization
	void Start ()
	{
		oldSeconds = 0F;
		timerText = GetComponentInChildren<Text> ();
	}

	//Update is called once per frame
	void Update ()
	{
		totalTime = gameManager.crewRecruitTimer;
		minute = (int)totalTime / 60;
		seconds = totalTime - minute * 60;

		// Truncated seconds are compared so the text is rebuilt once per second, not on every
		// frame.
		if ((int)seconds != (int)oldSeconds)
		{
			timerText.text = minute.ToString ("00") + ":" + ((int)seconds).ToString ("00");

			if (seconds <= 0F)
			{
				timerText.text = ("00:00");
			}
		}
		oldSeconds = seconds;
	}
}
