/*
 * Animates a stage-select flag into view on each enable, staggered by stage number, and passes a
 * press on to the game manager's stage selection.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class StageButton : MonoBehaviour
{

	[SerializeField] private GameManager gameManager;
	[SerializeField] private Image shadowImage;
	public int stageValue;
	Vector3 initialPos;
	Vector3 startPos;
	[SerializeField] private Image flagImage;
	[SerializeField] private CanvasGroup canvasGroup;
	[SerializeField] private Text stageText;

	float speed = .5f;
	float delay = .4f;

	void Awake ()
	{
		canvasGroup.DOFade (0f, 0f);
		float delayf = stageValue * .1f;
		// Example: stage 3 gets 0.1 + 0.3 = 0.4 s, so later stages appear one after another.
		delay = .1f + delayf;
		initialPos = flagImage.transform.localPosition;
		startPos = new Vector3 (initialPos.x, initialPos.y + 20f, 0);
		stageText.text = stageValue.ToString ();
		if (stageValue == 16) {
			stageText.text = "∞";
		}
		stageText.DOFade (0f, 0f);
	}

	void OnEnable ()
	{
		
		canvasGroup.DOFade (1f, speed).SetDelay (delay);
		flagImage.transform.localPosition = startPos;
		flagImage.transform.DOLocalMove (initialPos, speed, false).SetDelay (delay).OnComplete (TextFade);
		// Only the stage 1 button asks the game manager to refresh unlocked stages, so this runs
		// once per enable of that button, not once per stage.
		if (stageValue == 1) 
		{
			gameManager.SetUnlockedStage ();
		}
	}

	void OnDisable ()
	{
		// Killing the tweens stops a pending TextFade from showing the label after the button is
		// hidden.
		canvasGroup.DOKill ();
		canvasGroup.DOFade (0f, 0f);
		flagImage.transform.DOKill ();
		flagImage.transform.localPosition = startPos;
		stageText.DOKill ();
		stageText.DOFade (0f, 0f);
	}

	public void StageStart ()
	{
		gameManager.StageSelect (stageValue);
	}

	void TextFade ()
	{
		stageText.DOFade (1f, .2f);
	}

}
