/*
 * Shows a facility button while the player or its ram attack is inside this trigger, and hides it
 * again on exit. Start must first record the button's resting position. Entry slides the button up
 * into place, fades it in and adds it as a camera target. Exit reverses this and deactivates the
 * button once the fade ends.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class TownFacility : MonoBehaviour {

	public enum FacilityType {
		Fountain,	// 噴水
		Shipyard,	// 造船所
		Ironworks,	// 鍛冶屋
		Pub,	// 酒場
		Inventory	// インベントリ
	};

	public FacilityType type;
	[SerializeField] private GameObject uiObj;
	[SerializeField] private GameObject buttonObj;

	private CanvasGroup canvasGroup;

	private Vector3 buttonInitialPos;
	private Vector3 buttonTweenPos;

	// Use this for initialization
	void Start () {
		canvasGroup = buttonObj.GetComponent<CanvasGroup>();
		buttonInitialPos = new Vector3(buttonObj.transform.localPosition.x, buttonObj.transform.localPosition.y, 0);
		// The start of the slide-in and the end of the slide-out sit one unit lower; for example,
		// a resting y of 2 gives 1.
		buttonTweenPos = new Vector3(buttonObj.transform.localPosition.x, buttonObj.transform.localPosition.y - 1, 0);
	}
	
	private void OnTriggerEnter2D(Collider2D c){
		if (c.gameObject.tag == "Player" || c.gameObject.tag == "PlayerRamAttack"){
			// A fade-out still running from the last exit is stopped, so it cannot hide the button.
			buttonObj.transform.DOKill();
			canvasGroup.DOKill();
			buttonObj.transform.localPosition = buttonTweenPos;
			buttonObj.SetActive(true);
			buttonObj.transform.DOLocalMove(buttonInitialPos, 0.2f);
			canvasGroup.DOFade(1f, 0.2f);
			ProCamera2D.Instance.AddCameraTarget(buttonObj.transform, 1f, 1f, 0f);
		}
	}

	private void OnTriggerExit2D(Collider2D c){
		if (c.gameObject.tag == "Player" || c.gameObject.tag == "PlayerRamAttack"){
			buttonObj.transform.DOLocalMove(buttonTweenPos, 0.2f);
			// Deactivation waits for the fade to finish; a re-entry before then kills the tween,
			// so this callback does not run.
			canvasGroup.DOFade(0f, 0.2f).OnComplete(DisableButton);
			ProCamera2D.Instance.RemoveCameraTarget(buttonObj.transform, 0f);
		}
	}

	private void DisableButton(){
		buttonObj.SetActive(false);
	}

	public void Test(){
		Debug.Log("Open");
	}
}
