/*
 * Holds the game's central state and rules. It loads and saves currency, levels, inventories, shop
 * stock and timers, rolls random weapons and crew, and spawns and tracks enemies in battle. Start
 * must run first: it restores the saved values, writing defaults on a first launch, and fills the
 * weapon stat tables that item creation indexes. New items come from RarityLot and the level
 * formulas through CreateNewWeapon or CreateNewCrew, then pass to GetWeapon or GetCrew, which
 * stamp an id, and then to the matching Save method. Update counts the shop timers down and the
 * merchant and treasure timers up, while UI and battle objects call the public methods and read
 * the public stat fields that crew bonuses set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;

public class GameManager : MonoBehaviour {
    [SerializeField]
    private GameObject battleManagerObj;
    /// <summary>
    /// Supplies the shadow and item panel sprite arrays used below, and receives the Victory,
    /// GameOver and RespawnStart calls.
    /// </summary>
    [SerializeField]
    private BattleManager battleManager;

    //エフェクト
    public GameObject[] fireEffectPrefabs;
    public GameObject[] damageEffectPrefabs;
    public GameObject[] swivelFireEffects;
    public GameObject[] swivelDamageEffects;
    public GameObject[] falconetDamageEffects;

    //弾
    public GameObject cannonBallPrefab;
    public GameObject mortarBallPrefab;
    public GameObject mortarAreaPrefab;
    public GameObject bombPrefab;
    public GameObject swivelBallPrefab;
    public GameObject falconetBallPrefab;
    public GameObject carronadeBallPrefab;

    //キャプテーン
    private double gold; //所持Gold
    private int gem; //所持Gem
    public int captainLV; //キャプテンLV
    /// <summary>
    /// Set by SetCaptainLVandHP as PowHPDouble(captainLV, 100); level 3 gives 100·1.44 + 200 = 344.
    /// </summary>
    public double captainHP;
    /// <summary>
    /// Cost of the next captain level, PowGoldDouble(captainLV, 300), recomputed with the HP.
    /// </summary>
    public double captainLVUPGold;
    private int inventoryCapacity; //インベントリ持ち数
    /// <summary>
    /// Not saved; SetCaptainLVandHP recomputes it from the captain level, one extra slot per five
    /// levels, at most 10.
    /// </summary>
    private int maxEquipCrew; //ボートの人数

    [SerializeField]
    public GameObject playerObj;
    [SerializeField]
    public GameObject playerCanvasObj;
    public PlayerShip playerShip;

    [SerializeField]
    private GameObject uiObj;
    private UIManager uiManager;

    /// <summary>
    /// Five rows indexed by the type roll in CreateNewWeapon: 0 Cannon, 1 Mortar, 2 Swivel, 3
    /// Falconet, 4 Carronade.
    /// </summary>
    private List<WeaponVariation> weaponBase = new List<WeaponVariation>(); //ベスト値
    /// <summary>
    /// Sixteen multiplier rows indexed by the variation roll 0–15; row 0 is all ones, so that
    /// variation keeps the base values unchanged.
    /// </summary>
    private List<WeaponVariation> weaponVariation = new List<WeaponVariation>(); //バリエーションごとの値
    public List<Weapon> inventoryWeaponList = new List<Weapon>(); //武器インベントリ
    public List<Crew> inventoryCrewList = new List<Crew>(); //クルーインベントリ
    /// <summary>
    /// Counts down in seconds; when it reaches zero the weapon shop restocks and the timer goes
    /// back to weaponCraftLimit.
    /// </summary>
    public float weaponCraftTimer;
    public float crewRecruitTimer;
    /// <summary>
    /// Restock interval in seconds for each shop; 300 is five minutes.
    /// </summary>
    private float weaponCraftLimit = 300f;
    private float crewRecruitLimit = 300f;
    public List<Weapon> weaponShopList = new List<Weapon>(); //武器屋リスト
    public List<Crew> crewShopList = new List<Crew>();　//クルー屋リスト
    /// <summary>
    /// Running count of every weapon ever acquired; GetWeapon increments it and uses it as the new
    /// id, so ids keep rising even after items are sold.
    /// </summary>
    private int totalWeaponCount;
    private int totalCrewCount;

    /// <summary>
    /// Start fills it with 19 entries whose list index equals the skill id; entry 18 is a
    /// placeholder that SpawnSkillPanel never draws.
    /// </summary>
    public List<Skill> skillList = new List<Skill>();
    public Sprite[] skillIcons;
    public float skillDamageboostValue;
    public bool skillCalm;
    public bool skillFog;
    public bool skillMirage;
    public bool skillUpwind;
    public float skillUpwindValue;
    public bool skillGoldRush;
    public float skillGoldRushValue;
    /// <summary>
    /// Start and SetCrewBoostedCrit set this together with criticalChance, so it holds the
    /// crew-boosted chance.
    /// </summary>
    public float criticalChanceBase;
    public float criticalChance;
    public float criticalDamage;
    public float blind;
    public float stun;
    public float slow;
    public float knockback;
    public float burn;
    public float freeze;
    public float penetrate;
    public float quickReload;
    public float extraShot;
    public float vsEliteDamage;
    public float vsEliteDEF;
    public float vsEliteCrit;
    public float burnDamage;
    public float rareDrop;
    /// <summary>
    /// Chance per kill passed to StatEffectLot (0.1 is 10%); it stays 0.1 until
    /// SetCrewBoostedItemDrop replaces it with a value from 0.05 to 0.2.
    /// </summary>
    public float itemDrop = 0.1f;
    public float goldDrop;
    public float skillPanelDropRate;
    public float boostedSkillDuration;
    public float boostedSkillPower;
    public GameObject[] damageBoostedBalls;

    /// <summary>
    /// Live enemies of the current battle; SpawnEnemy adds to it and BeatEnemy removes from it, and
    /// an empty list after a kill means victory.
    /// </summary>
    public List<GameObject> enemyObjList = new List<GameObject>();
    [SerializeField]
    private GameObject enemyShipPrefab;

    public GameObject damageTextPrefab;
    public Vector3 miragePos;

    public GameObject goldTextPrefab;

    public GameObject[] burnEffects;
    public GameObject skillImageUI;
    public GameObject stunEffect;
    public GameObject[] goldRushEffect;
    public GameObject[] freezeEffects;
    public GameObject[] blindEffects;

    public GameObject skillPanelPrefab;
    public GameObject[] enemyBallPrefab;

    /// <summary>
    /// Seconds since the merchant last paid gold; MerchantShipPresent caps it at 300 when paying.
    /// </summary>
    public float merchantTimerGold;
    /// <summary>
    /// Seconds toward the next merchant gem; one gem is paid once it reaches 1200.
    /// </summary>
    public float merchantTimerGem;
    public GameObject gemTextPrefab;

    [SerializeField]
    private GameObject merchantShipObj;

    [SerializeField]
    private ShipLVUPButton[] shipLVUPButtons;

    [SerializeField]
    private UnlockButton[] unlockButtons;

    public GameObject followerShipObj;

    /// <summary>
    /// Counts up in Update; CheckTreasureShip reports true from 300 seconds on.
    /// </summary>
    [SerializeField]
    private float treasureShipTimer;

    /// <summary>
    /// Number of stages open, read from PlayerPrefs in Start; a fresh save gives 1.
    /// </summary>
    private int stageUnlock;

    [SerializeField]
    private GameObject[] stageButtons;

    public int weaponLV;
    public double weaponLVUPGold;
    public int crewLV;
    public double crewLVUPGold;
    [SerializeField]
    private CaptainLVUPButton[] captainLVUPButtons;

    /// <summary>
    /// Indexed 0 to 2 in the same order as shipLVSaveKey and the branches of SetShipStatus.
    /// </summary>
    public int[] shipLV = new int[3];
    public double[] shipLVUPGold = new double[3];
    public double[] shipStatusValue = new double[3];

    [SerializeField]
    private AudioSource audioSource;
    /// <summary>
    /// One save key per shipLV index, used by Start and SaveShipLV.
    /// </summary>
    private string[] shipLVSaveKey = {"PShipLV", "FShipLV", "MShipLV"};

    /// <summary>
    /// Ten sound names, matching the 0–9 draw in LaunchL.
    /// </summary>
    private string[] seLaunchL = {
        "Explo_Grenade1",
        "Explo_Grenade2",
        "Explo_Medium_10",
        "Explo_Medium_14",
        "Explo_Medium_PowderKeg1",
        "Explo_MetalCannonDestroyed1",
        "Explo_MetalCannonDestroyed2",
        "Explo_MetalCannonDestroyed3",
        "Explo_MetalCannonDestroyed4",
        "Explo_MetalCannonDestroyed5",
    };

    /// <summary>
    /// Five sound names, matching the 0–4 draw in LaunchM.
    /// </summary>
    private string[] seLaunchM = {
        "Explo_Small_05",
        "Explo_Small_08",
        "Explo_Small_11",
        "Explo_Small_Bomb1",
        "Explo_Small_Bomb3",
    };

    /// <summary>
    /// Five sound names, matching the 0–4 draw in DamageSE.
    /// </summary>
    private string[] seDamage = {
        "Explo_Medium_RockWall2",
        "Explo_Medium_Vehicle3",
        "Explo_Rock1",
        "Explo_Rock2",
        "Explo_Rock3",
    };

    private void Start()
    {
        //キャラのスクリプト取得
        playerShip = playerObj.GetComponent<PlayerShip>();
        uiManager = uiObj.GetComponent<UIManager>();

        // Each saved value below follows one pattern: load it if its key exists, otherwise take
        // the default and save it at once, so the key exists on the next launch.
        if (ES2.Exists("Gold")) {
            gold = ES2.Load<double>("Gold");
        } else {
            gold = 0d;
            ES2.Save<double>(0, "Gold");
        }

        if (ES2.Exists("Gem")) {
            gem = ES2.Load<int>("Gem");
        } else {
            gem = 0;
            ES2.Save<int>(0, "Gem");
        }

        if (ES2.Exists("CaptainLV")) {
            captainLV = ES2.Load<int>("CaptainLV");
        } else {
            captainLV = 1;
            ES2.Save<int>(captainLV, "CaptainLV");
        }

        if (ES2.Exists("WeaponLV")) {
            weaponLV = ES2.Load<int>("WeaponLV");
        } else {
            weaponLV = 1;
            ES2.Save<int>(weaponLV, "WeaponLV");
        }

        if (ES2.Exists("CrewLV")) {
            crewLV = ES2.Load<int>("CrewLV");
        } else {
            crewLV = 1;
            ES2.Save<int>(crewLV, "CrewLV");
        }

        // Needs all three levels loaded above, because it derives HP, level-up costs and the crew
        // limit from them.
        SetCaptainLVandHP(captainLV, weaponLV, crewLV);

        // Three ship entries; each level is loaded or defaulted to 1, and its value and cost are
        // computed at once.
        for (int i = 0; i < 3; i++) {
            if (ES2.Exists(shipLVSaveKey[i])) {
                shipLV[i] = ES2.Load<int>(shipLVSaveKey[i]);
            } else {
                shipLV[i] = 1;
                ES2.Save<int>(shipLV[i], shipLVSaveKey[i]);
            }
            SetShipStatus(i, shipLV[i]);
        }

        if (ES2.Exists("Inventory")) {
            inventoryCapacity = ES2.Load<int>("Inventory");
        } else {
            inventoryCapacity = 10;
            ES2.Save<int>(inventoryCapacity, "Inventory");
        }

        // These tables must be filled before any CreateNewWeapon call below, because it indexes
        // them with the type and variation rolls.
        weaponBase.Add(new WeaponVariation(25, 0.8f, 60, 80, 120, 3f, 5f));
        weaponBase.Add(new WeaponVariation(45, 1.2f, 70, 80, 70, 3.5f, 8f));
        weaponBase.Add(new WeaponVariation(10, 0.6f, 70, 85, 240, 2.5f, 10f));
        weaponBase.Add(new WeaponVariation(7, 0.6f, 80, 70, 150, 4f, 5f));
        weaponBase.Add(new WeaponVariation(50, 0.5f, 50, 75, 100, 4.5f, 3f));

        weaponVariation.Add(new WeaponVariation(1, 1, 1, 1, 1, 1, 1));
        weaponVariation.Add(new WeaponVariation(0.6f, 0.7f, 1, 0.9f, 1.3f, 1.1f, 1.4f));
        weaponVariation.Add(new WeaponVariation(0.6f, 1.1f, 0.8f, 1.1f, 0.9f, 1.2f, 1.3f));
        weaponVariation.Add(new WeaponVariation(0.7f, 0.9f, 1.2f, 0.6f, 1.4f, 1.3f, 0.9f));
        weaponVariation.Add(new WeaponVariation(0.8f, 0.8f, 0.8f, 0.9f, 1.3f, 1.1f, 1.3f));
        weaponVariation.Add(new WeaponVariation(0.8f, 1.2f, 1.1f, 0.9f, 0.9f, 0.9f, 1.2f));
        weaponVariation.Add(new WeaponVariation(0.9f, 1.0f, 0.8f, 1.1f, 1.3f, 1.2f, 0.7f));
        weaponVariation.Add(new WeaponVariation(0.9f, 1.1f, 1.1f, 0.9f, 1.0f, 0.8f, 1.2f));
        weaponVariation.Add(new WeaponVariation(0.9f, 0.8f, 1.3f, 0.7f, 1.1f, 1.1f, 1.1f));
        weaponVariation.Add(new WeaponVariation(1.1f, 0.9f, 0.9f, 0.9f, 1.2f, 0.7f, 1.3f));
        weaponVariation.Add(new WeaponVariation(1.1f, 0.9f, 1.1f, 1.1f, 0.8f, 0.9f, 1.1f));
        weaponVariation.Add(new WeaponVariation(1.2f, 0.7f, 0.7f, 1.0f, 1.2f, 1.1f, 1.1f));
        weaponVariation.Add(new WeaponVariation(1.2f, 1.1f, 1.1f, 0.8f, 1.2f, 0.8f, 0.8f));
        weaponVariation.Add(new WeaponVariation(1.2f, 1.2f, 1.2f, 1.2f, 0.8f, 0.7f, 0.7f));
        weaponVariation.Add(new WeaponVariation(1.3f, 1f, 1.2f, 1.2f, 0.7f, 0.8f, 0.8f));
        weaponVariation.Add(new WeaponVariation(1.3f, 1.3f, 1.3f, 1.3f, 0.6f, 0.6f, 0.6f));

        // On a first launch two random level 1 weapons are created, put in slots 1 and 2, and
        // saved.
        if(ES2.Exists("InventoryWeapon")) {
            inventoryWeaponList = ES2.LoadList<Weapon>("InventoryWeapon");
        } else {
            //初期装備
            GetWeapon(CreateNewWeapon(1, false));
            GetWeapon(CreateNewWeapon(1, false));
            inventoryWeaponList[0].equippedSlot = 1;
            inventoryWeaponList[1].equippedSlot = 2;
            ES2.Save<Weapon>(inventoryWeaponList, "InventoryWeapon");
        }

        // Any loaded weapon whose itemImage is null gets its sprite looked up again from type name
        // and graphicID; a Mortar with graphicID 55 is found as Mortar_55 under the Mortar
        // resource path.
        foreach (Weapon weapon in inventoryWeaponList) {
            if (weapon.itemImage == null) {
                string fileName = weapon.weaponType.ToString();
                string spriteName = fileName + "_" + weapon.graphicID;
                weapon.itemImage = Load(fileName, spriteName);
            }
        }

        // A missing timer starts full, so the first restock comes a whole interval later.
        if (ES2.Exists("ShopTimerWeapon")) {
            weaponCraftTimer = ES2.Load<float>("ShopTimerWeapon");
        } else {
            weaponCraftTimer = weaponCraftLimit;
        }

        if(ES2.Exists("ShopItemWeapon")) {
            weaponShopList = ES2.LoadList<Weapon>("ShopItemWeapon");

            foreach (Weapon weapon in weaponShopList) {
                if (weapon.itemImage == null) {
                    string fileName = weapon.weaponType.ToString();
                    string spriteName = fileName + "_" + weapon.graphicID;
                    weapon.itemImage = Load(fileName, spriteName);
                }
            }
        } else {
            // Five starter offers at level 1, saved at once so the same stock is shown on the next
            // launch.
            for (int i = 0; i < 5; i++) {
                weaponShopList.Add(CreateNewWeapon(1, false));
            }
            ES2.Save<Weapon>(weaponShopList, "ShopItemWeapon");
        }

        if (ES2.Exists("InventoryCrew")) {
            inventoryCrewList = ES2.LoadList<Crew>("InventoryCrew");
        } else {
            // One starting crew member, marked as equipped.
            GetCrew(CreateNewCrew(1, false));
            inventoryCrewList[0].equippedSlot = 1;
            ES2.Save<Crew>(inventoryCrewList, "InventoryCrew");
        }

        foreach (Crew crew in inventoryCrewList) {
            if (crew.itemImage == null) {
                // Crew sprites live under Crew0 or Crew1 according to gender.
                string fileName = "Crew" + crew.gender.ToString();
                string spriteName = fileName + "_" + crew.graphicID;
                crew.itemImage = Load(fileName, spriteName);
            }
        }

        if (ES2.Exists("ShopTimerCrew")) {
            crewRecruitTimer = ES2.Load<float>("ShopTimerCrew");
        } else {
            crewRecruitTimer = crewRecruitLimit;
        }

        if(ES2.Exists("ShopItemCrew")) {
            crewShopList = ES2.LoadList<Crew>("ShopItemCrew");

            foreach (Crew crew in crewShopList) {
                if (crew.itemImage == null) {
                    string fileName = "Crew" + crew.gender.ToString();
                    string spriteName = fileName + "_" + crew.graphicID;
                    crew.itemImage = Load(fileName, spriteName);
                }
            }
        } else {
            for (int i = 0; i < 5; i++) {
                crewShopList.Add(CreateNewCrew(1, false));
            }
            ES2.Save<Crew>(crewShopList, "ShopItemCrew");
        }

        // On a first launch GetWeapon has already saved TotalWeapon, so this loads 2 after the
        // starter weapons instead of starting over at 0.
        if (ES2.Exists("TotalWeapon")) {
            totalWeaponCount = ES2.Load<int>("TotalWeapon");
        } else {
            totalWeaponCount = 0;
            ES2.Save<int>(totalWeaponCount, "TotalWeapon");
        }

        // Likewise GetCrew has already saved TotalCrew on a first launch, so this loads 1 here.
        if (ES2.Exists("TotalCrew")) {
            totalCrewCount = ES2.Load<int>("TotalCrew");
        } else {
            totalCrewCount = 0;
            ES2.Save<int>(totalCrewCount, "TotalCrew");
        }

        // Only the gold key is checked, because SaveMerchantTimer is the only place these keys are
        // written and it writes both timers together.
        if (ES2.Exists("MerchantTimerGold")) {
            merchantTimerGold = ES2.Load<float>("MerchantTimerGold");
            merchantTimerGem = ES2.Load<float>("MerchantTimerGem");
        }

        // The key's presence alone marks the ship as unlocked; its stored value is not read.
        if (ES2.Exists("MerchantShip")) {
            merchantShipObj.SetActive(true);
        }

        if (ES2.Exists("FollowerShip")) {
            followerShipObj.SetActive(true);
        }

        if (ES2.Exists("TreasureShipTimer")) {
            treasureShipTimer = ES2.Load<float>("TreasureShipTimer");
        }

        // GetInt returns 0 for a missing key, which is taken as a first run and turned into 1.
        stageUnlock = PlayerPrefs.GetInt("StageUnlock");
        if (stageUnlock == 0) {
            PlayerPrefs.SetInt("StageUnlock", 1);
            stageUnlock = 1;
        }

        // The list index must equal the first argument, because SpawnSkillPanel and
        // SetCrewBoostedSkillLV index skills by position.
        skillList.Add(new Skill(0, "DamageBoost", 10, 10));
        skillList.Add(new Skill(1, "SeaShanty", 5, 5));
        skillList.Add(new Skill(2, "Calm", 10, 10));
        skillList.Add(new Skill(3, "WarCry", 0, 0));
        skillList.Add(new Skill(4, "Fog", 10, 10));
        skillList.Add(new Skill(5, "DEFBoost", 10, 10));
        skillList.Add(new Skill(6, "Bomb", 0, 0));
        skillList.Add(new Skill(7, "FullSail", 10, 10));
        skillList.Add(new Skill(8, "Mirage", 10, 10));
        skillList.Add(new Skill(9, "FirstAid", 0, 0));
        skillList.Add(new Skill(10, "FireRateBoost", 10, 10));
        skillList.Add(new Skill(11, "Upwind", 10, 10));
        skillList.Add(new Skill(12, "GoldRush", 20, 20));
        skillList.Add(new Skill(13, "Whirlpool", 20, 20));
        skillList.Add(new Skill(14, "Critical Boost", 10, 10));
        skillList.Add(new Skill(15, "StElmosFire", 0, 0));
        skillList.Add(new Skill(16, "InfiniteAmmo", 10, 10));
        skillList.Add(new Skill(17, "GhostShip", 20, 20));
        skillList.Add(new Skill(18, "Null", 0, 0));

        // Neutral multipliers until a skill changes them.
        skillUpwindValue = 1f;
        skillDamageboostValue = 1f;

        // Base critical values before crew bonuses, a 5% chance and 1.5x damage;
        // SetCrewBoostedCrit adds crew bonuses to the same bases.
        criticalChance = 0.05f;
        criticalDamage = 1.5f;
        criticalChanceBase = criticalChance;

        // A stored 1 for Music means music is off, and a stored 1 for Sound mutes all effects.
        if (audioSource != null && PlayerPrefs.GetInt("Music") == 1) {
            audioSource.Stop();
        }

        if (PlayerPrefs.GetInt("Sound") == 1) {
            MasterAudio.MuteEverything();
        }
    }

    public void DebugButton()
    {
        GetGem(1);
    }

    public void DebugButton2()
    {
        // Adds the negatives of the current balances, which brings both to zero and saves and
        // shows the new values.
        GetGem(-gem);
        GetGold(-gold);
    }

    public void DebugButtonReset()
    {
        // Removes all saved data and preferences; values already in memory stay until the next
        // Start.
        ES2.DeleteDefaultFolder();
        PlayerPrefs.DeleteAll();
    }

    private void Update()
    {
        // Uses scaled time, so the countdown stops while PauseStart holds timeScale at 0.
        weaponCraftTimer -= Time.deltaTime;
        if (weaponCraftTimer <= 0) {
            // The restock waits while that shop's panel is open; the timer stays at or below zero,
            // so the restock happens on the first frame after the panel closes.
            if (uiManager.currentShowing != UIManager.CurrentShowing.Weapon) {
                RefreshWeaponShop();
                weaponCraftTimer = weaponCraftLimit;
            }
        }

        crewRecruitTimer -= Time.deltaTime;
        if (crewRecruitTimer <= 0) {
            if (uiManager.currentShowing != UIManager.CurrentShowing.Crew) {
                RefreshCrewShop();
                crewRecruitTimer = crewRecruitLimit;
            }
        }

        // These timers count up with no cap here; the gold cap is applied only when the merchant
        // pays.
        merchantTimerGold += Time.deltaTime;
        merchantTimerGem += Time.deltaTime;
        treasureShipTimer += Time.deltaTime;
    }

    public Sprite Load(string fileName, string spriteName)/* ファイルからスプライトを検索するメソッド */
    {
        // Loads every sprite at the resource path and returns the one whose name matches exactly,
        // or null when none does.
        Sprite[] sprites = Resources.LoadAll<Sprite>(fileName);
        return System.Array.Find(sprites, (Sprite sprite) => sprite.name.Equals(spriteName));
    }


    public void RefreshWeaponShop()
    {
        // Replaces all five offers with new weapons whose level ItemLVRot draws near weaponLV,
        // then refreshes the panel and saves the stock.
        weaponShopList.Clear();
        for (int i = 0; i < 5; i++) {
            weaponShopList.Add(CreateNewWeapon(ItemLVRot(weaponLV), false));
        }

        uiManager.RefreshCfartedWeaponInventory();
        SaveShopItemWeapon();
    }

    public void RefreshCrewShop()
    {
        // Same restock as the weapon shop, with levels drawn near crewLV.
        crewShopList.Clear();
        for (int i = 0; i < 5; i++) {
            crewShopList.Add(CreateNewCrew(ItemLVRot(crewLV), false));
        }

        uiManager.RefreshRecruitedCrewInventory();
        SaveShopItemCrew();
    }

    //武器所持数
    public int InventoryItemInt()
    {
        return inventoryWeaponList.Count;
    }

    //クルー所持数
    public int InventoryCrewInt()
    {
        return inventoryCrewList.Count;
    }

    //所持できる武器最大数
    public int InventoryCapaInt()
    {
        return inventoryCapacity;
    }

    //所持できる武器数を増やす
    public void SetInventoryCapacity(int value)
    {
        inventoryCapacity = value;

        ES2.Save<int>(inventoryCapacity, "Inventory");
    }

    //装備中のクルー人数
    public int CurrentEquipCrew()
    {
        // Counts crew whose equippedSlot is 1, the only equipped value EquipCrew sets.
        int val = 0;
        foreach (Crew crew in inventoryCrewList) {
            if (crew.equippedSlot == 1) {
                val++;
            }
        }
        return val;
    }

    //装備できるクルー最大人数
    public int MaxEquipCrew()
    {
        return maxEquipCrew;
    }

    //現在所持HP
    public double PlayerHP()
    {
        // Returns the ship's maxHP, not its current HP.
        return playerShip.maxHP;
    }

    //現在所持金
    public double GoldValue()
    {
        return gold;
    }

    //獲得Gold
    public void GetGold(double value)
    {
        // Negative values are used to spend; every change is saved and shown at once, with the
        // number shortened by FormatNumberDouble.
        gold += value;

        ES2.Save<double>(gold, "Gold");

        uiManager.DisplayGoldText(FormatNumberDouble(gold));
    }

    //現在所持Gem
    public int GemInt()
    {
        return gem;
    }

    //獲得Gem
    public void GetGem(int value)
    {
        // Same as GetGold for gems, shown as a plain integer.
        gem += value;

        ES2.Save<int>(gem, "Gem");

        uiManager.DisplayGemText(gem.ToString());
    }

    //スロット1装着
    public void EquipWeaponSlot1(int id)
    {
        // Clears whichever weapon holds slot 1, but if the chosen weapon sat in slot 2 the old one
        // moves to slot 2, so the two swap. With A in slot 1 and B in slot 2, choosing B leaves B
        // in 1 and A in 2.
        foreach (Weapon inventoryWeapon in inventoryWeaponList) {
            if (inventoryWeapon.equippedSlot == 1) {
                inventoryWeapon.equippedSlot = 0;
                if (inventoryWeaponList[id].equippedSlot == 2) {
                    inventoryWeapon.equippedSlot = 2;
                }
            }
        }

        inventoryWeaponList[id].equippedSlot = 1;

        EquipProcess();
    }

    //スロット2装着
    public void EquipWeaponSlot2(int id)
    {
        // Mirror of EquipWeaponSlot1: if the chosen weapon was in slot 1, the old slot 2 weapon
        // moves to slot 1.
        foreach (Weapon inventoryWeapon in inventoryWeaponList) {
            if (inventoryWeapon.equippedSlot == 2) {
                inventoryWeapon.equippedSlot = 0;
                if (inventoryWeaponList[id].equippedSlot == 1) {
                    inventoryWeapon.equippedSlot = 1;
                }
            }
        }

        inventoryWeaponList[id].equippedSlot = 2;

        EquipProcess();
    }

    private void EquipProcess()
    {
        // The ship reads the new slots first, then the UI updates, then the inventory is saved.
        playerShip.EquipWeapon();
        uiManager.EquipProcessOnUI();

        SaveInventoryWeapon();
    }

    //クルー装着
    public void EquipCrew(int id)
    {
        inventoryCrewList[id].equippedSlot = 1;
        EquipCrewProcess();
    }

    //クルー装着解除
    public void UnequipCrew(int id)
    {
        inventoryCrewList[id].equippedSlot = 0;
        EquipCrewProcess();
    }

    private void EquipCrewProcess()
    {
        playerShip.EquipCrew();
        uiManager.EquipCrewProcessOnUI();

        SaveInventoryCrew();
    }

    //武器売却
    public void SellWeapon(int id)
    {
        // The refund is a tenth of the price, so a weapon priced 220 returns 22 gold. id is a
        // position in the current list order, which the sort methods change.
        GetGold(inventoryWeaponList[id].price / 10d);
        inventoryWeaponList.RemoveAt(id);

        uiManager.SellPorcess();
        SaveInventoryWeapon();
        MasterAudio.PlaySound("Hacksaw_Metal_Drop2");
    }

    //クルー売却
    public void SellCrew(int id)
    {
        // Crew refund works the same way: a tenth of the price, by list position.
        GetGold(inventoryCrewList[id].price / 10d);
        inventoryCrewList.RemoveAt(id);

        uiManager.SellCrewProcess();
        SaveInventoryCrew();
        MasterAudio.PlaySound("Hacksaw_Metal_Drop2");
    }

    //武器購入
    public void BuyWeapon(int id)
    {
        // The shop item itself moves to the inventory and gets its id there; the empty offer slot
        // is filled only at the next restock.
        GetWeapon(weaponShopList[id]);
        weaponShopList.RemoveAt(id);
        uiManager.BuyProcess();

        SaveInventoryWeapon();
        SaveShopItemWeapon();
    }

    //武器獲得
    public void GetWeapon(Weapon weapon)
    {
        // Ids come from the saved running count, so they rise with every acquisition. The count is
        // saved here, but the inventory is not, so callers save it.
        totalWeaponCount++;
        weapon.id = totalWeaponCount;
        inventoryWeaponList.Add(weapon);

        ES2.Save<int>(totalWeaponCount, "TotalWeapon");
    }

    //武器作成
    public Weapon CreateNewWeapon(int lv, bool gem)
    {
        // Rarity 0–4 comes from RarityLot; a gem purchase forces 4.
        int rarity = RarityLot();
        if (gem) {
            rarity = 4;
        }

        // Type roll 0–4; integer Random.Range excludes its upper bound.
        int type = UnityEngine.Random.Range(0, 5);
        Weapon.WeaponType weapon = Weapon.WeaponType.Cannon;
        if (type == 1) {
            weapon = Weapon.WeaponType.Mortar;
        } else if (type == 2) {
            weapon = Weapon.WeaponType.Swivel;
        } else if (type == 3) {
            weapon = Weapon.WeaponType.Falconet;
        } else if (type == 4) {
            weapon = Weapon.WeaponType.Carronade;
        }

        // Primary skill id 0–14. An id of 0 means no primary and is rerolled into a stat id from
        // 15 to 23.
        int id = UnityEngine.Random.Range(0, 15);
        float value = WeaponPrimarySkillValue(id, lv); //プライマリスキル重複不可
        if (id == 0) {
            id = UnityEngine.Random.Range(15, 24);
            value = WeaponPrimarySkillValue(id, lv);
        }

        // Four secondary rolls in 15–23; repeats are allowed.
        int id2 = UnityEngine.Random.Range(15, 24);
        float value2 = WeaponPrimarySkillValue(id2, lv); //セカンダリスキル効果同じでも許可

        int id3 = UnityEngine.Random.Range(15, 24);
        float value3 = WeaponPrimarySkillValue(id3, lv);

        int id4 = UnityEngine.Random.Range(15, 24);
        float value4 = WeaponPrimarySkillValue(id4, lv);

        int id5 = UnityEngine.Random.Range(15, 24);
        float value5 = WeaponPrimarySkillValue(id5, lv);

        // Rarity sets how many secondary slots survive: rarity 0 keeps none, 1 keeps one, and so
        // on up to 4 keeping all four. Removed slots get id 100 and value 0.
        if (rarity == 0) {
            id2 = 100;
            id3 = 100;
            id4 = 100;
            id5 = 100;
            value2 = 0;
            value3 = 0;
            value4 = 0;
            value5 = 0;
        } else if (rarity == 1) {
            id3 = 100;
            id4 = 100;
            id5 = 100;
            value3 = 0;
            value4 = 0;
            value5 = 0;
        } else if (rarity == 2) {
            id4 = 100;
            id5 = 100;
            value4 = 0;
            value5 = 0;
        } else if (rarity == 3) {
            id5 = 100;
            value5 = 0;
        }

        List<ItemStats> l = new List<ItemStats>();
        l.Add(new ItemStats(id, value));
        l.Add(new ItemStats(id2, value2));
        l.Add(new ItemStats(id3, value3));
        l.Add(new ItemStats(id4, value4));
        l.Add(new ItemStats(id5, value5));
        // The ascending sort puts a primary from 0–14 first and the 100 placeholders last; a
        // rerolled primary falls among the secondaries.
        l.Sort((a, b) => (a.statID - b.statID));

        id = l[0].statID;
        value = l[0].statValue;
        id2 = l[1].statID;
        value2 = l[1].statValue;
        id3 = l[2].statID;
        value3 = l[2].statValue;
        id4 = l[3].statID;
        value4 = l[3].statValue;
        id5 = l[4].statID;
        value5 = l[4].statValue;

        float dmgStat = 1; //攻撃力にかかるステータス
        float rangeStat = 1; //射程にかかるステータス
        float speedStat = 1; //弾速にかかるステータス
        float accStat = 1; //命中にかかるステータス
        float rateStat = 1; //発射レートにかかるステータス
        float reloadStat = 1; //リロードにかかるステータス
        float maxLoadStat = 1; //装弾数にかかるステータス
        float pushStat = 0; //ノックバックにかかるステータス
        float bounceStat = 0; //ポイントダメージにかかるステータス

        // Ids 15–21 add to multipliers that start at 1, so a 0.05 roll makes 1.05. Ids 22 and 23
        // set flat values, so a repeated 22 or 23 keeps the last one in sorted order. Ids 0–14 and
        // 100 change nothing here.
        foreach (ItemStats stats in l) {
            if (stats.statID == 15) {
                dmgStat += stats.statValue;
            } else if (stats.statID == 16) {
                accStat += stats.statValue;
            } else if (stats.statID == 17) {
                rangeStat += stats.statValue;
            } else if (stats.statID == 18) {
                speedStat += stats.statValue;
            } else if (stats.statID == 19) {
                rateStat += stats.statValue;
            } else if (stats.statID == 20) {
                reloadStat += stats.statValue;
            } else if (stats.statID == 21) {
                maxLoadStat += stats.statValue;
            } else if (stats.statID == 22) {
                pushStat = stats.statValue;
            } else if (stats.statID == 23) {
                bounceStat = stats.statValue;
            }
        }

        // Variation row 0–15, shared by the stats and the sprite choice.
        int vari = UnityEngine.Random.Range(0, 16);

        // Damage grows with level through PowHPDouble, then gains 5% per rarity step. With base
        // damage 25 at level 2: 25·1.2 + 25 = 55, and rarity 2 makes 60.5, before the variation,
        // dmgStat and the 0.95–1.0 factor.
        double wepDmg = (PowHPDouble(lv, weaponBase[type].damage));
        wepDmg += (wepDmg * 0.05f * rarity);
        double dmg = wepDmg * weaponVariation[vari].damage * dmgStat * Random5percent();
        float range = weaponBase[type].range * weaponVariation[vari].range * rangeStat * Random5percent();
        float speed = weaponBase[type].speed * weaponVariation[vari].speed * speedStat * Random5percent();
        float accuracy = weaponBase[type].accuracy * weaponVariation[vari].accuracy * accStat * Random5percent();
        float fireRate = weaponBase[type].fireRate * weaponVariation[vari].fireRate * rateStat * Random5percent();
        // Reload is combined by ReloadValue instead of multiplied, so higher multipliers shorten
        // it.
        float reload = ReloadValue(weaponBase[type].reload, weaponVariation[vari].reload, reloadStat);
        // The int cast cuts maxLoad toward zero.
        int maxLoad = (int)(weaponBase[type].maxLoad * weaponVariation[vari].maxLoad * maxLoadStat * Random5percent());
        float push = pushStat;
        float bounce = bounceStat;

        //排他処理　0の場合はプライマリスキルをなしに
        int primaryID = id;
        // Only a real primary skill (0–14) picks the art block; any id of 15 or more uses block 0.
        if (primaryID >= 15) {
            primaryID = 0;
        }
        // Each primary skill owns a block of 16 sprites, one per variation: primary 3 with
        // variation 7 gives graphicID 55.
        int graphicID = (primaryID * 16) + vari;
        string fileName = weapon.ToString();
        string spriteName = fileName + "_" + graphicID;
        Sprite itemImage = Load(fileName, spriteName);

        // Price is PowGoldDouble(lv, 100) plus 30% per rarity step, times 0.9–1.0, then floored.
        // Level 1 with rarity 4 gives 220, scaled to between 198 and 220.
        float goldVari = UnityEngine.Random.Range(0.9f, 1.0f);
        double pow = PowGoldDouble(lv, 100);
        double needGold = (pow + pow * 0.3 * rarity) * goldVari;
        needGold = System.Math.Floor(needGold);

        Weapon newWeapon = new Weapon(weapon, vari, rarity, graphicID, lv, dmg, range, speed, accuracy, fireRate, reload, maxLoad, push, bounce, id, value, id2, value2, id3, value3, id4, value4, id5, value5, itemImage, needGold);

        return newWeapon;
    }

    private float WeaponPrimarySkillValue(int id, int lv)
    {
        // Step size per tier: 0.02 for primary ids up to 9, 1 for 10–14, and 0.05 for stat ids
        // from 15, except 0.01 for 22.
        float value = 0;
        if (id <= 9) {
            value = 0.02f;
        } else if (10 <= id && id <= 14) {
            value = 1f;
        } else if (15 <= id) {
            value = 0.05f;
            if(id == 22)
            {
                value = 0.01f;
            }
        }

        float statValue = 0;
        // Levels form tiers of ten: 1–9 is tier 1 and 10–19 is tier 2. The roll falls between the
        // previous tier's cap plus 0.001 and this tier's cap, so level 25 with step 0.05 gives
        // tier 3 and a range of 0.101 to 0.15.
        float fakeLV = (float)lv / 10 + 1;
        float to = ((int)fakeLV) * value;
        float from = (((int)fakeLV) - 1) * value;
        statValue = UnityEngine.Random.Range(from + 0.001f, to);

        return statValue;
    }

    private float Random5percent()
    {
        // Float Random.Range includes both ends, so each stat is lowered by up to 5%.
        return UnityEngine.Random.Range(0.95f, 1.0f);
    }

    //クルー購入
    public void BuyCrew(int id)
    {
        // Same flow as BuyWeapon: the offer moves to the inventory, gets an id, and both lists are
        // saved.
        GetCrew(crewShopList[id]);
        crewShopList.RemoveAt(id);
        uiManager.BuyCrewProcess();

        SaveInventoryCrew();
        SaveShopItemCrew();
    }

    //クルー獲得
    public void GetCrew(Crew crew)
    {
        // Same id scheme as GetWeapon, from its own running count; callers save the inventory.
        totalCrewCount++;
        crew.id = totalCrewCount;
        inventoryCrewList.Add(crew);

        ES2.Save<int>(totalCrewCount, "TotalCrew");
    }

    //クルー生成
    public Crew CreateNewCrew(int clv, bool gem)
    {
        // Base HP is PowHPDouble(clv, 20), so level 1 gives 20.
        double hp = PowHPDouble(clv, 20);

        // HP spread of 0.8–1.2; graphicID 0–224 and gender 0 or 1 pick the sprite.
        float f = UnityEngine.Random.Range(0.8f, 1.2f);
        int graphicID = UnityEngine.Random.Range(0, 225);
        int gender = UnityEngine.Random.Range(0, 2);

        int rarity = RarityLot();
        if (gem) {
            rarity = 4;
        }

        // 5% more HP per rarity step, then the spread: level 1 with rarity 4 is 24 before scaling,
        // so 19.2 to 28.8.
        hp += hp * 0.05f * rarity;
        hp *= f;

        // Five slots start as placeholders (id 100, value 0). The loop fills rarity + 1 of them
        // with ids 0–51, so rarity 0 gets one stat and rarity 4 gets all five; duplicate ids are
        // allowed.
        List<ItemStats> l = new List<ItemStats>();
        l.Add(new ItemStats(100, 0));
        l.Add(new ItemStats(100, 0));
        l.Add(new ItemStats(100, 0));
        l.Add(new ItemStats(100, 0));
        l.Add(new ItemStats(100, 0));

        for (int i = 0; i < rarity + 1; ++i) {
            l[i].statID = UnityEngine.Random.Range(0, 52);
            l[i].statValue = CrewStatusValue(l[i].statID, clv);
        }

        // Sorting puts the filled stats in id order ahead of the placeholders.
        l.Sort((a, b) => (a.statID - b.statID));

        int id = l[0].statID;
        float value = l[0].statValue;
        int id2 = l[1].statID;
        float value2 = l[1].statValue;
        int id3 = l[2].statID;
        float value3 = l[2].statValue;
        int id4 = l[3].statID;
        float value4 = l[3].statValue;
        int id5 = l[4].statID;
        float value5 = l[4].statValue;

        string genderString = "Crew" + gender.ToString();
        string spriteName = genderString + "_" + graphicID.ToString();
        Sprite itemImage = Load(genderString, spriteName);

        // Same price rule as weapons: 30% more per rarity step, 0.9–1.0 spread, floored.
        float goldVari = UnityEngine.Random.Range(0.9f, 1.0f);
        double pow = PowGoldDouble(clv, 100);
        double needGold = (pow + pow * 0.3 * rarity) * goldVari;
        needGold = System.Math.Floor(needGold);

        Crew newCrew = new Crew(clv, hp, graphicID, gender, rarity, id, value, id2, value2, id3, value3, id4, value4, id5, value5, itemImage, needGold);

        return newCrew;
    }

    private float CrewStatusValue(int id, int lv)
    {
        float value = 0;
        // Step is 0.02 for ids 0–10, 12, 23, 24 and 26, and 0.01 for 11, 13–22, 25 and 27 up. The
        // tier roll below matches WeaponPrimarySkillValue.
        if (id <= 10) {
            value = 0.02f;
        } else if (id == 11) {
            value = 0.01f;
        } else if (id == 12) {
            value = 0.02f;
        } else if (13 <= id && id <= 22) {
            value = 0.01f;
        } else if (id == 23) {
            value = 0.02f;
        } else if (id == 24) {
            value = 0.02f;
        } else if (id == 25) {
            value = 0.01f;
        } else if (id == 26) {
            value = 0.02f;
        } else if (27 <= id) {
            value = 0.01f;
        }

        float statValue = 0;
        float fakeLV = (float)lv / 10 + 1;
        float to = ((int)fakeLV) * value;
        float from = (((int)fakeLV) - 1) * value;
        statValue = UnityEngine.Random.Range(from + 0.001f, to);

        return statValue;
    }

    //数値文字列用テキスト10000セパレータ
    public string FormatNumberDouble(double value)
    {
        // Picks the largest power of a thousand the value reaches and shows two decimals with a
        // suffix: 1234567 becomes 1.23 M and 2.5E+15 becomes 2.50 q. Values below 1000, negatives
        // included, are floored: 999.7 gives 999 and -2.5 gives -3.
        if (value >= 1E+63) {
            return (value / 1E+63).ToString("0.00") + " V";
        } else if (value >= 1E+60) {
            return (value / 1E+60).ToString("0.00") + " No";
        } else if (value >= 1E+57) {
            return (value / 1E+57).ToString("0.00") + " Oc";
        } else if (value >= 1E+54) {
            return (value / 1E+54).ToString("0.00") + " Sp";
        } else if (value >= 1E51) {
            return (value / 1E+51).ToString("0.00") + " Sx";
        } else if (value >= 1E+48) {
            return (value / 1E+48).ToString("0.00") + " Qi";
        } else if (value >= 1E+45) {
            return (value / 1E+45).ToString("0.00") + " Qa";
        } else if (value >= 1E+42) {
            return (value / 1E+42).ToString("0.00") + " Tr";
        } else if (value >= 1E+39) {
            return (value / 1E+39).ToString("0.00") + " D";
        } else if (value >= 1E+36) {
            return (value / 1E+36).ToString("0.00") + " U";
        } else if (value >= 1E+33) {
            return (value / 1E+33).ToString("0.00") + " d";
        } else if (value >= 1E+30) {
            return (value / 1E+30).ToString("0.00") + " N";
        } else if (value >= 1E+27) {
            return (value / 1E+27).ToString("0.00") + " O";
        } else if (value >= 1E+24) {
            return (value / 1E+24).ToString("0.00") + " S";
        } else if (value >= 1E+21) {
            return (value / 1E+21).ToString("0.00") + " s";
        } else if (value >= 1E18) {
            return (value / 1E+18).ToString("0.00") + " Q";
        } else if (value >= 1E+15) {
            return (value / 1E+15).ToString("0.00") + " q";
        } else if (value >= 1E+12) {
            return (value / 1E12).ToString("0.00") + " T";
        } else if (value >= 1E+9) {
            return (value / 1E9).ToString("0.00") + " B";
        } else if (value >= 1E+6) {
            return (value / 1E6).ToString("0.00") + " M";
        } else if (value >= 1E+3) {
            return (value / 1E3).ToString("0.00") + " K";
        } else if (value < 1E3) {
            return System.Math.Floor(value).ToString();
        }

        // Reached only when no comparison above holds, as with NaN.
        return value.ToString();
    }

    public void SortWeaponByLV()
    {
        // Descending by level, ties broken by higher rarity first.
        inventoryWeaponList.Sort((a, b) => {
            int diff = b.lv - a.lv;
            if (diff == 0) {
                return b.rarity - a.rarity;
            }
            return diff;
        });
        uiManager.RefreshInventory();
    }

    public void SortWeaponByRarity()
    {
        inventoryWeaponList.Sort((a, b) => {
            int diff = b.rarity - a.rarity;
            if (diff == 0) {
                return b.lv - a.lv;
            }
            return diff;
        });
        uiManager.RefreshInventory();
    }

    public void SortWeaponById()
    {
        // Highest id first, which is the newest acquisition, since ids grow with every GetWeapon.
        inventoryWeaponList.Sort((a, b) => {
            int diff = b.id - a.id;
            if (diff == 0) {
                return b.lv - a.lv;
            }
            return diff;
        });
        uiManager.RefreshInventory();
    }

    public void SortCrewByLV()
    {
        // Crew sorts use the same orderings as the weapon sorts above.
        inventoryCrewList.Sort((a, b) => {
            int diff = b.lv - a.lv;
            if (diff == 0) {
                return b.rarity - a.rarity;
            }
            return diff;
        });
        uiManager.RefreshCrewInventory();
    }

    public void SortCrewByRarity()
    {
        inventoryCrewList.Sort((a, b) => {
            int diff = b.rarity - a.rarity;
            if (diff == 0) {
                return b.lv - a.lv;
            }
            return diff;
        });
        uiManager.RefreshCrewInventory();
    }

    public void SortCrewById()
    {
        inventoryCrewList.Sort((a, b) => {
            int diff = b.id - a.id;
            if (diff == 0) {
                return b.lv - a.lv;
            }
            return diff;
        });
        uiManager.RefreshCrewInventory();
    }

    public float FireRateToFireRateTime(float rate)
    {
        // Rate is shots per minute, capped at 600; the result is seconds per shot, so 120 gives
        // 0.5 and 600 gives 0.1. A rate of 0 divides to infinity, so 0 is returned instead.
        if (rate >= 600) {
            rate = 600;
        }
        float val = 1f / (rate / 60f);
        if (rate == 0) {
            val = 0;
        }
        return val;
    }

    public void SpawnEnemy(Enemy enemyData, int lv, int type, Vector3 pos)
    {
        // The id string names the animator controller loaded from Resources: enemies up to 30 join
        // a letter for type 0–3 with the id, as in B 12; 31–36 are bosses and 37 is the treasure
        // ship. A type outside 0–3 leaves the letter empty.
        string typeLetter = string.Empty;
        string id = string.Empty;

        int enemyID = enemyData.id;

        if (enemyID <= 30) {
            if (type == 0) {
                typeLetter = "A";
            } else if (type == 1) {
                typeLetter = "B";
            } else if (type == 2) {
                typeLetter = "C";
            } else if (type == 3) {
                typeLetter = "D";
            }
            id = typeLetter + " " + enemyID.ToString();
        } else if (enemyID == 31) {
            id = "Boss 1";
        } else if (enemyID == 32) {
            id = "Boss 2";
        } else if (enemyID == 33) {
            id = "Boss 3";
        } else if (enemyID == 34) {
            id = "Boss 4";
        } else if (enemyID == 35) {
            id = "Boss 5";
        } else if (enemyID == 36) {
            id = "Boss 6";
        } else if (enemyID == 37) {
            id = "T 1"; //トレジャー
        }

        // Base HP at this level is PowHPDouble(lv, 100).
        double hp = PowHPDouble(lv, 100);

        // A freshly rolled weapon at the enemy's level supplies its attack stats.
        Weapon enemyWeapon = CreateNewWeapon(lv, false);

        RuntimeAnimatorController controller = Resources.Load<RuntimeAnimatorController>(id);

        // shadowSprite needs an entry for every enemyID that can reach this point, up to 37.
        Sprite shadow = battleManager.shadowSprite[enemyID];

        double gold = PowGoldDouble(lv, 10);
        // Gold grows with level and the crew goldDrop bonus: level 1 gives 10, goldDrop 0.5 makes
        // it 15, then times 0.95–1.0.
        double dropGold = (gold + gold * goldDrop) * Random5percent();

        // Type 3 counts as elite, and so does every id from 31, which covers the bosses and the
        // treasure ship.
        bool isElite = false;
        if (type == 3) {
            isElite = true;
        }
        if (enemyID >= 31) {
            isElite = true;
        }

        GameObject newEnemy = Instantiate(enemyShipPrefab);

        // Regular enemies get random AI timings and speed; elites replace them with fixed values
        // below.
        float searchTime = UnityEngine.Random.Range(1f, 3f);
        float searchArea = UnityEngine.Random.Range(0.1f, 1.3f);
        float shotTime = UnityEngine.Random.Range(2f, 4f);
        float shipSpeed = UnityEngine.Random.Range(3.5f, 5.5f);
        float wanderTime = UnityEngine.Random.Range(1f, 5f);
        float regularTime = UnityEngine.Random.Range(3f, 5f);

        if (isElite) {
            // An elite gets five times the HP, 1.5x weapon damage and three times the gold.
            hp = hp * 5;
            enemyWeapon.damage = enemyWeapon.damage * 1.5f;
            dropGold = dropGold * 3;

            searchTime = 1;
            searchArea = 0.2f;
            shotTime = 2;
            shipSpeed = 5.5f;
            wanderTime = 1f;
            regularTime = 5;
        }

        // The treasure ship overrides the elite numbers: 10 HP, and gold of
        // PowGoldDouble(captainLV, 50) with no goldDrop bonus and no random spread.
        if (enemyID == 37) {
            hp = 10;
            gold = PowGoldDouble(captainLV, 50);
            dropGold = gold;
        }

        // An enemy carrying a Swivel waits half as long between shots.
        if (enemyWeapon.weaponType == Weapon.WeaponType.Swivel) {
            shotTime = shotTime / 2;
        }

        newEnemy.GetComponent<EnemyShip>().SetEnemyStatus(enemyID, lv, hp, dropGold, enemyData, enemyWeapon, pos, controller, shadow, isElite, searchTime, searchArea, shotTime, shipSpeed, wanderTime, regularTime);

        // Tracked so BeatEnemy can tell when the last enemy is gone.
        enemyObjList.Add(newEnemy);
    }

    public void StageSelect(int stage)
    {
        // The inventory is saved before leaving; Wave restarts at 1, Alive is cleared, and then
        // the UI fades out.
        SaveInventoryWeapon();
        SaveInventoryCrew();
        PlayerPrefs.SetInt("Stage", stage);
        PlayerPrefs.SetInt("Wave", 1);
        uiManager.FadeOut();
        PlayerPrefs.SetInt("Alive", 0);
    }

    public void LoadBattle()
    {
        // The timers are written to save data only at points like this, so they are saved before
        // the scene change; otherwise the next Start would read older values.
        SaveShopTimerCrew();
        SaveShopTimerWeapon();
        SaveMerchantTimer();
        SaveTreasureShipTimer();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Battle");
    }

    public void StageQuit()
    {
        PlayerPrefs.SetInt("Alive", 0);
        uiManager.FadeOutBattle();
    }

    public void StageRestart(bool gameover)
    {
        // Only a game over sends the player back to wave 1; otherwise the saved wave is kept.
        if (gameover) {
            PlayerPrefs.SetInt("Wave", 1);
        }
        uiManager.FadeOut();
    }

    public void LoadMain()
    {
        SaveShopTimerCrew();
        SaveShopTimerWeapon();
        SaveMerchantTimer();
        SaveTreasureShipTimer();
        UnityEngine.SceneManagement.SceneManager.LoadScene("Main");
    }

    public void BeatEnemy(GameObject obj, int enemyLV)
    {
        enemyObjList.Remove(obj);

        // Victory needs both an empty list and a player with HP left.
        if (enemyObjList.Count == 0 && playerShip.curHP > 0) {
            battleManager.Victory();
        }

        playerShip.HealAfterEachKill();

        // The item drop uses itemDrop and the skill panel uses skillPanelDropRate, each rolled on
        // its own.
        if (StatEffectLot(itemDrop)) {
            ItemDropped(enemyLV);
        }

        if (StatEffectLot(skillPanelDropRate)) {
            SpawnSkillPanel();
        }
    }

    public void GameOver()
    {
        battleManager.GameOver();
    }

    public void PauseStart()
    {
        uiManager.JoystickHide();
        // Stopping time also halts the shop and merchant timers in Update until PauseEnd restores
        // 1.
        Time.timeScale = 0;
    }

    public void PauseEnd()
    {
        uiManager.JoystickShow();
        Time.timeScale = 1;
    }

    public void Respawn()
    {
        // A respawn costs one gem; with no gems nothing happens.
        if (gem >= 1) {
            GetGem(-1);
            playerShip.Respawn();
            battleManager.RespawnStart();
        }
    }

    public void WarCry(float power)
    {
        // Every tracked enemy is knocked back and stunned with the given power.
        foreach (GameObject enemy in enemyObjList) {
            EnemyShip enemyShip = enemy.GetComponent<EnemyShip>();
            enemyShip.KnockBack();
            enemyShip.StunStart(power);
        }
    }

    public void StElmosFire(double damage)
    {
        foreach (GameObject enemy in enemyObjList) {
            EnemyShip enemyShip = enemy.GetComponent<EnemyShip>();
            // Every tracked enemy is set burning with 5 as the first argument and the given
            // damage.
            enemyShip.Burn(5, damage);
        }
    }

    public void SetCaptainLVandHP(int lv, int wlv, int clv)
    {
        // Captain HP and cost: level 1 gives 100 HP and 300 gold, level 2 gives 220 HP and 660
        // gold.
        captainHP = PowHPDouble(lv, 100);
        captainLVUPGold = PowGoldDouble(lv, 300);

        // Reads the captainLV field rather than lv, so the field must already hold the new level.
        maxEquipCrew = SetMaxEquipCrewint(captainLV);

        weaponLVUPGold = PowGoldDouble(wlv, 300);
        crewLVUPGold = PowGoldDouble(clv, 300);
    }

    public void SpawnSkillPanel()
    {
        // Index 0–17, so the placeholder skill at 18 is never spawned; skillIcons uses the same
        // indexes.
        int value = UnityEngine.Random.Range(0, 18);
        float posX = UnityEngine.Random.Range(-3f, 6f);
        float posY = UnityEngine.Random.Range(-1f, 1.3f);
        // z follows y, so y 1.0 gives z 0.01.
        Vector3 newPos = new Vector3(posX, posY, posY*0.01f);
        GameObject newSkillPanel = Instantiate(skillPanelPrefab);
        newSkillPanel.GetComponent<SkillPanel>().Launch(skillList[value], skillIcons[value], newPos);
    }

    public void SetShipStatus(int id, int lv)
    {
        // Ship 0 at level 2 gets 1.2 + 1 = 2.2, and its cost rises from 500 to 1100.
        if (id == 0) {
            //playerShip = true ATK
            shipStatusValue[0] = PowHPDouble(lv, 1);
            shipLVUPGold[0] = PowGoldDouble(lv, 500);
        } else if (id == 1) {
            //followShipHP
            shipStatusValue[1] = PowHPDouble(lv, 100);
            shipLVUPGold[1] = PowGoldDouble(lv, 500);
        } else if (id == 2) {
            //merchantShip Gold
            shipStatusValue[2] = PowGoldDouble(lv, 1);
            shipLVUPGold[2] = PowGoldDouble(lv, 1000);
        }
    }

    public void SaveCaptainLV()
    {
        // Saves all three levels together; callers update the fields first.
        ES2.Save<int>(captainLV, "CaptainLV");
        ES2.Save<int>(weaponLV, "WeaponLV");
        ES2.Save<int>(crewLV, "CrewLV");
    }

    public void SaveShipLV(int id)
    {
        // id must be 0–2, matching shipLV and shipLVSaveKey.
        ES2.Save<int>(shipLV[id], shipLVSaveKey[id]);
    }

    public void SaveInventoryWeapon()
    {
        ES2.Save<Weapon>(inventoryWeaponList, "InventoryWeapon");
    }

    public void SaveShopItemWeapon()
    {
        ES2.Save<Weapon>(weaponShopList, "ShopItemWeapon");
    }

    public void SaveShopTimerWeapon()
    {
        ES2.Save<float>(weaponCraftTimer, "ShopTimerWeapon");
    }

    public void SaveInventoryCrew()
    {
        ES2.Save<Crew>(inventoryCrewList, "InventoryCrew");
    }

    public void SaveShopItemCrew()
    {
        ES2.Save<Crew>(crewShopList, "ShopItemCrew");
    }

    public void SaveShopTimerCrew()
    {
        ES2.Save<float>(crewRecruitTimer, "ShopTimerCrew");
    }

    private void SaveTreasureShipTimer()
    {
        ES2.Save<float>(treasureShipTimer, "TreasureShipTimer");
    }

    public void SetCrewBoostedCrit(float chance, float damage)
    {
        // Crew bonuses are added to the fixed bases of 5% and 1.5x, so calling again replaces the
        // bonus instead of stacking it.
        criticalChance = 0.05f + chance;
        criticalDamage = 1.5f + damage;
        criticalChanceBase = criticalChance;
    }

    public void SetCrewBoostedWeaponEffects(float cBlind, float cStun, float cSlow, float cKnockback, float cBurn, float cFreeze, float cPenetrate, float cQuickReload, float cExtraShot, float cBurnDmg)
    {
        // Plain replacement, so every call must pass the full set of values.
        blind = cBlind;
        stun = cStun;
        slow = cSlow;
        knockback = cKnockback;
        burn = cBurn;
        freeze = cFreeze;
        penetrate = cPenetrate;
        quickReload = cQuickReload;
        extraShot = cExtraShot;
        burnDamage = cBurnDmg;
    }

    public bool StatEffectLot(float statValue)
    {
        // Draws 0.01–100 and compares it with the chance in percent: 0.1 succeeds for draws up to
        // 10, about one in ten. A chance of 0 never succeeds, and 1 or more always does.
        float lotVal = Random.Range(0.01f, 100);
        return lotVal <= statValue * 100;
    }

    public void SetCrewBoostedVSElite(float dmg, float def, float crit)
    {
        vsEliteDamage = dmg;
        vsEliteDEF = def;
        // The defense bonus against elites is capped at 0.5.
        if (vsEliteDEF >= 0.5f) {
            vsEliteDEF = 0.5f;
        }
        vsEliteCrit = crit;
    }

    public void SetCrewBoostedItemDrop(float value, float value2)
    {
        // 5% base plus 5% per point, capped at 20%: value 1 gives 10%, and 3 or more gives 20%.
        itemDrop = 0.05f + 0.05f * value;
        if (itemDrop >= 0.20f) {
            itemDrop = 0.20f;
        }

        // rareDrop feeds the weights in RarityLot and is capped at 2.
        rareDrop = value2;
        if (rareDrop >= 2) {
            rareDrop = 2;
        }
    }

    public void SetCrewBoostedGoldDrop(float value)
    {
        // Capped at 2, which gives up to three times the base gold in SpawnEnemy.
        goldDrop = value;
        if (goldDrop >= 2) {
            goldDrop = 2;
        }
    }

    public void SetCrewBoostedSkillPanel(float drop, float dur, float pow)
    {
        // The skill panel chance is capped at 50% and the duration bonus at 1; the power bonus has
        // no cap.
        skillPanelDropRate = drop;
        if (skillPanelDropRate >= 0.5f) {
            skillPanelDropRate = 0.5f;
        }

        boostedSkillDuration = dur;
        if (boostedSkillDuration >= 1) {
            boostedSkillDuration = 1;
        }

        boostedSkillPower = pow;
    }

    public void SetCrewBoostedSkillLV(int[] lvs)
    {
        // lvs needs at least 18 entries, and skillList entry 18 is left alone. Duration grows by
        // 20% of the original per level, so orgDuration 10 at level 3 gives 16.
        for (int i = 0; i < 18; ++i) {
            skillList[i].lv = lvs[i];
            skillList[i].duration = skillList[i].orgDuration + skillList[i].orgDuration * 0.2f * lvs[i];
        }
    }

    private void ItemDropped(int itemLV)
    {
        // Half the drops are weapons and half are crew, at a level near the enemy's; each is added
        // and saved at once.
        if (StatEffectLot(0.5f)) {
            //武器
            Weapon droppedWeapon = CreateNewWeapon(ItemLVRot(itemLV), false);
            GetWeapon(droppedWeapon);
            SaveInventoryWeapon();

            // itemPanelSprites holds weapon rarities at 0–4 and crew rarities at 5–9.
            int index = droppedWeapon.rarity;
            Sprite itemPanelSprite = battleManager.itemPanelSprites[index];

            playerShip.GetItemPanel(itemPanelSprite);
        } else {
            //クルー
            Crew droppedCrew = CreateNewCrew(ItemLVRot(itemLV), false);
            GetCrew(droppedCrew);
            SaveInventoryCrew();

            int index = droppedCrew.rarity + 5;
            Sprite itemPanelSprite = battleManager.itemPanelSprites[index];

            playerShip.GetItemPanel(itemPanelSprite);
        }
        MasterAudio.PlaySound("Pickup_Magic02");
    }

    private int RarityLot()
    {
        int rarity = 0;

        // Weights are 50, 40 and 30 for rarities 0–2, and 10 and 3 for rarities 3 and 4, the last
        // two scaled by 1 + rareDrop. With rareDrop 0 the total is 133, so rarity 4 has 3 in 133,
        // about 2.3%; at the cap of 2 it has 9 in 159, about 5.7%.
        float value1 = 50;
        float value2 = 40;
        float value3 = 30;
        float value4 = 10 + 10 * rareDrop;
        float value5 = 3 + 3 * rareDrop;

        float max = value1 + value2 + value3 + value4 + value5;

        // The float range includes max, so the last branch uses <= to cover it.
        float lot = UnityEngine.Random.Range(0, max);

        if (lot < value1) {
            rarity = 0;
        } else if (value1 <= lot && lot < value1 + value2) {
            rarity = 1;
        } else if (value1 + value2 <= lot && lot < value1 + value2 + value3) {
            rarity = 2;
        } else if (value1 + value2 + value3 <= lot && lot < value1 + value2 + value3 + value4) {
            rarity = 3;
        } else if (value1 + value2 + value3 + value4 <= lot && lot <= max) {
            rarity = 4;
        }

        return rarity;
    }

    private int ItemLVRot(int baseLV)
    {
        // The integer range excludes its top, so results run from baseLV−2 to baseLV: 5 gives 3, 4
        // or 5. Results below 1 become 1, so at level 1 every draw gives 1.
        int val = UnityEngine.Random.Range(baseLV - 2, baseLV + 1);
        if (val <= 0) {
            val = 1;
        }

        return val;
    }

    public double Value10Double(int lv)
    {
        // Same growth as PowHPDouble with a factor of 10.
        return (10 * System.Math.Pow(1.2, (lv - 1))) + (lv - 1) * 10;
    }

    public double PowHPDouble(int lv, double fact)
    {
        // Grows by 1.2 times per level plus fact per level: level 3 with fact 100 gives 144 + 200
        // = 344.
        return (fact * System.Math.Pow(1.2, (lv - 1))) + (lv - 1) * fact;
    }

    public double PowGoldDouble(int lv, double fact)
    {
        // Same formula as PowHPDouble; level 2 with fact 300 gives 360 + 300 = 660.
        return (fact * System.Math.Pow(1.2, (lv - 1))) + (lv - 1) * fact;
    }

    /* 特定武器の生成(報酬用) */
    public Weapon CreateNewWeapon(int lv, bool gem, int rari, int wType, int vari, int s1ID)
    {
        // Works like the random CreateNewWeapon, but rarity, type, variation and primary skill
        // come from rari, wType, vari and s1ID, while the secondaries and every spread stay
        // random. rari and wType must be 0–4 and vari 0–15, or the lookups go out of range; s1ID 0
        // is still rerolled into 15–23.
        int rarity = RarityLot();
        if (gem) {
            rarity = 4;
        }
        rarity = rari;

        int type = UnityEngine.Random.Range(0, 5);
        type = wType;
        Weapon.WeaponType weapon = Weapon.WeaponType.Cannon;
        if (type == 1) {
            weapon = Weapon.WeaponType.Mortar;
        } else if (type == 2) {
            weapon = Weapon.WeaponType.Swivel;
        } else if (type == 3) {
            weapon = Weapon.WeaponType.Falconet;
        } else if (type == 4) {
            weapon = Weapon.WeaponType.Carronade;
        }

        int id = UnityEngine.Random.Range(0, 15);
        id = s1ID;
        float value = WeaponPrimarySkillValue(id, lv); //プライマリスキル重複不可
        if (id == 0) {
            id = UnityEngine.Random.Range(15, 24);
            value = WeaponPrimarySkillValue(id, lv);
        }

        int id2 = UnityEngine.Random.Range(15, 24);
        float value2 = WeaponPrimarySkillValue(id2, lv); //セカンダリスキル効果同じでも許可

        int id3 = UnityEngine.Random.Range(15, 24);
        float value3 = WeaponPrimarySkillValue(id3, lv);

        int id4 = UnityEngine.Random.Range(15, 24);
        float value4 = WeaponPrimarySkillValue(id4, lv);

        int id5 = UnityEngine.Random.Range(15, 24);
        float value5 = WeaponPrimarySkillValue(id5, lv);

        if (rarity == 0) {
            id2 = 100;
            id3 = 100;
            id4 = 100;
            id5 = 100;
            value2 = 0;
            value3 = 0;
            value4 = 0;
            value5 = 0;
        } else if (rarity == 1) {
            id3 = 100;
            id4 = 100;
            id5 = 100;
            value3 = 0;
            value4 = 0;
            value5 = 0;
        } else if (rarity == 2) {
            id4 = 100;
            id5 = 100;
            value4 = 0;
            value5 = 0;
        } else if (rarity == 3) {
            id5 = 100;
            value5 = 0;
        }

        List<ItemStats> l = new List<ItemStats>();
        l.Add(new ItemStats(id, value));
        l.Add(new ItemStats(id2, value2));
        l.Add(new ItemStats(id3, value3));
        l.Add(new ItemStats(id4, value4));
        l.Add(new ItemStats(id5, value5));
        l.Sort((a, b) => (a.statID - b.statID));

        id = l[0].statID;
        value = l[0].statValue;
        id2 = l[1].statID;
        value2 = l[1].statValue;
        id3 = l[2].statID;
        value3 = l[2].statValue;
        id4 = l[3].statID;
        value4 = l[3].statValue;
        id5 = l[4].statID;
        value5 = l[4].statValue;

        float dmgStat = 1; //攻撃力にかかるステータス
        float rangeStat = 1; //射程にかかるステータス
        float speedStat = 1; //弾速にかかるステータス
        float accStat = 1; //命中にかかるステータス
        float rateStat = 1; //発射レートにかかるステータス
        float reloadStat = 1; //リロードにかかるステータス
        float maxLoadStat = 1; //装弾数にかかるステータス
        float pushStat = 0; //ノックバックにかかるステータス
        float bounceStat = 0; //ポイントダメージにかかるステータス

        foreach (ItemStats stats in l) {
            if (stats.statID == 15) {
                dmgStat += stats.statValue;
            } else if (stats.statID == 16) {
                accStat += stats.statValue;
            } else if (stats.statID == 17) {
                rangeStat += stats.statValue;
            } else if (stats.statID == 18) {
                speedStat += stats.statValue;
            } else if (stats.statID == 19) {
                rateStat += stats.statValue;
            } else if (stats.statID == 20) {
                reloadStat += stats.statValue;
            } else if (stats.statID == 21) {
                maxLoadStat += stats.statValue;
            } else if (stats.statID == 22) {
                pushStat = stats.statValue;
            } else if (stats.statID == 23) {
                bounceStat = stats.statValue;
            }
        }

        int variation = UnityEngine.Random.Range(0, 16);
        variation = vari;

        double wepDmg = (PowHPDouble(lv, weaponBase[type].damage));
        wepDmg += (wepDmg * 0.05f * rarity);
        double dmg = wepDmg * weaponVariation[variation].damage * dmgStat * Random5percent();
        float range = weaponBase[type].range * weaponVariation[variation].range * rangeStat * Random5percent();
        float speed = weaponBase[type].speed * weaponVariation[variation].speed * speedStat * Random5percent();
        float accuracy = weaponBase[type].accuracy * weaponVariation[variation].accuracy * accStat * Random5percent();
        float fireRate = weaponBase[type].fireRate * weaponVariation[variation].fireRate * rateStat * Random5percent();
        float reload = ReloadValue(weaponBase[type].reload, weaponVariation[variation].reload, reloadStat);
        int maxLoad = (int)(weaponBase[type].maxLoad * weaponVariation[variation].maxLoad * maxLoadStat * Random5percent());
        float push = pushStat;
        float bounce = bounceStat;

        //排他処理　0の場合はプライマリスキルをなしに
        int primaryID = id;
        if (primaryID >= 15) {
            primaryID = 0;
        }
        int graphicID = (primaryID * 16) + variation;
        string fileName = weapon.ToString();
        string spriteName = fileName + "_" + graphicID;
        Sprite itemImage = Load(fileName, spriteName);

        float goldVari = UnityEngine.Random.Range(0.9f, 1.0f);
        double pow = PowGoldDouble(lv, 100);
        double needGold = (pow + pow * 0.3 * rarity) * goldVari;
        needGold = System.Math.Floor(needGold);

        Weapon newWeapon = new Weapon(weapon, variation, rarity, graphicID, lv, dmg, range, speed, accuracy, fireRate, reload, maxLoad, push, bounce, id, value, id2, value2, id3, value3, id4, value4, id5, value5, itemImage, needGold);

        return newWeapon;
    }

    /* リロード値 */
    private float ReloadValue(float baseReload, float variation, float plusStatus)
    {
        //素リロード値 + (1 - バリエーション値) * 素リロード値 + (1-System出力値) * 素リロード値
        float val = baseReload + ((1 - variation) * baseReload) + ((1 - plusStatus) * baseReload);
        // The sum reduces to baseReload·(3 − variation − plusStatus), then gets ±5%. Base 3 with
        // variation 1.1 and plusStatus 1.05 gives 2.55 before the spread, and any result below 1
        // is raised to 1.
        val *= UnityEngine.Random.Range(0.95f, 1.05f);
        if (val <= 1) {
            val = 1;
        }

        return val;
    }

    private int SetMaxEquipCrewint(int lv)
    {
        // One crew slot plus one per five captain levels, capped at 10: levels 1–4 give 1, level 5
        // gives 2, and 45 or more give 10.
        float val2 = (float)lv / 5;
        int val = (int)val2 + 1;
        if (val >= 10) {
            val = 10;
        }
        return val;
    }

    public void MerchantShipPresent(Transform canvasTransform)
    {
        // Gold builds for at most 300 seconds at shipStatusValue[2] per second, so a level 1 ship
        // pays up to 300.
        if (merchantTimerGold >= 300) {
            merchantTimerGold = 300;
        }
        double goldValue = shipStatusValue[2] * merchantTimerGold;
        GetGold(goldValue);
        merchantTimerGold = 0f;

        GameObject gText = Instantiate(goldTextPrefab);
        gText.transform.SetParent(canvasTransform);
        gText.GetComponent<DamageText>().GetGold(FormatNumberDouble(goldValue));

        SEGold();

        // Gems need 1200 seconds, counted separately; the gem timer is reset only when a gem is
        // paid.
        if (merchantTimerGem >= 1200) {
            merchantTimerGem = 0f;
            // The coroutine grants the gem half a second later, after the gold popup.
            StartCoroutine(MerchantGemText(canvasTransform));
        }

        SaveMerchantTimer();
    }

    private IEnumerator MerchantGemText(Transform canvasTransform)
    {
        yield return new WaitForSeconds(0.5f);

        GetGem(1);
        GameObject gtext = Instantiate(gemTextPrefab);
        gtext.transform.SetParent(canvasTransform);
        gtext.GetComponent<DamageText>().GetGold("1");

        SEGem();
    }

    private void SaveMerchantTimer()
    {
        ES2.Save<float>(merchantTimerGold, "MerchantTimerGold");
        ES2.Save<float>(merchantTimerGem, "MerchantTimerGem");
    }

    public void UnlockMerchantShip()
    {
        // Both timers start from zero on unlock, and the MerchantShip key is what Start checks.
        merchantTimerGold = 0f;
        merchantTimerGem = 0f;
        ES2.Save<int>(1, "MerchantShip");
        merchantShipObj.SetActive(true);

        SaveMerchantTimer();
    }

    public void CheckShipPanelRequiredGold()
    {
        foreach (ShipLVUPButton sButton in shipLVUPButtons) {
            sButton.CheckRequiredGold();
        }
        foreach (UnlockButton uButton in unlockButtons) {
            uButton.CheckRequiredGold();
        }
    }

    public void UnlockFolowerShip()
    {
        ES2.Save<int>(1, "FollowerShip");
        followerShipObj.SetActive(true);
    }

    public bool CheckTreasureShip()
    {
        // True once 300 seconds have built up; ResetTresureShipTimer starts it over.
        return treasureShipTimer >= 300;
    }

    public void ResetTresureShipTimer()
    {
        treasureShipTimer = 0;
        SaveTreasureShipTimer();
    }

    public void SetUnlockedStage()
    {
        int result = stageUnlock;
        // Clamped so a saved unlock count above the number of buttons cannot index past the array;
        // the buttons up to that count are shown.
        if (result >= stageButtons.Length) {
            result = stageButtons.Length;
        }
        for (int i = 0; i < result; ++i) {
            stageButtons[i].SetActive(true);
        }
    }

    public void CheckHighestUnlockedStage(int curValue)
    {
        // Only clearing the highest open stage raises the saved count. The stageUnlock field is
        // not changed, so the new button appears after the next Start.
        if (curValue == stageUnlock) {
            PlayerPrefs.SetInt("StageUnlock", stageUnlock + 1);
        }
    }

    public void CheckRequiredGoldCaptainPanel()
    {
        foreach (CaptainLVUPButton cButton in captainLVUPButtons) {
            cButton.CheckRequiredGold();
        }
    }

    /* 2 ~ 20px SE 10パターン */
    public void LaunchL()
    {
        // The integer range excludes 10, giving 0–9 to match seLaunchL.
        int i = UnityEngine.Random.Range(0, 10);

        MasterAudio.PlaySound(seLaunchL[i]);
    }

    public void LaunchM()
    {
        int i = UnityEngine.Random.Range(0, 5);

        MasterAudio.PlaySound(seLaunchM[i]);
    }

    public void DamageSE()
    {
        int i = UnityEngine.Random.Range(0, 5);

        MasterAudio.PlaySound(seDamage[i]);
    }

    public void SEGold()
    {
        MasterAudio.PlaySound("Pickup_Coins01");
    }

    private void SEGem()
    {
        MasterAudio.PlaySound("Pickup_Coins03");
    }

    //SNSリンク
    public void TwitterButton()
    {
        // A one-time reward of 5 gems guarded by a PlayerPrefs flag; the link opens every time.
        if (PlayerPrefs.GetInt("TWITTERGEM") == 0) {
            PlayerPrefs.SetInt("TWITTERGEM", 1);
            GetGem(5);
            MasterAudio.PlaySound("Pickup_Coins03");
        }
        Application.OpenURL("https://social.example/gamestudio");
    }

    public void FacebookButton()
    {
        if (PlayerPrefs.GetInt("FACEBOOKGEM") == 0) {
            PlayerPrefs.SetInt("FACEBOOKGEM", 1);
            GetGem(5);
            MasterAudio.PlaySound("Pickup_Coins03");
        }
        Application.OpenURL("https://community.example/gamestudio/");
    }

    public void RateButton()
    {
        Application.OpenURL("market://details?id=com.example.app");
    }

    public void MuteMusic()
    {
        // Only stops playback; the Music preference that Start reads is not written here.
        audioSource.Stop();
    }

    public void UnmuteMusic()
    {
        audioSource.Play();
    }

}
