/*
 * Shows the weapon craft timer from the GameManager as mm:ss in a child Text, and rewrites the
 * text only when the whole-second part changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class CraftingWeapon : MonoBehaviour
{
	[SerializeField] private GameObject gmobj;
	private GameManager gameManager;

	private float totalTime;
	private int minute;
	private float seconds;
	private float oldSeconds;
	private Text timerText;

	//Use this for initialization
	void Start ()
	{
		gameManager = gmobj.GetComponent<GameManager> ();
		oldSeconds = 0F;
		timerText = GetComponentInChildren<Text> ();
	}

	//Update is called once per frame
	void Update ()
	{
		totalTime = gameManager.weaponCraftTimer;
		minute = (int)totalTime / 60;
		// For 125.4 seconds, minute is 2 and seconds is 5.4, shown as 02:05; a value of zero or
		// below shows 00:00.
		seconds = totalTime - minute * 60;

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
