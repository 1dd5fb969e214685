using UnityEngine;

/// <summary>
/// The battle's result screen: the victory title with the Next button, or the game-over title with
/// the Respawn button. Again and Back show on both.
/// </summary>
public class Victory : MonoBehaviour
{
	[SerializeField] private GameObject victoryTitle;
	[SerializeField] private GameObject gameOverTitle;
	[SerializeField] private GameObject nextButton;
	[SerializeField] private GameObject respawnButton;

	public void SetUpVictory ()
	{
		Show (true);
	}

	public void SetUpGameOver ()
	{
		Show (false);
	}

	void Show (bool won)
	{
		victoryTitle.SetActive (won);
		nextButton.SetActive (won);
		gameOverTitle.SetActive (!won);
		respawnButton.SetActive (!won);
		gameObject.SetActive (true);
	}
}
