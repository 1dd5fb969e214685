/*
 * Shows the game manager's weapon craft timer as a minutes:seconds label, and rewrites the text
 * only when the whole-second part changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecruitingCrew : MonoBehaviour
{

	[SerializeField] private GameManager gameManager;
	private float totalTime;
	private int minute;
	private float seconds;
	private float oldSeconds;
	private Text timerText;


	// Use this for initialization
	void Start ()
	{
		oldSeconds = 0f;
		timerText = GetComponentInChildren<Text> ();
	}
	
	// Update is called once per frame
	void Update ()
	{

		totalTime = gameManager.weaponCraftTimer;
		// Example: 125.4 gives minute 2 and seconds 5.4, so the label reads "02:05".
		minute = (int)totalTime / 60;
		seconds = totalTime - minute * 60;


		// Comparing truncated seconds with last frame's value means the string is rebuilt about
		// once per second, not every frame.
		if ((int)seconds != (int)oldSeconds) {
			timerText.text = minute.ToString ("00") + ":" + ((int)seconds).ToString ("00");


			if (seconds <= 0f) {
				timerText.text = "00:00";
			}
		}
		oldSeconds = seconds;
	}
}
