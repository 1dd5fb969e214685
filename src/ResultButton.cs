/*
 * Slides and fades a result-screen element into place each time it is enabled, and keeps its
 * optional button non-interactable until the fade-in completes. Awake fixes the resting position
 * and the offset start position once. OnEnable then plays the entrance from the start position,
 * and OnDisable snaps back and hides again, so each later enable replays the same animation.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ResultButton : MonoBehaviour
{
	Vector3 initialPos;
	Vector3 startPos;
	[SerializeField] CanvasGroup canvasGroup;
	[SerializeField] Button btn;
	public enum TweenFrom
	{
		Top,
		Bottom,
		Left,
		None
	}

	public TweenFrom from;
	public Ease easetype;
	/// <summary>
	/// Offset in local units used by Top, Bottom and Left; the computed start position keeps z at
	/// 0.
	/// </summary>
	public float distance = 20f;
	public float speed = .5f;
	public float delay = .5f;


	void Awake ()
	{
		initialPos = transform.localPosition;
		if (from == TweenFrom.Top) {
			startPos = new Vector3 (initialPos.x, initialPos.y + distance, 0);
		} else if (from == TweenFrom.Bottom) {
			startPos = new Vector3 (initialPos.x, initialPos.y - distance, 0);
		} else if (from == TweenFrom.Left) {
			startPos = new Vector3 (initialPos.x - distance, initialPos.y, 0);
		} else if (from == TweenFrom.None) {
			startPos = initialPos;
		}
		canvasGroup.DOFade (0f, 0f);
		if (btn != null) {
			btn.interactable = false; 
		}
	}

	void OnEnable ()
	{
		transform.localPosition = startPos;
		transform.DOLocalMove (initialPos, speed, false).SetDelay (delay).SetEase (easetype);
		canvasGroup.DOFade (1f, speed).SetDelay (delay).OnComplete (EnableButton);
	}

	void EnableButton ()
	{
		if (btn != null) {
			btn.interactable = true; 
		}
	}

	void OnDisable ()
	{
		transform.localPosition = initialPos;
		canvasGroup.DOFade (0f, 0f);
		if (btn != null) {
			btn.interactable = false; 
		}
	}
}
