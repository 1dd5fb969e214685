/*
 * Implements hold-to-sell. ButtonDown starts a timer, which Update advances each frame and shows
 * as a filling bar. ButtonUp cancels and clears it, and holding past one second sells the current
 * weapon or crew member through the UI manager.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SellButton : MonoBehaviour
{

	bool pressing;
	float sellTimer = 0f;
	[SerializeField] private GameObject sellbar;
	private Image sellbarImage;
	[SerializeField] private GameObject sellFrame;
	private CanvasGroup canvasGroup;
	/// <summary>
	/// Hold time in seconds; the fill is the timer divided by this, so holding for 0.5 s shows half
	/// a bar.
	/// </summary>
	private float sellCap = 1f;
	[SerializeField] private GameObject uiObj;
	private UIManager uiManager;


	public enum InventoryType
	{
		Weapon,
		Crew
	}

	public InventoryType inventoryType;

	// Use this for initialization
	void Start ()
	{
		sellbarImage = sellbar.GetComponent<Image> ();
		uiManager = uiObj.GetComponent<UIManager> ();
		canvasGroup = sellFrame.GetComponent<CanvasGroup> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (pressing) {
			sellTimer += Time.deltaTime;
			sellbarImage.fillAmount = sellTimer / sellCap;
			if (sellTimer > sellCap) {
				Sell ();
			}

		}

	}

	public void ButtonDown ()
	{
		sellTimer = 0f;
		pressing = true;
		canvasGroup.DOFade (1f, .2f);
	}

	public void ButtonUp ()
	{
		pressing = false;
		sellTimer = 0f;
		sellbarImage.fillAmount = 0f;
		canvasGroup.DOFade (0f, .2f);
	}

	void Sell ()
	{
		// Clearing pressing first means one hold sells only once; another sale needs a new press.
		pressing = false;
		sellTimer = 0f;
		if (inventoryType == InventoryType.Weapon) {
			uiManager.SellCurrentItem ();
		} else if (inventoryType == InventoryType.Crew) {
			uiManager.SellCurrentCrew ();
		}
		sellbarImage.fillAmount = 0f;
		canvasGroup.alpha = 0f;
	}
}
