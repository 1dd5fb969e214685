/*
 * Animates a collectible skill panel. Launch places it, dims its base sprite and drops the child
 * panel from above. Idle then enables its collider and bobs the panel without end. Update counts
 * time from creation, and after 20 seconds the panel blinks out and destroys itself.
 */
using UnityEngine;
using DG.Tweening;

public class SkillPanel : MonoBehaviour
{

	GameManager gameManager;
	GameObject panelObj;
	public Skill skill;
	SpriteRenderer spriteRenderer;
	float startY;
	float timer;
	float topY = 3f;
	float cap = 20f;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		timer += Time.deltaTime;
		if (timer >= cap) {
			// Setting the timer to -10 keeps the 20 s check from firing again while the 1.2 s
			// blink runs.
			timer = -10f;
			Vanish ();
		}

	}

	public void Launch (Skill panelSkill, Sprite panelSprite, Vector3 pos)
	{
		GetComponent<SpriteRenderer> ().DOFade (.27f, 2f);
		transform.position = pos;
		panelObj = transform.GetChild (0).gameObject;
		spriteRenderer = panelObj.GetComponent<SpriteRenderer> ();
		startY = panelObj.transform.localPosition.y;
		// Zero-duration tweens snap the child 3 units above its resting height at full opacity
		// before the 2 s fall.
		panelObj.transform.DOLocalMoveY (startY + topY, 0f, false);
		spriteRenderer.DOFade (1f, 0f);
		panelObj.transform.DOLocalMoveY (startY, 2f, false).SetEase (Ease.InQuad).OnComplete (Idle);
		skill = panelSkill;
		spriteRenderer.sprite = panelSprite;
	}

	void Idle ()
	{
		GetComponent<BoxCollider2D> ().enabled = true;
		panelObj.transform.DOLocalMoveY (panelObj.transform.localPosition.y + .05f, 1f, false).SetLoops (-1, LoopType.Yoyo).SetEase (Ease.OutCirc);
	}

	void Vanish ()
	{
		// Thirteen instant fades spaced 0.1 s apart alternate between hidden and shown, ending
		// hidden at 1.2 s when End runs.
		spriteRenderer.DOFade (0f, 0f);
		spriteRenderer.DOFade (1f, 0f).SetDelay (.1f);
		spriteRenderer.DOFade (0f, 0f).SetDelay (.2f);
		spriteRenderer.DOFade (1f, 0f).SetDelay (.3f);
		spriteRenderer.DOFade (0f, 0f).SetDelay (.4f);
		spriteRenderer.DOFade (1f, 0f).SetDelay (.5f);
		spriteRenderer.DOFade (0f, 0f).SetDelay (.6f);
		spriteRenderer.DOFade (1f, 0f).SetDelay (.7f);
		spriteRenderer.DOFade (0f, 0f).SetDelay (.8f);
		spriteRenderer.DOFade (1f, 0f).SetDelay (.9f);
		spriteRenderer.DOFade (0f, 0f).SetDelay (1f);
		spriteRenderer.DOFade (1f, 0f).SetDelay (1.1f);
		spriteRenderer.DOFade (0f, 0f).SetDelay (1.2f).OnComplete (End);
	}

	void End ()
	{
		Destroy (gameObject);
	}
}
