using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;
using static Build;

/// <summary>
/// Builds the three scenes the game loads by name, as Unity's scene files would: the objects the
/// scripts find by name or tag, every serialized field, and the prefabs with the children and
/// components their classes look up. No game rules live here.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		Engine.RegisterScene ("Title", TitleScene);
		Engine.RegisterScene ("Main", MainScene);
		Engine.RegisterScene ("Battle", BattleScene);
	}

	static readonly Color Black = new Color (0f, 0f, 0f, 1f);

	static void TitleScene ()
	{
		BeginScene ();
		var canvas = Go ("Canvas").transform;
		var start = Btn ("StartButton", canvas);
		start.interactable = false;
		Txt ("StartLabel", start.transform, "Start");
		var fade = Img ("Fade", canvas);
		fade.color = Black;
		var music = Add<AudioSource> (Go ("TitleMusic"));
		OnClick (start, Add<TitleManager> (Go ("Title"), ("fadeImage", fade), ("startButton", start), ("audioSource", music)), "LoadMainScene");
		FillPlaceholders ();
	}

	// The objects both the town and the battle have; GameManager comes first, then UIManager.
	class Common
	{
		public GameManager gm;
		public UIManager ui;
		public Transform canvas;
		public GameObject[] menus;
		public GameObject player;
	}

	static Common Shared (bool town)
	{
		BeginScene ();
		var c = new Common ();
		var gmGo = Go ("GameManager", null, true, "GameManager");
		c.gm = Add<GameManager> (gmGo);
		var uiGo = Go ("UIManager", null, true, "UIManager");
		c.ui = Add<UIManager> (uiGo, ("gmObj", gmGo), ("townMode", town));
		c.canvas = Go ("Canvas").transform;
		var camera = Go ("MainCamera");
		camera.transform.position = new Vector3 (0f, 0f, -10f);
		Add<Camera> (camera);
		Add<ProCamera2D> (camera);
		Add<ProCamera2DShake> (camera);
		c.player = Player (c, camera);
		UI (c, uiGo, camera);
		var music = Add<AudioSource> (Go ("Music"));
		var follower = Ship ("FollowerShip", typeof (FollowerShip), false);
		follower.transform.position = new Vector3 (-2f, -0.5f, 0f);
		Set (c.gm, "playerObj", c.player);
		Set (c.gm, "playerCanvasObj", c.player.transform.GetChild (3).gameObject);
		Set (c.gm, "uiObj", uiGo);
		Set (c.gm, "followerShipObj", follower);
		Set (c.gm, "audioSource", music);
		GamePrefabs (c.gm);
		return c;
	}

	static GameObject Player (Common c, GameObject camera)
	{
		var player = Go ("Player", null, true, "Player");
		player.transform.position = new Vector3 (-1.5f, 0f, 0f);
		Add<SpriteRenderer> (player);
		Add<Animator> (player);
		Add<Rigidbody2D> (player).drag = 5f;
		var box = Add<BoxCollider2D> (player, ("size", new Vector2 (0.3f, 0.1f)), ("offset", new Vector2 (0f, 0.05f)));
		Sprite ("Shadow", player.transform, 0.165f);
		var aura = Sprite ("Aura", player.transform);
		aura.enabled = false;
		var burstAura = Sprite ("BurstAura", player.transform, 0f);
		var canvas = Go ("PlayerCanvas", player.transform);
		Add<CanvasGroup> (canvas);
		var hpBar = Img ("HPBar", Img ("HPBarFrame", canvas.transform).transform);
		var fog = Go ("Fog", c.canvas, false);
		var winds = Enumerable.Range (0, 5).Select (i => Add<Wind> (Sprite ("Wind" + i, null, 0f).gameObject).gameObject).ToArray ();
		Add<PlayerShip> (player,
			("gameManager", c.gm), ("uiManager", c.ui), ("auraSpriteRenderer", aura), ("auraAnimator", Add<Animator> (aura.gameObject)),
			("afterImagePrefab", Prefab ("AfterImage", null, typeof (SpriteRenderer), typeof (AfterImage))),
			("burstAuraObj", burstAura.gameObject), ("burstAuraSpriteRenderer", burstAura), ("canvasObj", canvas), ("hpBar", hpBar),
			("mainCamera", camera), ("boxCollider2D", box), ("fogObj", fog), ("fogImage", Add<Image> (fog)),
			("miragePrefab", Prefab ("Mirage", null, typeof (SpriteRenderer), typeof (Mirage))),
			("firstAidPrefab", Prefab ("FirstAid", null, typeof (SpriteRenderer), typeof (Animator), typeof (FireEffect))),
			("windPrefab", winds), ("whirlpoosPrefab", WhirlpoolPrefab ()), ("ghostShipPrefab", GhostShipPrefab ()),
			("warCryEffect", Go ("WarCryEffect", player.transform, false)));
		return player;
	}

	static GameObject WhirlpoolPrefab ()
	{
		var p = Prefab ("Whirlpool", "PlayerSkillWhirlpool", typeof (SpriteRenderer), typeof (Whirlpool));
		Add<CircleCollider2D> (p, ("isTrigger", true), ("radius", 0.6f));
		return p;
	}

	static GameObject GhostShipPrefab ()
	{
		var p = Engine.MakePrefab (Ship ("GhostShip", typeof (FollowerShip), true));
		p.AddComponent<GhostShip> ();
		return p;
	}

	/// <summary>A ship as EnemyShip.Awake and FollowerShip.Awake read it: shadow, status frame or
	/// view area, canvas with the HP bar frame and bar, and (enemies) the sight area.</summary>
	static GameObject Ship (string name, Type script, bool active, string tag = "Follower")
	{
		var ship = Go (name, null, active, tag);
		Add<SpriteRenderer> (ship);
		Add<Animator> (ship);
		Add<Rigidbody2D> (ship).drag = 5f;
		Add<BoxCollider2D> (ship, ("size", new Vector2 (0.3f, 0.1f)), ("offset", new Vector2 (0f, 0.05f)));
		Sprite ("Shadow", ship.transform, 0.165f);
		var second = Go (script == typeof (EnemyShip) ? "StatusEffects" : "ViewArea", ship.transform);
		if (script == typeof (FollowerShip)) {
			Add<CircleCollider2D> (second, ("isTrigger", true), ("radius", 0.8f));
			Add<FollowerViewArea> (second);
		}
		var canvas = Go ("ShipCanvas", ship.transform);
		Add<CanvasGroup> (canvas);
		Img ("HPBar", Img ("HPBarFrame", canvas.transform).transform);
		if (script == typeof (EnemyShip)) Add<CircleCollider2D> (Go ("Sight", ship.transform, false), ("isTrigger", true));
		ship.AddComponent (script);
		return ship;
	}

	static GameObject Ball (string name, string tag)
	{
		var p = Prefab (name, tag, typeof (SpriteRenderer), typeof (Animator), typeof (CannonBall));
		Add<Rigidbody2D> (p);
		Add<CircleCollider2D> (p, ("isTrigger", true), ("radius", 0.03f));
		Sprite ("Ball", p.transform);
		return p;
	}

	static GameObject MortarBall (string name)
	{
		var p = Prefab (name, "Untagged", typeof (SpriteRenderer), typeof (Animator), typeof (MortarBall));
		Sprite ("Shadow", p.transform, 0f);
		return p;
	}

	static GameObject MortarArea (string tag)
	{
		var p = Prefab ("MortarArea", tag, typeof (SpriteRenderer), typeof (MortarArea));
		p.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		Add<Rigidbody2D> (p);
		Add<CapsuleCollider2D> (p, ("isTrigger", true), ("size", new Vector2 (0.3f, 0.15f))).enabled = false;
		return p;
	}

	static GameObject Effect (string name, Type script) =>
		Prefab (name, null, typeof (SpriteRenderer), typeof (Animator), script);

	static GameObject[] Effects (string name, Type script) => Prefabs (5, i => Effect (name + i, script));

	static GameObject TextPrefab (string name)
	{
		var p = Prefab (name, null, typeof (Text), typeof (Outline), typeof (DamageText));
		return p;
	}

	static void GamePrefabs (GameManager gm)
	{
		Set (gm, "fireEffectPrefabs", Effects ("FireEffect", typeof (FireEffect)));
		Set (gm, "damageEffectPrefabs", Effects ("DamageEffect", typeof (FireEffect)));
		Set (gm, "swivelFireEffects", Effects ("SwivelFireEffect", typeof (FireEffect)));
		Set (gm, "swivelDamageEffects", Effects ("SwivelDamageEffect", typeof (FireEffect)));
		Set (gm, "falconetDamageEffects", Effects ("FalconetDamageEffect", typeof (FireEffect)));
		Set (gm, "goldRushEffect", Effects ("GoldRushEffect", typeof (FireEffect)));
		Set (gm, "burnEffects", Effects ("BurnEffect", typeof (Burn)));
		Set (gm, "freezeEffects", Effects ("FreezeEffect", typeof (Burn)));
		Set (gm, "blindEffects", Effects ("BlindEffect", typeof (Burn)));
		Set (gm, "cannonBallPrefab", Ball ("CannonBall", "PlayerCannonBall"));
		Set (gm, "swivelBallPrefab", Ball ("SwivelBall", "PlayerSwivelBall"));
		Set (gm, "falconetBallPrefab", Ball ("FalconetBall", "PlayerFalconetBall"));
		Set (gm, "carronadeBallPrefab", Ball ("CarronadeBall", "PlayerCannonBall"));
		Set (gm, "mortarBallPrefab", MortarBall ("MortarBall"));
		Set (gm, "mortarAreaPrefab", MortarArea ("PlayerMortarArea"));
		Set (gm, "damageBoostedBalls", new [] {
			Ball ("BoostedCannonBall", "PlayerCannonBall"), MortarBall ("BoostedMortarBall"), Ball ("BoostedSwivelBall", "PlayerSwivelBall"),
			Ball ("BoostedFalconetBall", "PlayerFalconetBall"), Ball ("BoostedCarronadeBall", "PlayerCannonBall") });
		Set (gm, "enemyBallPrefab", new [] {
			Ball ("EnemyCannonBall", "EnemyCannon"), Ball ("EnemyCarronadeBall", "EnemyCannon"), Ball ("EnemyFalconetBall", "EnemyFalconet"),
			MortarArea ("EnemyMortar"), Ball ("EnemySwivelBall", "EnemySwivel") });
		var bomb = Prefab ("Bomb", "PlayerBomb", typeof (SpriteRenderer), typeof (Animator), typeof (Bomb));
		Add<Rigidbody2D> (bomb);
		Add<BoxCollider2D> (bomb, ("isTrigger", true), ("size", new Vector2 (0.1f, 0.06f)));
		Set (gm, "bombPrefab", bomb);
		Set (gm, "enemyShipPrefab", Engine.MakePrefab (Ship ("EnemyShip", typeof (EnemyShip), true, "Enemy")));
		Set (gm, "damageTextPrefab", TextPrefab ("DamageText"));
		Set (gm, "goldTextPrefab", TextPrefab ("GoldText"));
		Set (gm, "gemTextPrefab", TextPrefab ("GemText"));
		Set (gm, "skillImageUI", Prefab ("SkillImage", null, typeof (Image), typeof (SkillImageUI)));
		Set (gm, "stunEffect", Prefab ("StunEffect", null, typeof (Image), typeof (Stun)));
		var panel = Prefab ("SkillPanel", "SkillPanel", typeof (SpriteRenderer), typeof (SkillPanel));
		panel.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		Add<BoxCollider2D> (panel, ("isTrigger", true), ("size", new Vector2 (0.3f, 0.2f))).enabled = false;
		Sprite ("Panel", panel.transform);
		Set (gm, "skillPanelPrefab", panel);
		Set (gm, "skillIcons", Sprites ("Skill", 19));
	}

	/// <summary>UIManager's HUD, menu, its eight panels and their detail panels.</summary>
	static void UI (Common c, GameObject uiGo, GameObject camera)
	{
		var ui = c.ui;
		var hud = c.canvas;
		Set (ui, "goldText", Txt ("GoldText", hud));
		Set (ui, "gemText", Txt ("GemText", hud));
		var weaponPanels = new [] { Panel ("WeaponPanel1", hud), Panel ("WeaponPanel2", hud) };
		Set (ui, "hudWeaponPanel", weaponPanels);
		Set (ui, "weapon1Image", Img ("Weapon1Image", weaponPanels [0].transform));
		Set (ui, "weapon2Image", Img ("Weapon2Image", weaponPanels [1].transform));
		Set (ui, "weapon1AmmoText", Txt ("Weapon1Ammo", weaponPanels [0].transform));
		Set (ui, "weapon2AmmoText", Txt ("Weapon2Ammo", weaponPanels [1].transform));
		Set (ui, "weaponSelectImage1", Img ("Weapon1Select", weaponPanels [0].transform));
		Set (ui, "weaponSelectImage2", Img ("Weapon2Select", weaponPanels [1].transform));
		Set (ui, "hudWeaponRelaodMask", new [] { Img ("Weapon1Reload", weaponPanels [0].transform), Img ("Weapon2Reload", weaponPanels [1].transform) });
		Set (ui, "hudWweaponAmmoText", new Text[0]);
		// The touch areas PlayerShip leaves out: rudder bottom left, weapons bottom right, menu top left.
		var rudder = Panel ("Rudder", hud);
		rudder.transform.position = new Vector3 (0.23f * Screen.width, 0.4f * Screen.height, 0f);
		var weaponButtons = Panel ("WeaponButtons", hud);
		weaponButtons.transform.position = new Vector3 (0.68f * Screen.width, 0.17f * Screen.height, 0f);
		var menuButton = Panel ("MenuButton", hud);
		menuButton.transform.position = new Vector3 (0.09f * Screen.width, 0.83f * Screen.height, 0f);
		Set (c.player.GetComponent<PlayerShip> (), "rudderUI", rudder);
		Set (c.player.GetComponent<PlayerShip> (), "weaponUI", weaponButtons);
		Set (c.player.GetComponent<PlayerShip> (), "menuUI", menuButton);
		Set (ui, "controllerObj", new [] { rudder, weaponButtons });
		Set (ui, "menuButton", menuButton);
		Set (ui, "joystickCanvas", Add<Canvas> (Go ("JoystickCanvas", hud)));
		Set (ui, "touchRestrictionImage", Go ("TouchRestriction", hud, false));
		var fade = Img ("Fade", hud);
		fade.color = Black;
		fade.gameObject.SetActive (false);
		Set (ui, "fadeObj", fade.gameObject);
		Set (ui, "fadeObjImage", fade);
		Set (ui, "cameraObj", camera);
		Set (ui, "fieldBoke", Sprite ("FieldBoke", null, 0f).gameObject);
		Set (ui, "fieldBoke2", Sprite ("FieldBoke2", null, 0f).gameObject);

		var menu = Panel ("Menu", hud, false);
		Set (ui, "menuPanel", menu);
		Set (ui, "menuCloseButton", Panel ("MenuCloseButton", menu.transform));
		Set (ui, "menuHomeButton", Panel ("MenuHomeButton", menu.transform));
		Set (ui, "menuFootterObj", Panel ("MenuFooter", menu.transform));
		Set (ui, "menuGoldPanel", Panel ("MenuGold", menu.transform));
		Set (ui, "menuGemPanel", Panel ("MenuGem", menu.transform));
		string[] names = { "ShipMenu", "WeaponMenu", "CaptainMenu", "CrewMenu", "InventoryMenu", "BattleMenu", "ShopMenu", "SettingsMenu" };
		c.menus = names.Select (n => Panel (n, menu.transform, false)).ToArray ();
		Set (ui, "indivisualMenuObj", c.menus);
		var mains = c.menus.Select (m => Panel (m.name.Replace ("Menu", "Main"), m.transform)).ToList ();
		mains.Add (Panel ("InventorySide", c.menus [4].transform));
		Set (ui, "indivisualMenuMainPanel", mains.ToArray ());
		Set (ui, "lockIcon", Sprites ("Lock", 2));
		Set (ui, "rarityIcons", Sprites ("Rarity", 5));
		Set (ui, "weaponTypeIcons", Sprites ("WeaponType", 5));
		Set (ui, "skillIcons", Sprites ("Skill", 19));

		// Weapon shop
		var weaponMain = mains [1].transform;
		Set (ui, "weaponMainPanel", new [] { Panel ("WeaponShopList", weaponMain), Panel ("WeaponShopInfo", weaponMain, false) });
		Set (ui, "craftedWeaponInventoryPanel", Go ("CraftedWeapons", weaponMain));
		var weaponDetail = Panel ("WeaponDetail", c.menus [1].transform, false);
		Set (ui, "specificWeaponPanel", weaponDetail);
		Set (ui, "specificWeaponImage", Img ("WeaponDetailImage", weaponDetail.transform));
		Set (ui, "specWeaponText", Many<Text> ("WeaponSpec", weaponDetail.transform, 9));
		Set (ui, "specificWeaponRarityImage", Img ("WeaponDetailRarity", weaponDetail.transform));
		Set (ui, "specificWeaponPirceText", Txt ("WeaponPrice", weaponDetail.transform));
		Set (ui, "specificWeaponBuyButton", OnClick (Btn ("WeaponBuyButton", weaponDetail.transform), ui, "BuyCurrentWeapon").gameObject);
		Set (ui, "specificWeaponFullInventoryMessage", Txt ("WeaponInventoryFull", weaponDetail.transform, "Inventory full").gameObject);

		// Crew recruiting
		var crewMain = mains [3].transform;
		Set (ui, "recruitedCrewInventoryPanel", Go ("RecruitedCrew", crewMain));
		var crewDetail = Panel ("RecruitDetail", c.menus [3].transform, false);
		Set (ui, "specificRecruitedCrewPanel", crewDetail);
		Set (ui, "specificRecruitedCrewImage", Img ("RecruitImage", crewDetail.transform));
		Set (ui, "specificRecruitedCrewText", Many<Text> ("RecruitSpec", crewDetail.transform, 3));
		Set (ui, "specificRecruitedCrewRarityImage", Img ("RecruitRarity", crewDetail.transform));
		Set (ui, "specificRecruitedCrewPirceText", Txt ("RecruitPrice", crewDetail.transform));
		Set (ui, "specificRecruitedCrewBuyButton", OnClick (Btn ("RecruitBuyButton", crewDetail.transform), ui, "BuyCurrentCrew").gameObject);
		Set (ui, "specificRecruitedCrewFullInventoryMessage", Txt ("RecruitInventoryFull", crewDetail.transform, "Inventory full").gameObject);

		// Captain
		var captainMain = mains [2].transform;
		Set (ui, "captainPanelTexts", new [] { "CaptainLV", "CaptainHP", "CaptainLVUPGold", "WeaponLV", "WeaponLVUPGold", "CrewLV", "CrewLVUPGold" }
			.Select (n => Txt (n, captainMain)).ToArray ());
		Set (ui, "captainPanelCrewImages", Many<Image> ("CaptainCrew", captainMain, 9));
		var skillDetail = Panel ("SkillDetail", c.menus [2].transform, false);
		Set (ui, "captainPanelSpecificSkill", skillDetail);
		Set (ui, "captainPanelSpecificSkillImage", Img ("SkillDetailImage", skillDetail.transform));
		Set (ui, "captainPanelSpecificSkillTexts", new [] { Txt ("SkillName", skillDetail.transform), Txt ("SkillText", skillDetail.transform) });
		Set (ui, "skillCooldownMask", new Image[0]);
		Set (ui, "skillImage", new Image[0]);
		Set (ui, "skillButton", new Button[0]);
		Set (ui, "skillDurationMask", new Image[0]);
		Set (ui, "skillCostMask", new Image[0]);

		// Ship
		var shipMain = mains [0].transform;
		string[] ships = { "PlayerShip", "FollowerShip", "MerchantShip" };
		Set (ui, "shipPanelLV", ships.Select (s => Txt (s + "LV", shipMain)).ToArray ());
		Set (ui, "shipPanelValue", ships.Select (s => Txt (s + "Value", shipMain)).ToArray ());
		Set (ui, "shipPanelRequiredGold", ships.Select (s => Txt (s + "LVUPGold", shipMain)).ToArray ());

		Inventory (c, mains);
	}

	static void Inventory (Common c, System.Collections.Generic.List<GameObject> mains)
	{
		var ui = c.ui;
		var uiGo = ui.gameObject;
		var menu = c.menus [4].transform;
		var main = mains [4].transform;
		Set (ui, "inventoryObj", c.menus [4]);
		var weaponTab = Panel ("WeaponTab", main);
		var crewTab = Panel ("CrewTab", main, false);
		Set (ui, "inventoryMainPanels", new [] { weaponTab, crewTab });
		Set (ui, "inventorySwitchButtonImages", new [] { Img ("WeaponTabButton", main), Img ("CrewTabButton", main) });
		Set (ui, "inventoryWeaponPanel", Go ("WeaponList", weaponTab.transform));
		Set (ui, "inventoryCrewPanel", Go ("CrewList", crewTab.transform));
		Set (ui, "inventoryCapaText", Txt ("InventoryCapacity", main));
		Set (ui, "itemPrefab", ItemPrefab ("WeaponItem"));
		Set (ui, "itemCrewPrefab", ItemPrefab ("CrewItem"));
		var equipIcon = Prefab ("EquippedIcon", null, typeof (Image));
		equipIcon.GetComponent<Image> ().enabled = false;
		Set (ui, "inventoryEquipIcon", equipIcon);
		var expand = Prefab ("ExpandPanel", null, typeof (Button), typeof (Expand));
		Set (ui, "inventoryExpandPanel", expand);
		var expandMenu = Panel ("ExpandMenu", menu, false);
		Set (ui, "inventoryExpandMenu", expandMenu);
		Set (ui, "inventoryExpandBuyButton", OnClick (Btn ("ExpandBuyButton", expandMenu.transform), ui, "BuyExpandInventory"));
		Set (ui, "inventoryExpandBuyGoldText", Txt ("ExpandPrice", expandMenu.transform));
		var sort = Panel ("SortPanel", menu, false);
		Set (ui, "inventoryWeaponSortPanel", sort);
		Set (ui, "inventorySortPanelType", new [] { Panel ("WeaponSort", sort.transform), Panel ("CrewSort", sort.transform, false) });

		var item = Panel ("ItemDetail", menu, false);
		Set (ui, "specificItemPanel", item);
		Set (ui, "specificItemImage", Img ("ItemImage", item.transform));
		Set (ui, "specText", Many<Text> ("ItemSpec", item.transform, 9));
		Set (ui, "specificTypeImage", Img ("ItemType", item.transform));
		Set (ui, "specificLockImage", Img ("ItemLock", item.transform));
		Set (ui, "specificRarityImage", Img ("ItemRarity", item.transform));
		Set (ui, "weaponSlot1Button", Btn ("Slot1Button", item.transform).gameObject);
		Set (ui, "weaponSlot2Button", Btn ("Slot2Button", item.transform).gameObject);
		SellButton ("WeaponSellButton", item.transform, uiGo, global::SellButton.InventoryType.Weapon);
		Set (ui, "specificSellButtonCover", Go ("WeaponSellButtonCover", item.transform, false));
		var equip = Panel ("EquipPanel", menu, false);
		Set (ui, "weaponEquipPanel", equip);
		Set (ui, "weaponEquipSlot1Image", Img ("EquipSlot1Image", equip.transform));
		Set (ui, "weaponEquipSlot2Image", Img ("EquipSlot2Image", equip.transform));
		Set (ui, "weaponEquipSlot1AmmoText", Txt ("EquipSlot1Ammo", equip.transform));
		Set (ui, "weaponEquipSlot2AmmoText", Txt ("EquipSlot2Ammo", equip.transform));

		var crew = Panel ("CrewDetail", menu, false);
		Set (ui, "specificCrewPanel", crew);
		Set (ui, "specificCrewImage", Img ("CrewImage", crew.transform));
		Set (ui, "specCrewText", Many<Text> ("CrewSpec", crew.transform, 3));
		Set (ui, "specificCrewLockImage", Img ("CrewLock", crew.transform));
		Set (ui, "specificCrewRarityImage", Img ("CrewRarity", crew.transform));
		SellButton ("CrewSellButton", crew.transform, uiGo, global::SellButton.InventoryType.Crew);
		Set (ui, "specificCrewSellButtonCover", Go ("CrewSellButtonCover", crew.transform, false));
		var equipButton = Btn ("CrewEquipButton", crew.transform);
		Set (ui, "crewEquipButton", Add<CrewEquipButton> (equipButton.gameObject, ("uiManager", ui), ("equipIconImage", Img ("CrewEquipIcon", equipButton.transform)),
			("iconSprite", Sprites ("CrewEquip", 2)), ("crewText", Txt ("CrewCount", equipButton.transform)),
			("buttonCover", Go ("CrewEquipButtonCover", crew.transform, false))));
	}

	// Each cell's child 0 holds the item image, LV text, new mark, rarity and lock (InventoryItem.SetItem).
	static GameObject ItemPrefab (string name)
	{
		var p = Prefab (name, null, typeof (Button), typeof (InventoryItem));
		var frame = Go ("Frame", p.transform);
		Img ("Image", frame.transform);
		Txt ("LV", frame.transform);
		Img ("NewMark", frame.transform, false);
		Img ("Rarity", frame.transform);
		Img ("Lock", frame.transform, false);
		return p;
	}

	static void SellButton (string name, Transform parent, GameObject uiGo, SellButton.InventoryType type)
	{
		var b = Btn (name, parent);
		var frame = Go (name.Replace ("Button", "Frame"), b.transform);
		Add<CanvasGroup> (frame).alpha = 0f;
		Add<SellButton> (b.gameObject, ("sellbar", Img (name.Replace ("Button", "Bar"), frame.transform).gameObject), ("sellFrame", frame),
			("uiObj", uiGo), ("inventoryType", type));
	}

	static void MainScene ()
	{
		var c = Shared (true);
		var gm = c.gm;
		var ui = c.ui;
		// Town facilities within sailing reach of the player's start, each with its pop-up button
		// that opens its menu panel.
		(string name, TownFacility.FacilityType type, float x, float y, int panel)[] facilities = {
			("Fountain", TownFacility.FacilityType.Fountain, -1.5f, 1.2f, 2), ("Shipyard", TownFacility.FacilityType.Shipyard, 0f, 0f, 0),
			("Ironworks", TownFacility.FacilityType.Ironworks, 1.5f, 1.2f, 1), ("Pub", TownFacility.FacilityType.Pub, -3f, 0f, 3),
			("Warehouse", TownFacility.FacilityType.Inventory, 1.5f, -1.2f, 4) };
		foreach (var f in facilities) {
			var go = Go (f.name);
			go.transform.position = new Vector3 (f.x, f.y, 0f);
			Add<BoxCollider2D> (go, ("isTrigger", true), ("size", new Vector2 (0.5f, 0.5f)));
			var button = OnClick (Btn (f.name + "Button", c.canvas, false), ui, "DispalyIndivisualMenuDirect", f.panel);
			Txt (f.name + "Sign", button.transform, f.name);
			Add<TownFacility> (go, ("type", f.type), ("uiObj", ui.gameObject), ("buttonObj", button.gameObject));
		}
		var wall = Go ("TownWall");
		wall.transform.position = new Vector3 (0f, 2.6f, 0f);
		Add<BoxCollider2D> (wall, ("isTrigger", true), ("size", new Vector2 (12f, 0.4f)));
		Add<TownCollision> (wall);

		// Merchant ship with its present.
		var merchant = Go ("MerchantShip", null, false);
		merchant.transform.position = new Vector3 (-3f, -1.2f, 0f);
		var merchantCanvas = Go ("MerchantCanvas", merchant.transform);
		var present = Btn ("Present", merchant.transform);
		var merchantShip = Add<MerchantShip> (merchant, ("gameManager", gm), ("presentObj", present.gameObject), ("presentImg", present.GetComponent<Image> ()),
			("presentBtn", present), ("canvasObj", merchantCanvas));
		OnClick (present, merchantShip, "GetPresent");
		Set (gm, "merchantShipObj", merchant);

		// Ship panel: level-up and unlock buttons.
		var shipMain = c.menus [0].transform.GetChild (0);
		string[] ships = { "PlayerShip", "FollowerShip", "MerchantShip" };
		Set (gm, "shipLVUPButtons", Enumerable.Range (0, 3).Select (i => {
			var b = Btn (ships [i] + "LVUP", shipMain);
			return Add<ShipLVUPButton> (b.gameObject, ("gameManager", gm), ("uiManager", ui), ("btn", b), ("shipID", i));
		}).ToArray ());
		Set (gm, "unlockButtons", Enumerable.Range (1, 2).Select (i => {
			var b = Btn (ships [i] + "Unlock", shipMain);
			return Add<UnlockButton> (b.gameObject, ("gameManager", gm), ("btn", b), ("shipID", i));
		}).ToArray ());

		// Captain panel: captain, weapon and crew level-up buttons.
		var captainMain = c.menus [2].transform.GetChild (0);
		string[] levels = { "CaptainLVUP", "WeaponLVUP", "CrewLVUP" };
		Set (gm, "captainLVUPButtons", Enumerable.Range (0, 3).Select (i => {
			var b = Btn (levels [i] + "Button", captainMain);
			return Add<CaptainLVUPButton> (b.gameObject, ("gameManager", gm), ("uiManager", ui), ("btn", b), ("id", i));
		}).ToArray ());
		Add<UICharaBehavior> (Go ("CaptainCharacter", captainMain)).gameObject.AddComponent<Animator> ();

		// Shop timers.
		var weaponTimer = Go ("WeaponCraftTimer", c.menus [1].transform.GetChild (0));
		Txt ("WeaponCraftTime", weaponTimer.transform);
		Add<CraftingWeapon> (weaponTimer, ("gmobj", gm.gameObject));
		var recruitTimer = Go ("WeaponCraftTimerInfo", c.menus [1].transform.GetChild (0));
		Txt ("WeaponCraftTimeInfo", recruitTimer.transform);
		Add<RecruitingCrew> (recruitTimer, ("gameManager", gm));
		var crewTimer = Go ("CrewRecruitTimer", c.menus [3].transform.GetChild (0));
		Txt ("CrewRecruitTime", crewTimer.transform);
		Add<CrewShopTimer> (crewTimer, ("gameManager", gm));

		// Battle panel: sixteen stage buttons; the first one is active and shows the unlocked ones.
		var battleMain = c.menus [5].transform.GetChild (0);
		Set (gm, "stageButtons", Enumerable.Range (1, 16).Select (i => {
			var b = Go ("Stage" + i, battleMain, i == 1);
			Add<Button> (b);
			Add<StageButton> (b, ("gameManager", gm), ("shadowImage", Img ("Stage" + i + "Shadow", b.transform)), ("stageValue", i),
				("flagImage", Img ("Stage" + i + "Flag", b.transform)), ("canvasGroup", Add<CanvasGroup> (b)), ("stageText", Txt ("Stage" + i + "Text", b.transform)));
			return b;
		}).ToArray ());

		// Shop panel, the reward video and the ad SDK object.
		var shop = c.menus [6];
		var shopMain = shop.transform.GetChild (0);
		var ads = Go ("AdfurikunMovieRewardUtility");
		var adUtility = Add<AdfurikunMovieRewardUtility> (ads);
		var rewardButton = Btn ("RewardButton", shopMain);
		var gemButtons = new [] { Btn ("RandomWeaponButton", shopMain), Btn ("RandomCrewButton", shopMain), Btn ("GoldExchangeButton", shopMain) };
		var shopResult = Panel ("ShopResult", shop.transform, false);
		var shopResultItem = Go ("ShopResultItem", shopResult.transform);
		var shopManager = Add<ShopManager> (shop, ("gameManager", gm), ("uiManager", ui),
			("gemButtons", gemButtons),
			("rewardButton", rewardButton), ("exchangeGoldText", Txt ("ExchangeGold", shopMain)), ("bgObj", shopResult),
			("bgCanvas", shopResult.GetComponent<CanvasGroup> ()), ("itemObj", shopResultItem), ("itemLVText", Txt ("ShopResultLV", shopResultItem.transform)),
			("itemImage", Img ("ShopResultImage", shopResultItem.transform)));
		var reward = Add<RewardManager> (Go ("RewardManager"), ("rewardUtility", adUtility), ("shopManager", shopManager), ("playButton", rewardButton));
		Set (shopManager, "rewardManager", reward);
		OnClick (gemButtons [0], shopManager, "RandomWeapon");
		OnClick (gemButtons [1], shopManager, "RandomCrew");
		OnClick (gemButtons [2], shopManager, "GoldExchange");
		OnClick (rewardButton, shopManager, "Reward");
		Add<AdsManager> (Go ("AdsManager"));

		// Settings panel.
		var settings = c.menus [7];
		var settingsMain = settings.transform.GetChild (0);
		var credits = Panel ("Credits", settings.transform, false);
		Txt ("CreditsText", credits.transform, "Credits");
		var languages = Panel ("Languages", settings.transform, false);
		Add<Settings> (settings, ("gameManager", gm), ("creditPanel", credits), ("languagePanel", languages),
			("gemIcon", new [] { Go ("TwitterGem", settingsMain), Go ("FacebookGem", settingsMain) }),
			("musicsoundImages", new [] { Img ("MusicIcon", settingsMain), Img ("SoundIcon", settingsMain) }),
			("musicsoundSprites", Sprites ("MusicSound", 4)));
		FillPlaceholders ();
	}

	static void BattleScene ()
	{
		var c = Shared (false);
		var bmGo = Go ("BattleManager");
		var screen = Panel ("VictoryScreen", c.canvas, false);
		var titles = new [] { Title (screen, "VictoryTitle", "Victory!"), Title (screen, "GameOverTitle", "Game Over") };
		// The result screen's buttons and the BattleManager method each one's click calls.
		(string name, string click)[] results = {
			("NextButton", "NextButton"), ("RespawnButton", "RespawnButton"), ("AgainButton", "AgainButton"), ("BackButton", "BackButtonResult") };
		var resultButtons = results.Select (r => ResultButton (screen, r.name)).ToArray ();
		var victory = Add<Victory> (screen, ("victoryTitle", titles [0]), ("gameOverTitle", titles [1]),
			("nextButton", resultButtons [0].gameObject), ("respawnButton", resultButtons [1].gameObject));
		var pause = Panel ("PauseScreen", c.canvas, false);
		Txt ("PausedText", pause.transform, "Paused");
		var resume = Btn ("ResumeButton", pause.transform);
		var pauseBack = Btn ("PauseBackButton", pause.transform);
		var pauseButton = Btn ("PauseButton", c.canvas);
		var battleMusic = Prefab ("BattleMusic", null, typeof (AudioSource));
		var bm = Add<BattleManager> (bmGo, ("gameManager", c.gm), ("uiManager", c.ui), ("victory", victory), ("victoryScreen", screen),
			("pauseScreen", pause), ("pauseButton", pauseButton.gameObject), ("shadowSprite", Sprites ("Shadow", 38)),
			("itemPanelSprites", Sprites ("ItemPanel", 10)), ("waveText", Txt ("WaveText", c.canvas)), ("audioPrefab", battleMusic),
			("normalBattle", new AudioClip { name = "NormalBattle" }), ("bossBattle", new AudioClip { name = "BossBattle" }));
		OnClick (pauseButton, bm, "PauseButton");
		OnClick (resume, bm, "ResumeButton");
		OnClick (pauseBack, bm, "BackButton");
		for (int i = 0; i < results.Length; i++) OnClick (resultButtons [i], bm, results [i].click);
		Set (c.gm, "battleManagerObj", bmGo);
		Set (c.gm, "battleManager", bm);
		FillPlaceholders ();
	}

	static GameObject Title (GameObject screen, string name, string text)
	{
		var t = Txt (name, screen.transform, text);
		Add<Flag> (t.gameObject, ("image", Add<Image> (t.gameObject)));
		return t.gameObject;
	}

	static Button ResultButton (GameObject screen, string name)
	{
		var b = Btn (name, screen.transform);
		Add<global::ResultButton> (b.gameObject, ("canvasGroup", b.GetComponent<CanvasGroup> ()), ("btn", b));
		return b;
	}
}
