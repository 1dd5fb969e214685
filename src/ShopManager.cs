/*
 * Runs the gem shop, where each purchase spends one gem. Buying a random weapon or crew member
 * creates it at the captain's level, stores and saves it, then drops it into a reveal panel with a
 * bounce. Gold exchange pays an amount recomputed from captain level whenever the shop is enabled.
 * A rewarded video played through the reward manager grants three gems when it finishes. After
 * each gem change, CheckGem re-evaluates the purchase buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ShopManager : MonoBehaviour
{
	[SerializeField] private GameManager gameManager;
	[SerializeField] private UIManager uiManager;
	[SerializeField] private Button[] gemButtons;
	[SerializeField] private Button rewardButton;
	private double exchangeGoldValue;
	[SerializeField] private Text exchangeGoldText;

	//animation
	[SerializeField] private GameObject bgObj;
	[SerializeField] private CanvasGroup bgCanvas;
	[SerializeField] private GameObject itemObj;
	private Vector3 initialPos;
	private Vector3 startPos;
	private Vector3 endPos;
	[SerializeField] private Text itemLVText;
	[SerializeField] private Image itemImage;

	/// <summary>
	/// Reveal image placement and size differ for weapons and crew so each sprite fits its shape.
	/// </summary>
	Vector3 weaponPos = new Vector3 (0f, -10f, 0f);
	Vector3 crewPos = new Vector3 (0f, -24f, 0f);
	Vector2 weaponSize = new Vector2 (72f, 48f);
	Vector2 crewSize = new Vector2 (32f, 48f);

	public RewardManager rewardManager;

	// Use this for initialization
	void Start ()
	{
		CheckGem ();
		SetExchangeGoldValue ();
		initialPos = itemObj.transform.localPosition;
		// The item drops in from 30 units above its resting spot and leaves toward 10 below; both
		// offsets are fixed once here from the editor position.
		startPos = new Vector3 (initialPos.x, initialPos.y + 30f, initialPos.z);
		endPos = new Vector3 (initialPos.x, initialPos.y - 10f, initialPos.z);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void SetExchangeGoldValue ()
	{
		exchangeGoldValue = gameManager.PowGoldDouble (gameManager.captainLV, 250);
		exchangeGoldText.text = "+" + gameManager.FormatNumberDouble (exchangeGoldValue);
	}

	public void CheckGem ()
	{
		// Each gem purchase costs one gem, so a single threshold of 1 enables or disables all the
		// buttons together.
		if (gameManager.GemInt () >= 1) {
			foreach (Button btn in gemButtons) {
				btn.interactable = true;
			}
		} else {
			foreach (Button btn in gemButtons) {
				btn.interactable = false;
			}
		}
	}

	void CheckReward ()
	{
		if (rewardManager.rewardUtility.isPreparedMovieReward ()) {
			rewardButton.interactable = true;
		} else {
			rewardButton.interactable = false;
		}
	}

	void OnEnable ()
	{
		CheckGem ();
		SetExchangeGoldValue ();
		CheckReward ();
	}

	public void RandomWeapon ()
	{
		gameManager.GetGem (-1);
		Weapon thisWeapon = gameManager.CreateNewWeapon (gameManager.captainLV, true); 
		gameManager.GetWeapon (thisWeapon);
		itemLVText.text = "LV " + gameManager.captainLV.ToString ();
		itemImage.sprite = thisWeapon.itemImage;
		itemImage.rectTransform.localPosition = weaponPos;
		itemImage.rectTransform.sizeDelta = weaponSize;
		// The reveal starts after the image and level text are set, so the panel animates in
		// showing the new item.
		GetProduction ();
		CheckGem ();
		//save
		gameManager.SaveInventoryWeapon ();
		uiManager.RefreshInventory ();
	}

	public void RandomCrew ()
	{
		gameManager.GetGem (-1);
		Crew thisCrew = gameManager.CreateNewCrew (gameManager.captainLV, true); 
		gameManager.GetCrew (thisCrew);
		itemLVText.text = "LV " + gameManager.captainLV.ToString ();
		itemImage.sprite = thisCrew.itemImage;
		itemImage.rectTransform.localPosition = crewPos;
		itemImage.rectTransform.sizeDelta = crewSize;
		GetProduction ();
		CheckGem ();
		//save
		gameManager.SaveInventoryCrew ();
		uiManager.RefreshCrewInventory ();
	}

	public void GoldExchange ()
	{
		gameManager.GetGem (-1);
		gameManager.GetGold (exchangeGoldValue);
		CheckGem ();
	}

	public void Reward ()
	{
		rewardManager.PlayMovie ();
	}

	public void RewardSucces ()
	{
		// Three gems per completed video; the reward button is then re-polled against the
		// utility's readiness.
		gameManager.GetGem (3);
		CheckGem ();
		CheckReward ();
	}
	
	public void RewardReady()
	{
		rewardButton.interactable = true;
	}
	public void RewardNOTReady()
	{
		rewardButton.interactable = false;
	}

	void GetProduction ()
	{
		itemObj.transform.localPosition = startPos;
		itemObj.transform.DOLocalMove (initialPos, .5f, false).SetEase (Ease.OutBounce);
		bgObj.SetActive (true);
		bgCanvas.DOFade (1f, .5f);


	}

	public void ClosePanel ()
	{
		bgCanvas.DOFade (0f, .1f);
		itemObj.transform.DOLocalMove (endPos, .1f, false).OnComplete (PanelDisable);
	}

	void PanelDisable ()
	{
		bgObj.SetActive (false);
	}




}
