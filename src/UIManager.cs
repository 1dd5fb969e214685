/*
 * Drives the game's on-screen interface: gold and gem counters, the two-slot weapon HUD with ammo
 * and reload masks, skill buttons, the menu with its submenus, the owned weapon and crew grids,
 * the shop grids with their detail panels, the captain and ship panels, and the scene fades. Most
 * values shown are read from the GameManager that Start takes from gmObj, so Start must run before
 * the other public methods. Detail panels record the chosen list index in specificItemID, and the
 * equip, lock, sell and buy handlers act on that index, so a panel must be opened before its
 * buttons are used. A purchase or sale is split in two: one handler asks the GameManager to change
 * its lists, and a separate ...Process method rebuilds the affected grids and closes the panel.
 * Panels appear and disappear through short DOTween slides and CanvasGroup fades, and deactivation
 * waits until the tween's OnComplete or an Invoke timer.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using I2.Loc;

/// <summary>
/// Holds Inspector references to scene UI objects. The arrays indexed by slot or menu id must be
/// long enough for the ids the methods pass, such as two HUD weapon panels and nine submenu main
/// panels.
/// </summary>
public class UIManager : MonoBehaviour {

	/// <summary>
	/// Scene object that carries the GameManager; Start reads the component once and caches it in
	/// gameManager.
	/// </summary>
	[SerializeField] private GameObject gmObj;
	private GameManager gameManager;
	[SerializeField]private Text goldText;
	[SerializeField]private Text gemText;
	/// <summary>
	/// Which tracked submenu is open. SetShowingState sets it on open and the close methods reset
	/// it to Default; only ids 1, 3 and 4 map to a value other than Default.
	/// </summary>
	public CurrentShowing currentShowing;

	[SerializeField]private Image weapon1Image;
	[SerializeField]private Image weapon2Image;
	[SerializeField]private Text weapon1AmmoText;
	[SerializeField]private Text weapon2AmmoText;
	[SerializeField]private Image weaponEquipSlot1Image;
	[SerializeField]private Image weaponEquipSlot2Image;
	[SerializeField]private Text weaponEquipSlot1AmmoText;
	[SerializeField]private Text weaponEquipSlot2AmmoText;

	[SerializeField]private Image weaponSelectImage1;
	[SerializeField]private Image weaponSelectImage2;
	[SerializeField]private Text[] hudWweaponAmmoText;
	/// <summary>
	/// Tint for the lock icon when an item is locked; each channel is 100/255, about 0.39, so the
	/// icon shows as grey.
	/// </summary>
	private Vector4 hudWeaponTextlEnabledColor = new Vector4(100/255f, 100/255f, 100/255f, 1);
	/// <summary>
	/// Fill images over each HUD weapon slot; fillAmount 1 covers the slot and 0 clears it.
	/// </summary>
	[SerializeField]private Image[] hudWeaponRelaodMask;
	[SerializeField]private GameObject[] hudWeaponPanel;
	/// <summary>
	/// Rest and raised positions of the two HUD weapon panels, filled in Start. Each raised
	/// position is the rest position moved 10 units up with z set to 0.
	/// </summary>
	private Vector3[] weaponPanelStartPos = new Vector3[2];
	private Vector3[] weaponPanelActivePos = new Vector3[2];
	/// <summary>
	/// Duration in seconds of the HUD selection fades and of the move back to the rest position.
	/// </summary>
	private float tweenSpeed = 0.1f;

	[SerializeField]private GameObject inventoryObj;
	[SerializeField]private GameObject[] inventoryMainPanels;
	[SerializeField]private Image[] inventorySwitchButtonImages;
	[SerializeField]private GameObject inventoryWeaponPanel;
	[SerializeField]private GameObject itemPrefab;
	[SerializeField]private Text inventoryCapaText;
	[SerializeField]private Sprite inventoryEquipSprite;

	[SerializeField]private GameObject specificItemPanel;
	[SerializeField]private Image specificItemImage;
	[SerializeField]private Text[] specText;
	[SerializeField]private Image specificTypeImage;
	[SerializeField]private Image specificLockImage;
	[SerializeField]private Image specificRarityImage;
	[SerializeField]private GameObject specificSellButtonCover;
	[SerializeField]private GameObject inventoryEquipIcon;
	/// <summary>
	/// Lock icon on the grid tile that opened the current detail panel. Both the weapon and the
	/// crew display methods pass it in, so the lock toggles can update the tile as well as the
	/// panel.
	/// </summary>
	public Image inventoryWeaponLockImage;

	[SerializeField]private GameObject weaponSlot1Button;
	[SerializeField]private GameObject weaponSlot2Button;
	[SerializeField]private GameObject weaponEquipPanel;
	[SerializeField]private GameObject inventoryWeaponSortPanel;
	[SerializeField]private GameObject[] inventorySortPanelType;
	/// <summary>
	/// List index of the item whose detail panel was opened last. The owned weapon, owned crew,
	/// shop weapon and shop crew panels all write it, so each equip, lock, sell or buy call indexes
	/// the list that belongs to the panel the player is using.
	/// </summary>
	private int specificItemID;

	[SerializeField]private GameObject inventoryCrewPanel;
	[SerializeField]private GameObject itemCrewPrefab;

	[SerializeField]private GameObject specificCrewPanel;
	[SerializeField]private Image specificCrewImage;
	[SerializeField]private Text[] specCrewText;
	[SerializeField]private Image specificCrewLockImage;
	[SerializeField]private Image specificCrewRarityImage;
	[SerializeField]private GameObject specificCrewSellButtonCover;
	/// <summary>
	/// Button object whose on/off state, enabled state and equipped count text
	/// DisplaySpecificCrewPanel sets.
	/// </summary>
	[SerializeField]private CrewEquipButton crewEquipButton;

	[SerializeField]private GameObject menuPanel;
	[SerializeField]private GameObject menuCloseButton;
	[SerializeField]private GameObject menuHomeButton;
	[SerializeField]private GameObject[] controllerObj;
	/// <summary>
	/// These two sprites are faded to full opacity while the menu is open and to clear when it
	/// closes.
	/// </summary>
	[SerializeField]private GameObject fieldBoke;
	[SerializeField]private GameObject fieldBoke2;
	[SerializeField]private GameObject menuFootterObj;
	[SerializeField]private GameObject menuGoldPanel;
	[SerializeField]private GameObject menuGemPanel;
	/// <summary>
	/// Activated for the length of a menu transition by TouchRestrictionStart, and turned off by an
	/// Invoke timer.
	/// </summary>
	[SerializeField]private GameObject touchRestrictionImage;

	[SerializeField]private GameObject menuButton;
	[SerializeField]private GameObject[] indivisualMenuObj; //0:ship, 1:weapon, 2:captain, 3:crew, 4:inventory, 5:battle, 6:shop, 7:setting
	/// <summary>
	/// Index 8 is also used: closing the inventory submenu slides that panel down together with the
	/// one at index 4.
	/// </summary>
	[SerializeField]private GameObject[] indivisualMenuMainPanel;//0:ship, 1:weapon, 2:captain, 3:crew, 4:inventory, 5:battle, 6:shop, 7:setting
	[SerializeField]private GameObject[] weaponMainPanel;
	/// <summary>
	/// Orange tints the active inventory tab. The off colour is both the inactive tab tint and the
	/// tint of the unlocked lock icon.
	/// </summary>
	private Vector4 uiImageOrangeColor = new Vector4(234f/255f, 137f/255f, 68f/255f, 1);
	private Vector4 uiImageOffColor = new Vector4(160f/255f, 160f/255f, 160f/255f, 1);
	/// <summary>
	/// Index 0 is the locked icon and index 1 the unlocked one.
	/// </summary>
	[SerializeField]private Sprite[] lockIcon;
	/// <summary>
	/// Indexed directly by an item's rarity value, so every rarity value in use needs an entry.
	/// </summary>
	[SerializeField]private Sprite[] rarityIcons;
	[SerializeField]private Sprite[] weaponTypeIcons;
	[SerializeField]private GameObject craftedWeaponInventoryPanel;

	[SerializeField]private GameObject specificWeaponPanel;
	[SerializeField]private Image specificWeaponImage;
	[SerializeField]private Text[] specWeaponText;
	[SerializeField]private Image specificWeaponRarityImage;
	[SerializeField]private Text specificWeaponPirceText;
	[SerializeField]private GameObject specificWeaponBuyButton;
	[SerializeField]private GameObject specificWeaponFullInventoryMessage;
	[SerializeField]private GameObject recruitedCrewInventoryPanel;

	[SerializeField]private GameObject specificRecruitedCrewPanel;
	[SerializeField]private Image specificRecruitedCrewImage;
	[SerializeField]private Text[] specificRecruitedCrewText;
	[SerializeField]private Image specificRecruitedCrewRarityImage;
	[SerializeField]private Text specificRecruitedCrewPirceText;
	[SerializeField]private GameObject specificRecruitedCrewBuyButton;
	[SerializeField]private GameObject specificRecruitedCrewFullInventoryMessage;

	[SerializeField]private Text[] captainPanelTexts;
	[SerializeField]private Image[] captainPanelCrewImages;
	[SerializeField]private GameObject captainPanelSpecificSkill;
	[SerializeField]private Image captainPanelSpecificSkillImage;
	[SerializeField]private Text[] captainPanelSpecificSkillTexts;

	[SerializeField]private Image[] skillCooldownMask;
	/// <summary>
	/// Indexed by skill id, both for the HUD skill buttons and for the captain panel's skill
	/// detail.
	/// </summary>
	public Sprite[] skillIcons;
	[SerializeField]private Image[] skillImage;
	[SerializeField]private Button[] skillButton;
	[SerializeField]private Image[] skillDurationMask;
	[SerializeField]private Image[] skillCostMask;
	/// <summary>
	/// Only its sortingOrder is changed to hide or show the joystick: -1 puts it behind and 1 in
	/// front.
	/// </summary>
	[SerializeField]private Canvas joystickCanvas;

	[SerializeField]private GameObject inventoryExpandPanel;
	[SerializeField]private GameObject inventoryExpandMenu;
	[SerializeField]private Button inventoryExpandBuyButton;
	[SerializeField]private Text inventoryExpandBuyGoldText;
	/// <summary>
	/// Computed when the expand menu opens and charged by BuyExpandInventory, so the amount paid is
	/// the amount that was shown.
	/// </summary>
	private double inventoryExpandPrice;

	[SerializeField]private GameObject fadeObj;
	[SerializeField]private Image fadeObjImage;
	[SerializeField]private GameObject cameraObj;

	[SerializeField]private Text[] shipPanelLV;
	[SerializeField]private Text[] shipPanelValue;
	[SerializeField]private Text[] shipPanelRequiredGold;
	/// <summary>
	/// When set, Start also fills the three ship upgrade panels.
	/// </summary>
	public bool townMode;

	/// <summary>
	/// Durations in seconds for the relative slide helpers and for the CanvasGroup fade helpers.
	/// </summary>
	private float uiMoveSpeed = 0.2f;
	private float uiFadeSpeed = 0.2f;


	/// <summary>
	/// Values that SetShowingState maps submenu ids to. Default stands both for the closed state
	/// and for every submenu that is not tracked.
	/// </summary>
	public enum CurrentShowing{
		Default,Inventory,Weapon,Crew
	}

	void Start () {
		// Cached first, because every later step reads from it.
		gameManager = gmObj.GetComponent<GameManager>();
		// Rest positions are captured before any tween moves the panels, so each raised position
		// is exactly 10 units above the true rest position.
		weaponPanelStartPos[0] = hudWeaponPanel[0].transform.localPosition;
		weaponPanelStartPos[1] = hudWeaponPanel[1].transform.localPosition;
		// For example, a panel resting at (40, -20, 0) gets a raised position of (40, -10, 0).
		weaponPanelActivePos[0] = new Vector3(weaponPanelStartPos[0].x,weaponPanelStartPos[0].y + 10,0);
		weaponPanelActivePos[1] = new Vector3(weaponPanelStartPos[1].x,weaponPanelStartPos[1].y + 10,0);
		// All four item grids are rebuilt at start-up: owned weapons, the weapon shop, owned crew
		// and the crew shop.
		RefreshInventory();
		RefreshCfartedWeaponInventory();
		RefreshCrewInventory();
		RefreshRecruitedCrewInventory();

		if(townMode){
			// Ship panel ids 0 to 2 are defence, HP and gold per second, matching
			// SetShipPanelTexts.
			for(int i = 0; i < 3; i++){
				SetShipPanelTexts(i,gameManager.shipLV[i],gameManager.shipStatusValue[i],gameManager.shipLVUPGold[i]);
			}
		}

		currentShowing = CurrentShowing.Default;
		DisplayGoldText(gameManager.FormatNumberDouble(gameManager.GoldValue()));
		DisplayGemText(gameManager.GemInt().ToString());
		FadeIn();
	}
	
	void Update () {
	}

	public void DisplayGoldText(string value){
		goldText.text = value;
	}

	public void DisplayGemText(string value){
		gemText.text = value;
	}

	/// <summary>
	/// Writes "current/max", so 3 and 10 give "3/10". Values of curweapon other than 0 and 1 change
	/// nothing.
	/// </summary>
	public void DisplayWeaponAmmo(int curValue, int maxValue, int curweapon){
		if(curweapon == 0){
			weapon1AmmoText.text = curValue + "/" + maxValue;
		}
		if(curweapon == 1){
			weapon2AmmoText.text = curValue + "/" + maxValue;
		}
	}

	/// <summary>
	/// Fades the chosen slot's selection image in and the other one out. It then raises the chosen
	/// panel with an OutBack overshoot and returns the other panel to rest. The moves target stored
	/// absolute positions, so repeated calls for the same slot do not drift. Slot values other than
	/// 0 and 1 are ignored.
	/// </summary>
	public void SwitchWeapon(int slot){
		if(slot == 0){
			weaponSelectImage1.DOFade(1,tweenSpeed);
			weaponSelectImage2.DOFade(0,tweenSpeed);
			hudWeaponPanel[0].transform.DOLocalMove(weaponPanelActivePos[0],0.2f).SetEase(Ease.OutBack);
			hudWeaponPanel[1].transform.DOLocalMove(weaponPanelStartPos[1],tweenSpeed);
		}else if(slot == 1){
			weaponSelectImage1.DOFade(0,tweenSpeed);
			weaponSelectImage2.DOFade(1,tweenSpeed);
			hudWeaponPanel[0].transform.DOLocalMove(weaponPanelStartPos[0],tweenSpeed);
			hudWeaponPanel[1].transform.DOLocalMove(weaponPanelActivePos[1],0.2f).SetEase(Ease.OutBack);
		}
	}


	public void DisplayIndivisualMenu(int id){//0:ship, 1:weapon, 2:captain, 3:crew, 4:inventory, 5:battle, 6:shop, 7:setting
		// Touches are blocked for the 0.2 s that the fades take.
		TouchRestrictionStart(0.2f);
		// The submenu is activated before its fade so the fade-in can be seen. The footer, close
		// and home buttons are then faded out, leaving only the submenu to use.
		indivisualMenuObj[id].SetActive(true);
		ShowUIFadeIn(indivisualMenuObj[id]);
		HideUIFadeOut(menuFootterObj);
		HideUIFadeOut(menuCloseButton);
		HideUIFadeOut(menuHomeButton);
		SetShowingState(id);
	}

	/// <summary>
	/// Reverses DisplayIndivisualMenu. It fades the submenu out, brings back the footer, close and
	/// home buttons, and slides the submenu's main panel 10 units down. The submenu object is only
	/// deactivated 0.2 s later, after the fade, by invoking the matching ...Disable method.
	/// </summary>
	public void CloseIndivisualMenu(int id){
		TouchRestrictionStart(0.2f);
		HideUIFadeOut(indivisualMenuObj[id]);
		ShowUIFadeIn(menuFootterObj);
		ShowUIFadeIn(menuCloseButton);
		ShowUIFadeIn(menuHomeButton);
		HideUIToBottom(indivisualMenuMainPanel[id]);
		currentShowing = CurrentShowing.Default;
		string fName = null;
		if(id == 0){
			fName = "ShipDisable";
		}else if(id == 1){
			fName = "WeaponDisable";
		}else if(id == 2){
			fName = "CaptainDisable";
		}else if(id == 3){
			fName = "CrewDisable";
		}else if(id == 4){
			fName = "InventoryDisable";
			// The inventory submenu also slides the extra panel at index 8 down along with its own
			// panel.
			HideUIToBottom(indivisualMenuMainPanel[8]);
		}else if(id == 5){
			fName = "BattleDisable";
		}else if(id == 6){
			fName = "ShopDisable";
		}else if(id == 7){
			fName = "SettingsDisable";
		}
		// Invoke looks the method up by its string name, so these strings must match the Disable
		// method names exactly.
		Invoke(fName,0.2f);
	}



	/// <summary>
	/// Each of these eight methods deactivates one submenu object and serves only as a named target
	/// for Invoke. The index each one uses must match the id that maps to its name.
	/// </summary>
	void ShipDisable(){
		indivisualMenuObj[0].SetActive(false);
	}

	void WeaponDisable(){
		indivisualMenuObj[1].SetActive(false);
	}

	void CaptainDisable(){
		indivisualMenuObj[2].SetActive(false);
	}

	void CrewDisable(){
		indivisualMenuObj[3].SetActive(false);
	}

	void InventoryDisable(){
		indivisualMenuObj[4].SetActive(false);
	}

	void BattleDisable(){
		indivisualMenuObj[5].SetActive(false);
	}

	void ShopDisable(){
		indivisualMenuObj[6].SetActive(false);
	}

	void SettingsDisable(){
		indivisualMenuObj[7].SetActive(false);
	}

	/// <summary>
	/// Closes a submenu and the whole menu in one step. Unlike CloseIndivisualMenu, it leaves the
	/// footer, close and home buttons faded out while the menu disappears, and it does not move the
	/// extra inventory panel at index 8. HomeButtonEndProcess then restores the buttons' alpha
	/// after 0.2 s, so they are visible the next time the menu opens.
	/// </summary>
	public void CloseIndivisualHome(int id){
		HideUIFadeOut(indivisualMenuObj[id]);
		HideUIToBottom(indivisualMenuMainPanel[id]);
		CloseMenu();
		currentShowing = CurrentShowing.Default;
		string fName = null;
		if(id == 0){
			fName = "ShipDisable";
		}else if(id == 1){
			fName = "WeaponDisable";
		}else if(id == 2){
			fName = "CaptainDisable";
		}else if(id == 3){
			fName = "CrewDisable";
		}else if(id == 4){
			fName = "InventoryDisable";
		}else if(id == 5){
			fName = "BattleDisable";
		}else if(id == 6){
			fName = "ShopDisable";
		}else if(id == 7){
			fName = "SettingsDisable";
		}
		Invoke(fName,0.2f);
		Invoke("HomeButtonEndProcess",0.2f);
	}

	void HomeButtonEndProcess(){
		// Alpha is set directly instead of tweened, to restore the buttons that
		// DisplayIndivisualMenu faded out.
		menuFootterObj.GetComponent<CanvasGroup>().alpha = 1;
		menuCloseButton.GetComponent<CanvasGroup>().alpha = 1;
		menuHomeButton.GetComponent<CanvasGroup>().alpha = 1;
	}



	/// <summary>
	/// Opens a submenu straight from the field without going through the menu view. It combines
	/// DisplayIndivisualMenu with the menu-opening steps of DisplayMenu, except the shop timer
	/// saves, and also fades out the close and home buttons. curHP is set to -1 as in DisplayMenu,
	/// and CloseMenu later restores it to maxHP.
	/// </summary>
	public void DispalyIndivisualMenuDirect(int id){
		DisplayIndivisualMenu(id);
		menuPanel.SetActive(true);
		ShowUIFadeIn(menuPanel);
		HideUIFadeOut(menuButton);
		HideUIFadeOut(menuCloseButton);
		HideUIFadeOut(menuHomeButton);
		HideController();
		fieldBoke.GetComponent<SpriteRenderer>().DOFade(1,0.1f);
		fieldBoke2.GetComponent<SpriteRenderer>().DOFade(1,0.1f);
		SetShowingState(id);
		gameManager.playerShip.curHP = -1;
	}

	/// <summary>
	/// Maps a submenu id to CurrentShowing: 1 is Weapon, 3 is Crew and 4 is Inventory. Every other
	/// id, including ship, captain, battle, shop and settings, is Default.
	/// </summary>
	void SetShowingState(int id){
		currentShowing = CurrentShowing.Default;
		if(id == 1){
			currentShowing = CurrentShowing.Weapon;
		}else if(id == 3){
			currentShowing = CurrentShowing.Crew;
		}else if(id == 4){
			currentShowing = CurrentShowing.Inventory;
		}
	}

	/// <summary>
	/// Shows one of the two inventory panels together with its matching set of sort options. The
	/// active tab is tinted orange with a 1.2x scale pulse that returns to normal (a two-loop
	/// yoyo), and the other tab is greyed. Ids other than 0 and 1 do nothing.
	/// </summary>
	public void SwitchInvenoryMainPanel(int id){
		if(id == 0){
			inventoryMainPanels[0].SetActive(true); 
			inventorySwitchButtonImages[0].DOColor(uiImageOrangeColor,0.1f);
			inventorySwitchButtonImages[0].transform.DOScale(Vector3.one * 1.2f,0.1f).SetLoops(2,LoopType.Yoyo);
			inventoryMainPanels[1].SetActive(false);
			inventorySwitchButtonImages[1].DOColor(uiImageOffColor,0.2f);
			inventorySortPanelType[0].SetActive(true);
			inventorySortPanelType[1].SetActive(false);

		}else if(id == 1){
			inventoryMainPanels[0].SetActive(false); 
			inventorySwitchButtonImages[0].DOColor(uiImageOffColor,0.2f);
			inventoryMainPanels[1].SetActive(true);
			inventorySwitchButtonImages[1].DOColor(uiImageOrangeColor,0.2f);
			inventorySwitchButtonImages[1].transform.DOScale(Vector3.one * 1.2f,0.1f).SetLoops(2,LoopType.Yoyo);
			inventorySortPanelType[0].SetActive(false);
			inventorySortPanelType[1].SetActive(true);
		}
	}

	public void SetEquippedWeaponImage(Sprite slot1Image,Sprite slot2Image){
		// The HUD slots and the equip panel slots get the same pair of sprites, so both show the
		// same weapons after this call.
		weapon1Image.sprite = slot1Image;
		weapon2Image.sprite = slot2Image;
		weaponEquipSlot1Image.sprite = slot1Image;
		weaponEquipSlot2Image.sprite = slot2Image;
	}

	public void SetInventoryCapacityText(){
		// Weapons and crew share one capacity, so 12 weapons and 5 crew with capacity 30 show
		// "17/30". The shop panels compare the same sum with capacity to decide whether the
		// inventory is full.
		int itemCapa = gameManager.InventoryItemInt() + gameManager.InventoryCrewInt();
		inventoryCapaText.text = itemCapa.ToString() + "/" + gameManager.InventoryCapaInt().ToString();
	}

	//----------specificItemPanel start-----------
	public void DisplaySpecificItemPanel(int id,Image lockimage){
		// Fills the owned weapon detail panel for list index id. It remembers both the index and
		// the tile's lock image for later use by the lock, equip and sell buttons.
		specificItemID = id;
		Weapon currentWeapon = gameManager.inventoryWeaponList[id];

		specText[0].text = currentWeapon.lv.ToString();//LV
		specText[1].text = gameManager.FormatNumberDouble(currentWeapon.damage);//Damage
		// Range is multiplied by 100 and truncated, so 0.456 shows as 45. Speed, accuracy and fire
		// rate are truncated the same way without scaling, so 7.9 shows as 7.
		float rangeInt = currentWeapon.range * 100;
		rangeInt = (int)rangeInt;
		specText[2].text = rangeInt.ToString();//Range
		float spdInt = currentWeapon.speed;
		spdInt = (int)spdInt;
		specText[3].text = spdInt.ToString();//Speed
		float accInt = currentWeapon.accuracy;
		accInt = (int)accInt;
		specText[4].text = accInt.ToString();//Accuracy
		float firerateInt = currentWeapon.fireRate;
		firerateInt = (int)firerateInt;
		specText[5].text = firerateInt.ToString();//Firerate
		// Reload time keeps two decimals, so 1.5 shows as "1.50".
		specText[6].text = currentWeapon.reload.ToString("0.00");//Load Time
		specText[7].text = currentWeapon.maxLoad.ToString();//Load
		specText[8].text = WeaponStatsText(currentWeapon);

		specificItemImage.sprite = currentWeapon.itemImage;
		// A locked weapon shows lockIcon[0] in grey and has its sell button covered. An equipped
		// weapon (equippedSlot 1 or above) is covered whatever its lock state, so neither can be
		// sold from this panel.
		if(currentWeapon.locked == 1){
			specificLockImage.sprite = lockIcon[0];
			specificLockImage.color = hudWeaponTextlEnabledColor;
			specificSellButtonCover.SetActive(true);
		}else{
			specificLockImage.sprite = lockIcon[1];
			specificLockImage.color = uiImageOffColor;
			specificSellButtonCover.SetActive(false);
		}
		if(currentWeapon.equippedSlot >= 1){
			specificSellButtonCover.SetActive(true);
		}
		specificRarityImage.sprite = rarityIcons[currentWeapon.rarity];
		inventoryWeaponLockImage = lockimage;

		// Opening animation shared by every detail panel: the panel starts transparent and 10
		// units low, is activated, then slides to y 0 and fades in over 0.1 s. The panel needs a
		// CanvasGroup.
		specificItemPanel.GetComponent<CanvasGroup>().alpha = 0;
		specificItemPanel.transform.localPosition = new Vector3(0,-10,0);
		specificItemPanel.SetActive(true);
		specificItemPanel.transform.DOLocalMoveY(0,0.1f);
		specificItemPanel.GetComponent<CanvasGroup>().DOFade(1,0.1f);
	}

	/// <summary>
	/// Builds five lines, one per skill slot, joined by newlines. Id 100 gives an empty line, and
	/// ids 10 to 14 give only the localized name under key "WS" plus the id. Any other id shows the
	/// value as a percentage with one decimal, so value 0.125 reads "+12.5% " followed by the name.
	/// Empty slots still keep their line break.
	/// </summary>
	string WeaponStatsText(Weapon weapon){
		string[] reString = new string[5];
		int[] skillID = new int[5];
		float[] skillValue = new float[5];
		skillID[0] = weapon.skill1ID; skillID[1] = weapon.skill2ID; skillID[2] = weapon.skill3ID; skillID[3] = weapon.skill4ID; skillID[4] = weapon.skill5ID;
		skillValue[0] = weapon.skill1Value; skillValue[1] = weapon.skill2Value; skillValue[2] = weapon.skill3Value; skillValue[3] = weapon.skill4Value; skillValue[4] = weapon.skill5Value;
		for(int i = 0; i < 5; i++){
			if(skillID[i] == 100){
				reString[i] = string.Empty;
			}else if(skillID[i] == 10 || skillID[i] == 11 || skillID[i] == 12 || skillID[i] == 13 || skillID[i] == 14){
				string wsString = "WS" + skillID[i];
				reString[i] = ScriptLocalization.Get(wsString);
			}else{
				float valueFloat = skillValue[i] * 100;
				string wsString = "WS" + skillID[i];
				reString[i] = "+" + valueFloat.ToString("0.0") + "% " + ScriptLocalization.Get(wsString);
			}
		}
		return reString[0] + "\n" + reString[1] + "\n" + reString[2] + "\n" + reString[3] + "\n" + reString[4];
	}

	/// <summary>
	/// Reverse of the opening animation. The panel is deactivated only when the fade completes,
	/// through the OnComplete callback.
	/// </summary>
	public void CloseSpecificItemPanel(){
		specificItemPanel.transform.DOLocalMoveY(-10,0.1f);
		specificItemPanel.GetComponent<CanvasGroup>().DOFade(0,0.1f).OnComplete(DisableSpecificItemPanel);
	}

	void DisableSpecificItemPanel(){
		specificItemPanel.SetActive(false);
	}

	/// <summary>
	/// Uses the same slide-and-fade entrance as the detail panels; the slot buttons on it call
	/// EquipToSlot1 or EquipToSlot2.
	/// </summary>
	public void DisplayWeaponEquipPanel(){
		weaponEquipPanel.GetComponent<CanvasGroup>().alpha = 0;
		weaponEquipPanel.transform.localPosition = new Vector3(0,-10,0);
		weaponEquipPanel.SetActive(true);
		weaponEquipPanel.transform.DOLocalMoveY(0,0.1f);
		weaponEquipPanel.GetComponent<CanvasGroup>().DOFade(1,0.1f);
	}

	public void CloseWeaponEquipPanel(){
		weaponEquipPanel.transform.DOLocalMoveY(-10,0.1f);
		weaponEquipPanel.GetComponent<CanvasGroup>().DOFade(0,0.1f).OnComplete(DisableWeaponEquipPanel);
	}

	void DisableWeaponEquipPanel(){
		weaponEquipPanel.SetActive(false);
	}

	/// <summary>
	/// Both equip calls use specificItemID, so the weapon detail panel must have been opened first.
	/// </summary>
	public void EquipToSlot1(){
		gameManager.EquipWeaponSlot1(specificItemID);
	}

	public void EquipToSlot2(){
		gameManager.EquipWeaponSlot2(specificItemID);
	}

	/// <summary>
	/// Rebuilds the weapon grid so the equip icons follow the change, then closes both the equip
	/// panel and the detail panel beneath it.
	/// </summary>
	public void EquipProcessOnUI(){
		RefreshInventory();
		CloseWeaponEquipPanel();
		CloseSpecificItemPanel();
	}

	/// <summary>
	/// Switches the weapon's locked flag in the GameManager list between 0 and 1 and updates both
	/// the panel and the grid tile. Unlocking uncovers the sell button only when the weapon is not
	/// equipped, so equipped weapons stay unsellable. Locking shows the tile's lock icon only for
	/// weapons that are not equipped.
	/// </summary>
	public void SpecificLockButton(){
		if(gameManager.inventoryWeaponList[specificItemID].locked == 1){
			gameManager.inventoryWeaponList[specificItemID].locked = 0;
			specificLockImage.sprite = lockIcon[1];
			specificLockImage.DOColor(uiImageOffColor,0.2f);
			if(gameManager.inventoryWeaponList[specificItemID].equippedSlot == 0){
				specificSellButtonCover.SetActive(false);
			}
			inventoryWeaponLockImage.enabled = false;
		}else{
			gameManager.inventoryWeaponList[specificItemID].locked = 1;
			specificLockImage.sprite = lockIcon[0];
			specificLockImage.DOColor(hudWeaponTextlEnabledColor,0.2f);
			specificSellButtonCover.SetActive(true);
			if(gameManager.inventoryWeaponList[specificItemID].equippedSlot == 0){
				inventoryWeaponLockImage.enabled = true;
			}
		}
	}

	public void DisableNewMark(int id){
		// Sets newMark to 1 on the owned weapon at index id. The shop grids pass this same value
		// for every tile they build.
		gameManager.inventoryWeaponList[id].newMark = 1;
	}

	/// <summary>
	/// Rebuilds the owned weapon grid from scratch. Each tile receives its list index, so after any
	/// change to the list's order or contents the grid must be rebuilt for the tiles to point at
	/// the right entries.
	/// </summary>
	public void RefreshInventory(){
		foreach(Transform child in inventoryWeaponPanel.transform){
			// Destroy takes effect at the end of the frame, so the old tiles are still children
			// while the new ones are added. The layout below therefore uses the list count, not
			// the child count.
			Destroy(child.gameObject);
		}
		for(int i = 0; i < gameManager.inventoryWeaponList.Count; i++){
			GameObject invItem = Instantiate(itemPrefab);
			// SetParent keeps world scale by default, so the local scale is reset to 1 after
			// parenting.
			invItem.transform.SetParent(inventoryWeaponPanel.transform);
			invItem.transform.localScale = new Vector3(1,1,1);
			invItem.GetComponent<InventoryItem>().SetItem(i,gameManager.inventoryWeaponList[i].itemImage,gameManager.inventoryWeaponList[i].lv,gameManager.inventoryWeaponList[i].newMark,rarityIcons[gameManager.inventoryWeaponList[i].rarity],gameManager.inventoryWeaponList[i].locked,gameManager.inventoryWeaponList[i].equippedSlot);
			// Equipped weapons get an extra icon laid over the tile at its local origin.
			if(gameManager.inventoryWeaponList[i].equippedSlot >= 1){
				GameObject equippedIcon = Instantiate(inventoryEquipIcon);
				equippedIcon.transform.SetParent(invItem.transform);
				equippedIcon.transform.localPosition = Vector3.zero;
				equippedIcon.transform.localScale = Vector3.one;
				equippedIcon.GetComponent<Image>().enabled = true;
			}
		}
		// The expand tile is added last, after all items, and counts as one more cell in the
		// height below.
		GameObject expandPanel = Instantiate(inventoryExpandPanel);
		expandPanel.transform.SetParent(inventoryWeaponPanel.transform);
		expandPanel.transform.localScale = new Vector3(1,1,1);
		SetInventoryCapacityText();
		// Cells sit in rows of five, each row 74 units tall with 4 units between rows. For
		// example, 7 weapons plus the expand tile make 8 cells and 2 rows, so the height is 2*74 +
		// 1*4 = 152.
		float height = Mathf.CeilToInt((gameManager.inventoryWeaponList.Count+1) / 5f) * 74 + (Mathf.CeilToInt((gameManager.inventoryWeaponList.Count+1) / 5f) - 1) * 4;
		inventoryWeaponPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(0,height);
	}
	//--------------Weapon Sort Panel

	public void DisplayInventorySortWeaponPanel(){
		// One sort panel serves both weapons and crew; SwitchInvenoryMainPanel decides which set
		// of options on it is active.
		inventoryWeaponSortPanel.GetComponent<CanvasGroup>().alpha = 0;
		inventoryWeaponSortPanel.transform.localPosition = new Vector3(0,-10,0);
		inventoryWeaponSortPanel.SetActive(true);
		inventoryWeaponSortPanel.transform.DOLocalMoveY(0,0.1f);
		inventoryWeaponSortPanel.GetComponent<CanvasGroup>().DOFade(1,0.1f);
	}

	public void InventoryWeaponSortByNew(){
		// Each sort handler only asks the GameManager to reorder its list and then closes the sort
		// panel.
		gameManager.SortWeaponById();
		CloseInventorySortWeaponPanel();
	}

	public void InventoryWeaponSortByLV(){
		gameManager.SortWeaponByLV();
		CloseInventorySortWeaponPanel();
	}

	public void InventoryWeaponSortByRare(){
		gameManager.SortWeaponByRarity();
		CloseInventorySortWeaponPanel();
	}

	public void InventoryCrewSortByNew(){
		gameManager.SortCrewById();
		CloseInventorySortWeaponPanel();
	}

	public void InventoryCrewSortByLV(){
		gameManager.SortCrewByLV();
		CloseInventorySortWeaponPanel();
	}

	public void InventoryCrewSortByRare(){
		gameManager.SortCrewByRarity();
		CloseInventorySortWeaponPanel();
	}

	public void CloseInventorySortWeaponPanel(){
		inventoryWeaponSortPanel.transform.DOLocalMoveY(-10,0.1f);
		inventoryWeaponSortPanel.GetComponent<CanvasGroup>().DOFade(0,0.1f).OnComplete(DisableInventorySortWeaponPanel);
	}

	void DisableInventorySortWeaponPanel(){
		inventoryWeaponSortPanel.SetActive(false);
	}

	//-----Crew
	public void DisableCrewNewMark(int id){
		// Crew version of DisableNewMark; it sets newMark to 1 on the owned crew member at index
		// id.
		gameManager.inventoryCrewList[id].newMark = 1;
	}

	/// <summary>
	/// Performs the same rebuild as RefreshInventory for the owned crew list, with the same expand
	/// tile, height formula and capacity text.
	/// </summary>
	public void RefreshCrewInventory(){
		foreach(Transform child in inventoryCrewPanel.transform){
			Destroy(child.gameObject);
		}
		for(int i = 0; i < gameManager.inventoryCrewList.Count; i++){
			GameObject invItem = Instantiate(itemCrewPrefab);
			invItem.transform.SetParent(inventoryCrewPanel.transform);
			invItem.transform.localScale = new Vector3(1,1,1);
			invItem.GetComponent<InventoryItem>().SetItem(i,gameManager.inventoryCrewList[i].itemImage,gameManager.inventoryCrewList[i].lv,gameManager.inventoryCrewList[i].newMark,rarityIcons[gameManager.inventoryCrewList[i].rarity],gameManager.inventoryCrewList[i].locked,gameManager.inventoryCrewList[i].equippedSlot);
			if(gameManager.inventoryCrewList[i].equippedSlot >= 1){
				GameObject equippedIcon = Instantiate(inventoryEquipIcon);
				equippedIcon.transform.SetParent(invItem.transform);
				equippedIcon.transform.localPosition = Vector3.zero;
				equippedIcon.transform.localScale = Vector3.one;
				equippedIcon.GetComponent<Image>().enabled = true;
			}
		}
		GameObject expandPanel = Instantiate(inventoryExpandPanel);
		expandPanel.transform.SetParent(inventoryCrewPanel.transform);
		expandPanel.transform.localScale = new Vector3(1,1,1);
		SetInventoryCapacityText();
		float height = Mathf.CeilToInt((gameManager.inventoryCrewList.Count+1) / 5f) * 74 + (Mathf.CeilToInt((gameManager.inventoryCrewList.Count+1) / 5f) - 1) * 4;
		inventoryCrewPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(0,height);
	}

	/// <summary>
	/// Fills the owned crew detail panel and sets the equip button's state. Unlike weapons, a crew
	/// member counts as equipped here only when equippedSlot is exactly 1.
	/// </summary>
	public void DisplaySpecificCrewPanel(int id,Image lockimage){
		specificItemID = id;
		Crew currentCrew = gameManager.inventoryCrewList[id];

		specCrewText[0].text = currentCrew.lv.ToString();//LV
		specCrewText[1].text = gameManager.FormatNumberDouble(currentCrew.hp);//hp
		specCrewText[2].text = CrewStatsText(currentCrew);
		specificCrewImage.sprite = currentCrew.itemImage;
		// The lock icon and sell-button cover follow the same rule as on the weapon panel.
		if(currentCrew.locked == 1){
			specificCrewLockImage.sprite = lockIcon[0];
			specificCrewLockImage.color = hudWeaponTextlEnabledColor;
			specificCrewSellButtonCover.SetActive(true);
		}else{
			specificCrewLockImage.sprite = lockIcon[1];
			specificCrewLockImage.color = uiImageOffColor;
			specificCrewSellButtonCover.SetActive(false);
		}
		if(currentCrew.equippedSlot == 1){
			specificCrewSellButtonCover.SetActive(true);
			crewEquipButton.SetStateOn();
		}else{
			crewEquipButton.SetStateOff();
		}
		int curEquip = gameManager.CurrentEquipCrew();
		int maxEquip = gameManager.MaxEquipCrew();
		// When the equipped count has reached the maximum, the button is disabled unless this
		// member is already equipped, so that member can still be unequipped. At 5 of 5, for
		// example, a member who is not equipped cannot be added.
		if(curEquip >= maxEquip){
			crewEquipButton.DisableButton();
			if(currentCrew.equippedSlot == 1){
				crewEquipButton.EnableButton();
			}
		}else{
			crewEquipButton.EnableButton();
		}
		crewEquipButton.SetCurrentCrewText(curEquip,maxEquip);

		specificCrewRarityImage.sprite = rarityIcons[currentCrew.rarity];
		// Shares inventoryWeaponLockImage with the weapon panel; whichever panel opened last owns
		// it.
		inventoryWeaponLockImage = lockimage;

		specificCrewPanel.GetComponent<CanvasGroup>().alpha = 0;
		specificCrewPanel.transform.localPosition = new Vector3(0,-10,0);
		specificCrewPanel.SetActive(true);
		specificCrewPanel.transform.DOLocalMoveY(0,0.1f);
		specificCrewPanel.GetComponent<CanvasGroup>().DOFade(1,0.1f);
	}

	/// <summary>
	/// Uses the same five-line layout as WeaponStatsText, with keys "CS" plus the id. Id 100 gives
	/// an empty line, and ids 34 and above read "+1LV  " followed by the name. Lower ids show
	/// value*100 with one decimal, so 0.05 gives "+5.0% ".
	/// </summary>
	string CrewStatsText(Crew crew){
		string[] reString = new string[5];
		int[] skillID = new int[5];
		float[] skillValue = new float[5];
		skillID[0] = crew.skill1ID; skillID[1] = crew.skill2ID; skillID[2] = crew.skill3ID; skillID[3] = crew.skill4ID; skillID[4] = crew.skill5ID;
		skillValue[0] = crew.skill1Value; skillValue[1] = crew.skill2Value; skillValue[2] = crew.skill3Value; skillValue[3] = crew.skill4Value; skillValue[4] = crew.skill5Value;
		for(int i = 0; i < 5; i++){
			if(skillID[i] == 100){
				reString[i] = string.Empty;
			}else if(skillID[i] >= 34){
				string wsString = "CS" + skillID[i];
				reString[i] = "+1LV  " + ScriptLocalization.Get(wsString);
			}else{
				float valueFloat = skillValue[i] * 100;
				string wsString = "CS" + skillID[i];
				reString[i] = "+" + valueFloat.ToString("0.0") + "% " + ScriptLocalization.Get(wsString);
			}
		}
		return reString[0] + "\n" + reString[1] + "\n" + reString[2] + "\n" + reString[3] + "\n" + reString[4];
	}

	public void CloseSpecificCrewPanel(){
		specificCrewPanel.transform.DOLocalMoveY(-10,0.1f);
		specificCrewPanel.GetComponent<CanvasGroup>().DOFade(0,0.1f).OnComplete(DisableSpecificCrewPanel);
	}

	void DisableSpecificCrewPanel(){
		specificCrewPanel.SetActive(false);
	}

	/// <summary>
	/// Crew version of SpecificLockButton, with the same rule that unlocking uncovers the sell
	/// button only for crew who are not equipped.
	/// </summary>
	public void SpecificCrewLockButton(){
		if(gameManager.inventoryCrewList[specificItemID].locked == 1){
			gameManager.inventoryCrewList[specificItemID].locked = 0;
			specificCrewLockImage.sprite = lockIcon[1];
			specificCrewLockImage.DOColor(uiImageOffColor,0.2f);
			if(gameManager.inventoryCrewList[specificItemID].equippedSlot == 0){
				specificCrewSellButtonCover.SetActive(false);
			}
			inventoryWeaponLockImage.enabled = false;
		}else{
			gameManager.inventoryCrewList[specificItemID].locked = 1;
			specificCrewLockImage.sprite = lockIcon[0];
			specificCrewLockImage.DOColor(hudWeaponTextlEnabledColor,0.2f);
			specificCrewSellButtonCover.SetActive(true);
			if(gameManager.inventoryCrewList[specificItemID].equippedSlot == 0){
				inventoryWeaponLockImage.enabled = true;
			}
		}
	}

	public void EquipCrew(){
		// Both calls act on specificItemID, so the crew detail panel must have been opened first.
		gameManager.EquipCrew(specificItemID);
	}
	public void UnequipCrew(){
		gameManager.UnequipCrew(specificItemID);
	}

	public void EquipCrewProcessOnUI(){
		// Rebuilds the crew grid so equip icons follow the change, then closes the detail panel.
		RefreshCrewInventory();
		CloseSpecificCrewPanel();
	}

	/// <summary>
	/// Shop version of the weapon detail panel: here id indexes weaponShopList, not the owned list.
	/// The stats are formatted as in DisplaySpecificItemPanel, with the price added.
	/// </summary>
	public void DisplaySpecificWeaponPanel(int id){
		specificItemID = id;
		Weapon currentWeapon = gameManager.weaponShopList[id];

		specWeaponText[0].text = currentWeapon.lv.ToString();//LV
		specWeaponText[1].text = gameManager.FormatNumberDouble(currentWeapon.damage);//Damage
		float rangeInt = currentWeapon.range * 100;
		rangeInt = (int)rangeInt;
		specWeaponText[2].text = rangeInt.ToString();//Range
		float spdInt = currentWeapon.speed;
		spdInt = (int)spdInt;
		specWeaponText[3].text = spdInt.ToString();//Speed
		float accInt = currentWeapon.accuracy;
		accInt = (int)accInt;
		specWeaponText[4].text = accInt.ToString();//Accuracy
		float firerateInt = currentWeapon.fireRate;
		firerateInt = (int)firerateInt;
		specWeaponText[5].text = firerateInt.ToString();//Firerate
		specWeaponText[6].text = currentWeapon.reload.ToString("0.00");//Load Time
		specWeaponText[7].text = currentWeapon.maxLoad.ToString();//Load
		specWeaponText[8].text = WeaponStatsText(currentWeapon);

		specificWeaponImage.sprite = currentWeapon.itemImage;
		specificWeaponRarityImage.sprite = rarityIcons[currentWeapon.rarity];
		specificWeaponPirceText.text = gameManager.FormatNumberDouble(currentWeapon.price);

		int itemCapa = gameManager.InventoryItemInt() + gameManager.InventoryCrewInt();
		// The inventory counts as full when weapons plus crew reach capacity, such as 30 of 30.
		if(itemCapa >= gameManager.InventoryCapaInt()){
			specificWeaponFullInventoryMessage.SetActive(true);
		}else{
			specificWeaponFullInventoryMessage.SetActive(false);
		}

		// Buying is allowed only when the price does not exceed the player's gold and the full
		// message is hidden. The check reads the message's activeSelf, so the message must be set
		// just above.
		if(currentWeapon.price > gameManager.GoldValue()){
			specificWeaponBuyButton.GetComponent<Button>().interactable = false;
		}else if(specificWeaponFullInventoryMessage.activeSelf){
			specificWeaponBuyButton.GetComponent<Button>().interactable = false;
		}else{
			specificWeaponBuyButton.GetComponent<Button>().interactable = true;
		}


		specificWeaponPanel.GetComponent<CanvasGroup>().alpha = 0;
		specificWeaponPanel.transform.localPosition = new Vector3(0,-10,0);
		specificWeaponPanel.SetActive(true);
		specificWeaponPanel.transform.DOLocalMoveY(0,0.1f);
		specificWeaponPanel.GetComponent<CanvasGroup>().DOFade(1,0.1f);
	}

	public void CloseSpecificWeaponPanel(){
		specificWeaponPanel.transform.DOLocalMoveY(-10,0.1f);
		specificWeaponPanel.GetComponent<CanvasGroup>().DOFade(0,0.1f).OnComplete(DisableSpecificWeaponPanel);
	}

	void DisableSpecificWeaponPanel(){
		specificWeaponPanel.SetActive(false);
	}

	/// <summary>
	/// Rebuilds the weapon shop grid. Each tile gets fixed values of newMark 1, locked 0 and
	/// equippedSlot 0 instead of values read from the entry.
	/// </summary>
	public void RefreshCfartedWeaponInventory(){
		foreach(Transform child in craftedWeaponInventoryPanel.transform){
			Destroy(child.gameObject);
		}
		for(int i = 0; i < gameManager.weaponShopList.Count; i++){
			GameObject invItem = Instantiate(itemPrefab);
			invItem.transform.SetParent(craftedWeaponInventoryPanel.transform);
			invItem.transform.localScale = new Vector3(1,1,1);
			invItem.GetComponent<InventoryItem>().SetItem(i,gameManager.weaponShopList[i].itemImage,gameManager.weaponShopList[i].lv,1,rarityIcons[gameManager.weaponShopList[i].rarity],0,0);
		}
		// No expand tile is added, so the height counts only items: 12 items give 3 rows and 3*74
		// + 2*4 = 230. An empty list gives -4 from the same formula.
		float height = Mathf.CeilToInt(gameManager.weaponShopList.Count / 5f) * 74 + (Mathf.CeilToInt(gameManager.weaponShopList.Count / 5f) - 1) * 4;
		craftedWeaponInventoryPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(0,height);
	}


	/// <summary>
	/// Rebuilds the crew shop grid the same way as the weapon shop grid, with the same fixed tile
	/// values and height formula.
	/// </summary>
	public void RefreshRecruitedCrewInventory(){
		foreach(Transform child in recruitedCrewInventoryPanel.transform){
			Destroy(child.gameObject);
		}
		for(int i = 0; i < gameManager.crewShopList.Count; i++){
			GameObject invItem = Instantiate(itemCrewPrefab);
			invItem.transform.SetParent(recruitedCrewInventoryPanel.transform);
			invItem.transform.localScale = new Vector3(1,1,1);
			invItem.GetComponent<InventoryItem>().SetItem(i,gameManager.crewShopList[i].itemImage,gameManager.crewShopList[i].lv,1,rarityIcons[gameManager.crewShopList[i].rarity],0,0);
		}
		float height = Mathf.CeilToInt(gameManager.crewShopList.Count / 5f) * 74 + (Mathf.CeilToInt(gameManager.crewShopList.Count / 5f) - 1) * 4;
		recruitedCrewInventoryPanel.GetComponent<RectTransform>().sizeDelta = new Vector2(0,height);
	}

	/// <summary>
	/// Shop version of the crew detail panel: here id indexes crewShopList. It shows the price and
	/// applies the same full-inventory and gold checks to the buy button as the weapon shop panel.
	/// </summary>
	public void DisplaySpecificRecruitedCrewPanel(int id){
		specificItemID = id;
		Crew currentCrew = gameManager.crewShopList[id];

		specificRecruitedCrewText[0].text = currentCrew.lv.ToString();//LV
		specificRecruitedCrewText[1].text = gameManager.FormatNumberDouble(currentCrew.hp);//hp
		specificRecruitedCrewText[2].text = CrewStatsText(currentCrew);
		specificRecruitedCrewImage.sprite = currentCrew.itemImage;

		specificRecruitedCrewRarityImage.sprite = rarityIcons[currentCrew.rarity];
		specificRecruitedCrewPirceText.text = gameManager.FormatNumberDouble(currentCrew.price);

		int itemCapa = gameManager.InventoryItemInt() + gameManager.InventoryCrewInt();
		if(itemCapa >= gameManager.InventoryCapaInt()){
			specificRecruitedCrewFullInventoryMessage.SetActive(true);
		}else{
			specificRecruitedCrewFullInventoryMessage.SetActive(false);
		}

		if(currentCrew.price > gameManager.GoldValue()){
			specificRecruitedCrewBuyButton.GetComponent<Button>().interactable = false;
		}else if(specificRecruitedCrewFullInventoryMessage.activeSelf){
			specificRecruitedCrewBuyButton.GetComponent<Button>().interactable = false;
		}else{
			specificRecruitedCrewBuyButton.GetComponent<Button>().interactable = true;
		}


		specificRecruitedCrewPanel.GetComponent<CanvasGroup>().alpha = 0;
		specificRecruitedCrewPanel.transform.localPosition = new Vector3(0,-10,0);
		specificRecruitedCrewPanel.SetActive(true);
		specificRecruitedCrewPanel.transform.DOLocalMoveY(0,0.1f);
		specificRecruitedCrewPanel.GetComponent<CanvasGroup>().DOFade(1,0.1f);
	}

	public void CloseSpecificRecruitedCrewPanel(){
		specificRecruitedCrewPanel.transform.DOLocalMoveY(-10,0.1f);
		specificRecruitedCrewPanel.GetComponent<CanvasGroup>().DOFade(0,0.1f).OnComplete(DisableSpecificRecruitedCrewPanel);
	}

	void DisableSpecificRecruitedCrewPanel(){
		specificRecruitedCrewPanel.SetActive(false);
	}
	//--------------------


	public void DisplayMenu(){
		// Opens the menu over the field. It blocks touches for 0.2 s, fades the menu in and the
		// menu button out, hides the controls, fades in both field sprites and sets
		// playerShip.curHP to -1 until CloseMenu restores it to maxHP. It also asks the
		// GameManager to save both shop timers.
		TouchRestrictionStart(0.2f);
		menuPanel.SetActive(true);
		ShowUIFadeIn(menuPanel);
		HideUIFadeOut(menuButton);
		HideController();
		fieldBoke.GetComponent<SpriteRenderer>().DOFade(1,0.1f);
		fieldBoke2.GetComponent<SpriteRenderer>().DOFade(1,0.1f);
		gameManager.playerShip.curHP = -1;
		gameManager.SaveShopTimerWeapon();
		gameManager.SaveShopTimerCrew();
	}

	public void CloseMenu(){
		// Reverse of DisplayMenu. The panel stays active until CloseMenuEnd runs 0.2 s later,
		// after its fade. curHP is set to maxHP, not to the value it had before the menu opened.
		TouchRestrictionStart(0.2f);
		HideUIFadeOut(menuPanel);
		ShowUIFadeIn(menuButton);
		Invoke("CloseMenuEnd",0.2f);
		ShowController();
		fieldBoke.GetComponent<SpriteRenderer>().DOFade(0,0.1f);
		fieldBoke2.GetComponent<SpriteRenderer>().DOFade(0,0.1f);
		gameManager.playerShip.curHP = gameManager.playerShip.maxHP;
	}

	void CloseMenuEnd(){
		menuPanel.SetActive(false);
	}

	/// <summary>
	/// Activates the blocking image for time seconds; the Invoke timer then deactivates it.
	/// </summary>
	void TouchRestrictionStart(float time){
		touchRestrictionImage.SetActive(true);
		Invoke("TouchRestrictionEnd",time);
	}

	void TouchRestrictionEnd(){
		touchRestrictionImage.SetActive(false);
	}

	/// <summary>
	/// Fades each control out and moves it 10 units down from its current position, and sends the
	/// joystick canvas behind with sortingOrder -1. Because the moves are relative, each call must
	/// be paired with one ShowController: two hides followed by one show leave the controls 10
	/// units low.
	/// </summary>
	public void HideController(){
		foreach(GameObject obj in controllerObj){
			obj.GetComponent<CanvasGroup>().DOFade(0,0.1f);
			Vector3 pos = obj.transform.localPosition;
			Vector3 hidePos = new Vector3(pos.x,pos.y-10,pos.z);
			obj.transform.DOLocalMove(hidePos,0.1f);
		}
		joystickCanvas.sortingOrder = -1;
	}

	/// <summary>
	/// Mirror of HideController: fades each control in, moves it 10 units up from where it is now,
	/// and brings the joystick canvas to the front.
	/// </summary>
	public void ShowController(){
		foreach(GameObject obj in controllerObj){
			obj.GetComponent<CanvasGroup>().DOFade(1,0.1f);
			Vector3 pos = obj.transform.localPosition;
			Vector3 showPos = new Vector3(pos.x,pos.y+10,pos.z);
			obj.transform.DOLocalMove(showPos,0.1f);
		}
		joystickCanvas.sortingOrder = 1;
	}
//----

	public void SellCurrentItem(){
		// Sells the owned weapon at specificItemID; SellPorcess then rebuilds the grid and closes
		// the panel.
		gameManager.SellWeapon(specificItemID);
	}

	public void SellPorcess(){
		RefreshInventory();
		CloseSpecificItemPanel();
	}

	public void BuyCurrentWeapon(){
		// Takes the price by passing its negative to GetGold, then the GameManager adds the
		// weapon. Both calls use specificItemID as an index into weaponShopList. The buy button is
		// enabled only when gold covers the price and the inventory has room.
		gameManager.GetGold(-gameManager.weaponShopList[specificItemID].price);
		gameManager.BuyWeapon(specificItemID);
	}

	public void BuyProcess(){
		// Rebuilds both the shop grid and the owned weapon grid, since a purchase changes both
		// lists, then closes the shop panel.
		RefreshCfartedWeaponInventory();
		RefreshInventory();
		CloseSpecificWeaponPanel();
	}

	public void SellCurrentCrew(){
		// Sells the owned crew member at specificItemID; SellCrewProcess then rebuilds the crew
		// grid and closes the panel.
		gameManager.SellCrew(specificItemID);
	}

	public void SellCrewProcess(){
		RefreshCrewInventory();
		CloseSpecificCrewPanel();
	}

	public void BuyCurrentCrew(){
		// Crew version of BuyCurrentWeapon: it deducts the price from gold and then buys the entry
		// at specificItemID from crewShopList.
		gameManager.GetGold(-gameManager.crewShopList[specificItemID].price);
		gameManager.BuyCrew(specificItemID);
	}

	public void BuyCrewProcess(){
		// Rebuilds both crew grids, since recruiting changes both lists, then closes the shop
		// panel.
		RefreshRecruitedCrewInventory();
		RefreshCrewInventory();
		CloseSpecificRecruitedCrewPanel();
	}


	void ShowUIFromTop(GameObject obj){
		// Jumps the object 10 units up, then tweens it back to where it was, so it appears to drop
		// into place.
		Vector3 pos = obj.transform.localPosition;
		Vector3 hidePos = new Vector3(pos.x,pos.y + 10,pos.z);
		obj.transform.localPosition = hidePos;
		obj.transform.DOLocalMove(pos,uiMoveSpeed);
	}

	void HideUIToTop(GameObject obj){
		// Moves 10 units up from the current position with z set to 0; the target depends on where
		// the object is when this is called.
		Vector3 hidePos = new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y + 10,0);
		obj.transform.DOLocalMove(hidePos,uiMoveSpeed);
	}

	void ShowUIFromBottom(GameObject obj){
		// Jumps the object 10 units down, then tweens it back to where it was, so it appears to
		// rise into place.
		Vector3 pos = obj.transform.localPosition;
		Vector3 hidePos = new Vector3(pos.x,pos.y - 10,pos.z);
		obj.transform.localPosition = hidePos;
		obj.transform.DOLocalMove(pos,uiMoveSpeed);
	}

	void HideUIToBottom(GameObject obj){
		// Moves 10 units down from the current position with z set to 0; like HideUIToTop, the
		// target depends on where the object is at the time of the call.
		Vector3 hidePos = new Vector3(obj.transform.localPosition.x,obj.transform.localPosition.y - 10,0);
		obj.transform.DOLocalMove(hidePos,uiMoveSpeed);
	}

	void ShowUIFromSide(GameObject obj){
		// Starts the object 10 units to the left and tweens it back to its original position.
		Vector3 pos = obj.transform.localPosition;
		Vector3 hidePos = new Vector3(pos.x-10,pos.y,pos.z);
		obj.transform.localPosition = hidePos;
		obj.transform.DOLocalMove(pos,uiMoveSpeed);

	}

	void ShowUIFadeIn(GameObject obj){
		// Alpha is forced to 0 before the fade, so the tween always runs the full range even if a
		// fade was already in progress. The object needs a CanvasGroup.
		CanvasGroup cg = obj.GetComponent<CanvasGroup>();
		cg.alpha = 0;
		cg.DOFade(1,uiFadeSpeed);
	}

	void HideUIFadeOut(GameObject obj){
		// Alpha is forced to 1 before the fade out, for the same reason as in ShowUIFadeIn.
		CanvasGroup cg = obj.GetComponent<CanvasGroup>();
		cg.alpha = 1;
		cg.DOFade(0,uiFadeSpeed);
	}
	//Extra
	public void DisplayWeaponMainPanel(int onid){
		// An onid of 1 hides panel 0; any other onid hides panel 1, so an onid of 0 shows panel 0
		// and hides panel 1.
		int offid = 1;
		if(onid == 1){
			offid = 0;
		}
		weaponMainPanel[onid].SetActive(true);
		weaponMainPanel[offid].SetActive(false);
	}

	public void ReloadingWeaponImage(float curTime,float reloadTime,int slot){
		// The mask shrinks as reloading proceeds: reloadTime 2 and curTime 0.5 give 0.75, and
		// curTime equal to reloadTime gives 0.
		hudWeaponRelaodMask[slot].fillAmount = (reloadTime - curTime) / reloadTime;
	}

	public void QuicklReloadEfefct(int slot){
		// Snaps the mask full with a zero-duration tween, then drains it linearly to 0 over 0.5 s.
		hudWeaponRelaodMask[slot].DOFillAmount(1,0f);
		hudWeaponRelaodMask[slot].DOFillAmount(0,0.5f).SetEase(Ease.Linear);
	}

//-----Captain Panel
	public void SetCaptainPanelTexts(int lv, double hp, double gold,int wLV,double wgold,int cLV,double cgold){
		// Writes the captain's level, HP and upgrade cost plus two more level and cost pairs, then
		// shows the portraits of equipped crew.
		captainPanelTexts[0].text = "LV " + lv;
		captainPanelTexts[1].text = "HP " + gameManager.FormatNumberDouble(hp);
		captainPanelTexts[2].text = gameManager.FormatNumberDouble(gold);
		captainPanelTexts[3].text = "LV " + wLV;
		captainPanelTexts[4].text = gameManager.FormatNumberDouble(wgold);
		captainPanelTexts[5].text = "LV " + cLV;
		captainPanelTexts[6].text = gameManager.FormatNumberDouble(cgold);
		// All portraits are hidden first, so slots filled by an earlier call do not stay visible.
		foreach(Image img in captainPanelCrewImages){
			img.enabled = false;
		}
		int i = 0;
		// Crew with equippedSlot 1 fill portraits in list order, and the loop stops after 9. With
		// three equipped crew, for example, images 0 to 2 show them and the rest stay hidden.
		foreach(Crew crew in gameManager.inventoryCrewList){
			if(crew.equippedSlot == 1){
				captainPanelCrewImages[i].sprite = crew.itemImage;
				captainPanelCrewImages[i].enabled = true;
				i++;
				if(i >= 9)break;
			}
		}
	}

	/// <summary>
	/// Makes the same text updates as SetCaptainPanelTexts without touching the crew portraits.
	/// </summary>
	public void SetCaptainPanelStatus(int lv, double hp, double gold,int wLV,double wgold,int cLV,double cgold){
		captainPanelTexts[0].text = "LV " + lv;
		captainPanelTexts[1].text = "HP " + gameManager.FormatNumberDouble(hp);
		captainPanelTexts[2].text = gameManager.FormatNumberDouble(gold);
		captainPanelTexts[3].text = "LV " + wLV;
		captainPanelTexts[4].text = gameManager.FormatNumberDouble(wgold);
		captainPanelTexts[5].text = "LV " + cLV;
		captainPanelTexts[6].text = gameManager.FormatNumberDouble(cgold);
	}

	public void DisplaySpecificSkillPanel(int id){
		// The id indexes skillIcons and builds the localization keys: "S" plus the id for the name
		// and "SDesc" plus the id for the description. The panel then uses the shared
		// slide-and-fade entrance.
		captainPanelSpecificSkillImage.sprite = skillIcons[id];
		string skillName = "S" + id;
		string skillDesc = "SDesc" + id;
		captainPanelSpecificSkillTexts[0].text = ScriptLocalization.Get(skillName);
		captainPanelSpecificSkillTexts[1].text = ScriptLocalization.Get(skillDesc);
		captainPanelSpecificSkill.GetComponent<CanvasGroup>().alpha = 0;
		captainPanelSpecificSkill.transform.localPosition = new Vector3(0,-10,0);
		captainPanelSpecificSkill.SetActive(true);
		captainPanelSpecificSkill.transform.DOLocalMoveY(0,0.1f);
		captainPanelSpecificSkill.GetComponent<CanvasGroup>().DOFade(1,0.1f);
	}

	public void CloseSpecificSkillPanel(){
		// Reverse slide and fade; the panel is deactivated when the fade completes.
		captainPanelSpecificSkill.transform.DOLocalMoveY(-10,0.1f);
		captainPanelSpecificSkill.GetComponent<CanvasGroup>().DOFade(0,0.1f).OnComplete(DisableSpecificSkillPanel);
	}
	void DisableSpecificSkillPanel(){
		captainPanelSpecificSkill.SetActive(false);
	}
//----SkillButton
	public void SkillCoolDown(int slot,float cur,float max){
		// cur arrives as elapsed time and the mask shows the remaining fraction: max 10 and cur 4
		// give 0.6, and the mask is empty once cur reaches max.
		cur = max - cur;
		skillCooldownMask[slot].fillAmount = cur/max;
	}

	public void SetSkillIcons(int slot,int id){
		// The slot picks the HUD button, and id picks its icon from skillIcons.
		skillImage[slot].sprite = skillIcons[id];
	}

	public void StartSkill(int slot){
		
	}

	public void EnableSkillButton(int slot){
		skillButton[slot].interactable = true;
	}

	public void DisableSkillBtton(int slot){
		skillButton[slot].interactable = false;
	}

	public void SkillDuration(int slot,float cur,float max){
		// Unlike the cooldown, this fill is directly proportional to cur: 3 of a max of 4 gives
		// 0.75.
		skillDurationMask[slot].fillAmount = cur/max;
	}

	public void SkillCostMask(int slot,bool state){
		// The mask shows when state is false and hides when state is true.
		skillCostMask[slot].enabled = !state;
	}
	//Inventory Expand

	public void ShowExpandInventoryMenu(){
		// The expansion is priced before the menu appears, so the price text and button state are
		// current when the menu fades in.
		CheckInventoryExpandGold();
		inventoryExpandMenu.GetComponent<CanvasGroup>().alpha = 0;
		inventoryExpandMenu.transform.localPosition = new Vector3(0,-10,0);
		inventoryExpandMenu.SetActive(true);
		inventoryExpandMenu.transform.DOLocalMoveY(0,0.1f);
		inventoryExpandMenu.GetComponent<CanvasGroup>().DOFade(1,0.1f);
	}

	void CheckInventoryExpandGold(){
		// The price comes from the GameManager's PowHPDouble with the current capacity and 50, so
		// it changes with capacity. It is stored for BuyExpandInventory to charge.
		inventoryExpandPrice = gameManager.PowHPDouble(gameManager.InventoryCapaInt(),50);
		inventoryExpandBuyGoldText.text = gameManager.FormatNumberDouble(inventoryExpandPrice);
		// Gold equal to the price is enough, because the button is disabled only when gold is
		// strictly lower.
		if(gameManager.GoldValue() < inventoryExpandPrice){
			inventoryExpandBuyButton.interactable = false;
		}else{
			inventoryExpandBuyButton.interactable = true;
		}
	}

	public void CloseExpandInventoryMenu(){
		// The menu slides down and fades out, and DisableExpandInventoryMenu deactivates it when
		// the fade completes.
		inventoryExpandMenu.transform.DOLocalMoveY(-10,0.1f);
		inventoryExpandMenu.GetComponent<CanvasGroup>().DOFade(0,0.1f).OnComplete(DisableExpandInventoryMenu);
	}
	public void DisableExpandInventoryMenu(){
		inventoryExpandMenu.SetActive(false);
	}

	public void BuyExpandInventory(){
		// Charges the stored price, adds 10 slots (for example 30 becomes 40) and refreshes the
		// capacity text.
		gameManager.GetGold(-inventoryExpandPrice);
		gameManager.SetInventoryCapacity(gameManager.InventoryCapaInt() + 10);
		SetInventoryCapacityText();
		CloseExpandInventoryMenu();
	}

	//-------Fade
	void FadeIn(){
		// Scene entrance. The joystick canvas is sent behind, and the fade image is snapped opaque
		// and then faded to clear over 1 s while the camera moves to world y 0. FadeInEnd then
		// brings the joystick back, hides the fade object and adds the player as a camera target.
		joystickCanvas.sortingOrder = -1;
		fadeObjImage.DOFade(1,0f);
		fadeObj.SetActive(true);
		fadeObjImage.DOFade(0,1f).SetEase(Ease.InQuad).OnComplete(FadeInEnd);
		cameraObj.transform.DOMoveY(0,1f).SetEase(Ease.InQuart);
	}

	void SetCamera(){
		// Registers the player object as a target of the 2D camera's shared instance, the same
		// call FadeInEnd makes.
		Com.LuisPedroFonseca.ProCamera2D.ProCamera2D.Instance.AddCameraTarget(gameManager.playerObj.transform);
	}

	void FadeInEnd(){
		joystickCanvas.sortingOrder = 1;
		fadeObj.SetActive(false);
		Com.LuisPedroFonseca.ProCamera2D.ProCamera2D.Instance.AddCameraTarget(gameManager.playerObj.transform);
	}

	public void FadeOut(){
		// Exit animation: the overlay is snapped clear and faded to opaque over 1 s, then
		// FadeOutEnd has the GameManager run LoadBattle. The joystick stays behind during the
		// fade.
		joystickCanvas.sortingOrder = -1;
		fadeObjImage.DOFade(0,0f);
		fadeObj.SetActive(true);
		fadeObjImage.DOFade(1,1f).SetEase(Ease.InQuad).OnComplete(FadeOutEnd);
		
	}

	public void FadeOutEnd(){
		gameManager.LoadBattle();
	}

	public void FadeOutBattle(){
		// Same fade as FadeOut, but on completion it has the GameManager run LoadMain.
		joystickCanvas.sortingOrder = -1;
		fadeObjImage.DOFade(0,0f);
		fadeObj.SetActive(true);
		fadeObjImage.DOFade(1,1f).SetEase(Ease.InQuad).OnComplete(FadeOutBattleEnd);
	}

	public void FadeOutBattleEnd(){
		gameManager.LoadMain();
	}

	public void JoystickHide(){
		// A sortingOrder of -1 and of 1 are the hidden and shown values used throughout this
		// class.
		joystickCanvas.sortingOrder = -1;
	}

	public void JoystickShow(){
		joystickCanvas.sortingOrder = 1;
	}

	//---Ship Panel
	public void SetShipPanelTexts(int id,int lv,double value,double gold){
		// The level and cost are set for any id. The value label depends on the id: 0 is prefixed
		// with "DEF", 1 with "HP", and 2 is followed by "G/s", so a value of 1500 at id 2 shows
		// the formatted number and then "G/s".
		shipPanelLV[id].text = "LV " + lv;
		shipPanelRequiredGold[id].text = gameManager.FormatNumberDouble(gold);
		if(id == 0){//def
			shipPanelValue[id].text = "DEF " + gameManager.FormatNumberDouble(value);
		}else if(id == 1){//hp
			shipPanelValue[id].text = "HP " + gameManager.FormatNumberDouble(value);
		}else if(id == 2){//gps
			shipPanelValue[id].text = gameManager.FormatNumberDouble(value) + "G/s";
		}
	}

}
