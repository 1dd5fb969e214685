/*
 * Controls the player's ship: Update reads joystick or keyboard input, regenerates HP, advances
 * both weapons' fire-rate and reload timers and all 18 skill timers, and turns touches outside
 * three UI corner zones into shots, while FixedUpdate applies the stored input as force.
 * EquipWeapon must run before EquipCrew, which sums crew stats by id and turns them into defense,
 * HP, speed, block chance, weapon boosts and GameManager values. Trigger hits go through Damaged,
 * which starts the death sequence at zero HP. Skill panels call StartSkill, and Update calls
 * EndSkill when each timer reaches its cap. Weapon slots 0 and 1 must both exist.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

using DarkTonic.MasterAudio;

using UnityStandardAssets.CrossPlatformInput;


using Com.LuisPedroFonseca.ProCamera2D;

public class PlayerShip : MonoBehaviour {

    /// <summary>
    /// Source of the inventory, skill list, projectile and effect prefabs and the StatEffectLot
    /// chance roll; it also receives the crew boost values and the flags that skills switch on and
    /// off.
    /// </summary>
    [SerializeField]
    private GameManager gameManager;
    /// <summary>
    /// Receives ammo counts, reload progress, weapon images and the selected slot for display.
    /// </summary>
    [SerializeField]
    private UIManager uiManager;


    #region Gameobjs & Sprites

    private SpriteRenderer spriteRenderer;
    /// <summary>
    /// Filled in Start from the first child's SpriteRenderer, so the shadow must stay child index
    /// 0; it is flipped with the hull, faded out on death and restored to 0.165 alpha on Respawn.
    /// </summary>
    private SpriteRenderer shadowSpriteRenderer;

    /// <summary>
    /// Shown only between AuraStart and AuraEnd, tinted from auraColors and flipped with the hull
    /// by ShipAngle.
    /// </summary>
    [SerializeField]
    SpriteRenderer auraSpriteRenderer;//aura
    [SerializeField]
    Animator auraAnimator;//aura

    /// <summary>
    /// Spawned by CreateAfterImage every downWindCap seconds while Full Sail's downWind flag is
    /// set.
    /// </summary>
    [SerializeField]
    GameObject afterImagePrefab;

    #region BurstAura
    /// <summary>
    /// Ring that AuraStart and WarCry reset to scale 1, grow to 1.2 and fade out over 0.6 seconds.
    /// </summary>
    [SerializeField]
    GameObject burstAuraObj;
    [SerializeField]
    SpriteRenderer burstAuraSpriteRenderer;
    #endregion

    /// <summary>
    /// Parent for damage numbers and skill or item icons; its CanvasGroup is faded out after death
    /// and set back to full alpha by Respawn.
    /// </summary>
    [SerializeField]
    GameObject canvasObj;
    #endregion


    #region HP

    /// <summary>
    /// Computed by SetTotalHP from captain HP, crew HP and the crew HP multiplier; Update clamps
    /// curHP to it on every living frame.
    /// </summary>
    public double maxHP;
    /// <summary>
    /// Any value at or below zero counts as dead and skips the whole body of Update.
    /// </summary>
    public double curHP;

    /// <summary>
    /// SetTotalHP sets it to maxHP / 100 times the capped regen factor, so with no regen stat the
    /// ship heals 1% of maxHP each second, further multiplied by seaShantyRate.
    /// </summary>
    public double regenHP;//0.#% per sec





    /// <summary>
    /// Last curHP / maxHP from a living frame; ColliderOff shows this stored value on the bar.
    /// </summary>
    double currentHPRate;

    /// <summary>
    /// Its fillAmount is set on every living frame from currentHPRate and forced to 0 on death.
    /// </summary>
    [SerializeField]
    Image hpBar;

    #endregion


    #region DEF

    /// <summary>
    /// Flat amount subtracted from each hit before any multiplier; EquipCrew sets it to
    /// gameManager.shipStatusValue[0] times one plus crew stat 3.
    /// </summary>
    public double shipDEF;

    /// <summary>
    /// While set, Damaged multiplies the post-defense damage by defBoostValue; DEFBoost sets 0.5,
    /// so hits are halved, and EndDEFBoost restores 1.
    /// </summary>
    public bool defBoost;
    public float defBoostValue;


    #endregion







    #region Movement

    /// <summary>
    /// Rebuilt each FixedUpdate from the stored input and reused by FullSail's impulse, so the ram
    /// dash follows the last move direction and is zero when the ship is idle.
    /// </summary>
    Vector3 direction;
    [SerializeField]
    float moveSpeed = 5f;

    /// <summary>
    /// Movement force multiplier, one plus crew stat 26, capped at 2 by EquipCrew.
    /// </summary>
    [SerializeField]
    float crewStatusShipSpeed;

    #endregion



    #region Block

    /// <summary>
    /// Crew stat 27 capped at 0.20, rolled through StatEffectLot on every hit; a success turns that
    /// hit's damage to 0.
    /// </summary>
    private float blockChance;

    #endregion





    #region Ship

    Animator animator;

    #endregion



    #region  Camera

    /// <summary>
    /// Used to map touches and UI anchors to viewport and world coordinates; the same object
    /// carries the ProCamera2DShake used for hit and skill shakes.
    /// </summary>
    [SerializeField]
    GameObject mainCamera;
    Camera mainCam;

    ProCamera2DShake proCamera2DShake;

    #endregion


    #region Rigidbody & BoxCollider
    /// <summary>
    /// Movement is applied only through AddForce, so the resulting speed depends on the body's mass
    /// and drag settings.
    /// </summary>
    Rigidbody2D rb;

    /// <summary>
    /// Hit box for enemy projectiles and pickups; disabled on death and by ColliderOff so no
    /// further triggers arrive, and re-enabled by Respawn.
    /// </summary>
    [SerializeField]
    BoxCollider2D boxCollider2D;
    #endregion


    #region Input

    /// <summary>
    /// Written in Update and read in the next FixedUpdate; zeroed on death and by ColliderOff so
    /// the ship stops pushing.
    /// </summary>
    float moveInputX;
    float moveInputY;

    #endregion


    #region CannonBall
    /// <summary>
    /// Holds the most recent enemy projectile's CannonBall; its weapon and elite flag are read
    /// before Hit is called on it.
    /// </summary>
    CannonBall cannonBallScript;
    #endregion





    #region Weapon
    /// <summary>
    /// Index 0 is filled from equipped slot 1 and index 1 from slot 2 by EquipWeapon. Weapon is a
    /// class here, since fields of list elements are assigned directly, so crew boosts and firing
    /// counters written through this list change the inventory's own Weapon objects.
    /// </summary>
    [SerializeField]
    private List<Weapon> equippedWeapon = new List<Weapon>();


    /// <summary>
    /// Switched only between 0 and 1 by WeaponSwitch; touches fire only this slot while both slots'
    /// timers keep running.
    /// </summary>
    public int currentWeapon;//0 is left // 1 is right

    /// <summary>
    /// Per-slot arrays indexed by weapon slot 0 or 1; currentAmmo is refilled to maxLoad plus
    /// crewBoostMaxLoad by a finished or quick reload and by SetCrewStatusToWeapon.
    /// </summary>
    public int[] currentAmmo = new int[2];
    /// <summary>
    /// Counts up each frame, scaled by firerateBoostRate, and resets to zero when it reaches the
    /// shot interval, setting canFire; canFire then stays true until a shot clears it.
    /// </summary>
    public float[] weaponFireRateTimer = new float[2];
    public bool[] canFire = new bool[2];

    /// <summary>
    /// Accumulates only while weaponReloading is set, scaled by infiniteAmmoRate, and resets when
    /// the reload finishes.
    /// </summary>
    public float[] weaponReloadTimer = new float[2];

    public bool[] weaponReloading = new bool[2];

    #endregion

    #region Crew
    /// <summary>
    /// Crew whose equippedSlot is 1, rebuilt by EquipCrew; their hp values also feed SetTotalHP.
    /// </summary>
    [SerializeField]
    private List<Crew> equippedCrew = new List<Crew>();

    /// <summary>
    /// Five stat id and value pairs per equipped crew member, flattened by EquipCrew before
    /// summing.
    /// </summary>
    [SerializeField]
    private List<ItemStats> allStatsList = new List<ItemStats>();

    /// <summary>
    /// Summed crew stat values indexed by stat id 0 to 51: 0 HP multiplier, 1 regen, 2 kill heal, 3
    /// defense, 4 to 10 weapon boosts, 11 to 33 values passed to GameManager except 26 speed and 27
    /// block, and 34 to 51 the levels of the 18 skills.
    /// </summary>
    public float[] equippedCrewStatsValue = new float[52];

    #endregion

    #region RAM
    /// <summary>
    /// Set by FullSail to captainHP * 0.1 * (1 + boostedSkillPower); for example 1000 HP and power
    /// 0.5 give 150.
    /// </summary>
    public double ramDamage;
    #endregion



    #region Skills
    /// <summary>
    /// Indexed by skill id 0 to 17; a timer counts up only while its skillisActive entry is set.
    /// </summary>
    [SerializeField]
    private float[] skillDurationTimer = new float[18];
    /// <summary>
    /// Start fills it with each skill's base duration; StartSkill replaces it with the duration
    /// extended by gameManager.boostedSkillDuration.
    /// </summary>
    [SerializeField]
    private float[] skillDurationCap = new float[18];
    [SerializeField]
    private bool[] skillisActive = new bool[18];

    /// <summary>
    /// While set, every shot method swaps in the matching prefab from
    /// gameManager.damageBoostedBalls.
    /// </summary>
    private bool damageBoost;
    private float damageBoostRate;

    /// <summary>
    /// Multiplies HP regeneration: 3.8 during Sea Shanty, 1 otherwise.
    /// </summary>
    private bool seaShanty;
    private float seaShantyRate;

    /// <summary>
    /// Full Sail state: downWindRate doubles the movement force, and downWindTimer spawns an
    /// after-image every downWindCap seconds, 0.1.
    /// </summary>
    private bool downWind;
    private float downWindRate;

    private float downWindTimer;
    private float downWindCap = 0.1f;


    /// <summary>
    /// Scales the fire-rate timer: 2 during Fire Rate Boost halves the real wait between shots.
    /// </summary>
    private float firerateBoostRate;


    /// <summary>
    /// Scales the reload timer: 3 during Infinite Ammo makes a reload take a third of its time.
    /// </summary>
    private float infiniteAmmoRate;



    /// <summary>
    /// Overlay shown by Fog; its Image is faded to 0.3 alpha on start and back to 0 before the
    /// object is deactivated.
    /// </summary>
    [SerializeField]
    GameObject fogObj;
    [SerializeField]
    Image fogImage;
    /// <summary>
    /// Colour the hull is tinted to during Fog, black at 0.4 alpha, restored to white by EndFog.
    /// </summary>
    Vector4 fogShadowColor = new Vector4(0f, 0f, 0f, 0.4f);

    [SerializeField]
    GameObject miragePrefab;

    [SerializeField]
    GameObject firstAidPrefab;

    /// <summary>
    /// Upwind and EndUpwind touch entries 0 to 4, so the array needs at least five objects, each
    /// with a Wind component.
    /// </summary>
    [SerializeField]
    GameObject[] windPrefab;

    [SerializeField]
    GameObject whirlpoosPrefab;

    [SerializeField]
    GameObject ghostShipPrefab;

    /// <summary>
    /// Activated by WarCry and StElmosFire.
    /// </summary>
    [SerializeField]
    GameObject warCryEffect;
    #endregion


    #region Aura
    /// <summary>
    /// RGBA tints chosen by the colorId each aura skill passes to AuraStart, for example 5 for
    /// Damage Boost and 1 for Defense; WarCry uses 7 for its ring only.
    /// </summary>
    Vector4[] auraColors = new Vector4[]
    {
        new Vector4(0.724f, 1f, 0.537f, 1f),
        new Vector4(1f, 0.686f, 0.792f, 1f),
        new Vector4(1f, 0.981f, 0.441f, 1f),
        new Vector4(1f, 1f, 1f, 1f),
        new Vector4(0f, 0.604f, 1f, 1f),
        new Vector4(1f, 0.729f, 0.325f, 1f),
        new Vector4(0.25f, 0.766f, 1f, 1f),
        new Vector4(0.808f, 0.576f, 0.847f, 1f),
        new Vector4(1f, 0.878f, 0.51f, 1f),
        new Vector4(0.773f, 0.882f, 0.647f, 1f),
        new Vector4(0.647f, 0.839f, 0.655f, 1f)
    };
    #endregion



    /// <summary>
    /// These three UI objects define touch dead zones; the default fractions below are replaced in
    /// Start by the objects' viewport positions.
    /// </summary>
    [SerializeField]
    GameObject rudderUI;
    [SerializeField]
    GameObject weaponUI;
    [SerializeField]
    GameObject menuUI;

    /// <summary>
    /// Viewport fractions from 0 to 1: a touch is ignored when it lies left of and below the rudder
    /// point, right of and below the weapon point, or left of and above the menu point.
    /// </summary>
    float rudderUIX = 0.23f;
    float rudderUIY = 0.4f;
    float weaponUIX = 0.68f;
    float weaponUIY = 0.17f;
    float menuUIX = 0.09f;
    float menuUIY = 0.83f;



    // Use this for initialization
    void Start() {

        animator = this.gameObject.GetComponent<Animator>();


        spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        shadowSpriteRenderer = this.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>();

        // Needed both for the UI anchor conversion at the end of Start and for every touch
        // conversion in Update.
        mainCam = mainCamera.GetComponent<Camera>();

        proCamera2DShake = mainCamera.GetComponent<ProCamera2DShake>();

        rb = this.GetComponent<Rigidbody2D>();

        // Set positive before EquipCrew so SetTotalHP, which refills only a living ship, raises
        // curHP to the new maxHP.
        curHP = 100;
        // Runs before EquipCrew because EquipCrew writes crew boosts into the already collected
        // weapons; at this point all crew stats are still 0, so the first weapon boosts are 0
        // until EquipCrew recalculates them.
        EquipWeapon();
        uiManager.SetEquippedWeaponImage(equippedWeapon[0].itemImage, equippedWeapon[1].itemImage);
        // Highlights whichever slot currentWeapon holds at start.
        uiManager.SwitchWeapon(currentWeapon);

        EquipCrew();

        //skils
        for (int i = 0; i < 18; i++)
        {
            // gameManager.skillList must hold at least 18 entries; this base cap is replaced
            // whenever StartSkill runs.
            skillDurationCap[i] = gameManager.skillList[i].duration;
            skillDurationTimer[i] = 0f;
            skillisActive[i] = false;
        }
        // Neutral multipliers of 1 for regen, reload, movement and fire rate until a skill changes
        // them.
        seaShantyRate = 1f;

        infiniteAmmoRate = 1f;

        // A zero multiplier here would cancel all movement force in FixedUpdate.
        if (crewStatusShipSpeed == 0f)
        {
            crewStatusShipSpeed = 1f;
        }

        downWindRate = 1f;
        firerateBoostRate = 1f;


        //uis
        Vector3 tmpVec;
        // Each UI object's position is treated as screen pixels and turned into viewport
        // fractions, which then mark the corner regions where touches do not fire.
        tmpVec = mainCam.ScreenToViewportPoint(rudderUI.transform.position);
        rudderUIX = tmpVec.x;
        rudderUIY = tmpVec.y;

        tmpVec = mainCam.ScreenToViewportPoint(weaponUI.transform.position);
        weaponUIX = tmpVec.x;
        weaponUIY = tmpVec.y;

        tmpVec = mainCam.ScreenToViewportPoint(menuUI.transform.position);
        menuUIX = tmpVec.x;
        menuUIY = tmpVec.y;
    }

    public void DebugButton()
    {
        // StartSkill indexes 18-slot arrays, so testINT must be 0 to 17 or it throws.
        StartSkill(testINT);
    }
    public int testINT;

    void Update() {
        // z is kept at y * 0.01 so depth follows vertical position; spawned effects, bombs and the
        // ghost ship use the same rule.
        this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.y * 0.01f);

        // Everything in this block, including regen, reloads and skill timers, stops while curHP
        // is at or below zero.
        if (curHP > 0)//death chk
        {


            // The on-screen joystick is read first; keyboard axes are used only when both joystick
            // axes are exactly 0.
            moveInputX = CrossPlatformInputManager.GetAxis("Horizontal");
            moveInputY = CrossPlatformInputManager.GetAxis("Vertical");

            if (moveInputX == 0f && moveInputY == 0f)
            {
                moveInputX = Input.GetAxis("Horizontal");
                moveInputY = Input.GetAxis("Vertical");
            }

            // For example regenHP 10 with Sea Shanty's 3.8 restores 38 HP per second.
            curHP += Time.deltaTime * regenHP * seaShantyRate;

            // Also trims overheal from FirstAid and kill heals on the next frame.
            if (curHP >= maxHP)
            {
                curHP = maxHP;
            }

            currentHPRate = curHP / maxHP;

            hpBar.fillAmount = (float)(currentHPRate);

            if (downWind)
            {
                // Accumulates frame time and spawns one after-image each time 0.1 seconds pass,
                // then restarts.
                downWindTimer += Time.deltaTime;
                if (downWindTimer >= downWindCap)
                {
                    CreateAfterImage();
                    downWindTimer = 0f;
                }
            }

            // Both slots are updated whether or not they are selected, so the idle weapon also
            // finishes reloading and becomes ready.
            for (int i = 0; i < 2; i++)//timers & g op
            {
                weaponFireRateTimer[i] += Time.deltaTime * firerateBoostRate;
                // The interval shrinks by firingFireRateValue, which is capped at 60% of
                // fireRateTime; with fireRateTime 1.0 and a full stack the weapon fires every 0.4
                // seconds, or every 0.2 real seconds under Fire Rate Boost.
                if (weaponFireRateTimer[i] >= equippedWeapon[i].fireRateTime - equippedWeapon[i].firingFireRateValue)
                {
                    canFire[i] = true;
                    weaponFireRateTimer[i] = 0f;
                }

                if (weaponReloading[i])
                {
                    // Effective reload time is reload minus crewBoostReload; Infinite Ammo's rate
                    // of 3 makes a 3-second reload finish in 1 second.
                    weaponReloadTimer[i] += Time.deltaTime * infiniteAmmoRate;

                    // The UI gets elapsed and total time every frame to draw reload progress.
                    uiManager.ReloadingWeaponImage(weaponReloadTimer[i], equippedWeapon[i].reload - equippedWeapon[i].crewBoostReload, i);

                    if (weaponReloadTimer[i] >= equippedWeapon[i].reload - equippedWeapon[i].crewBoostReload)
                    {
                        currentAmmo[i] = equippedWeapon[i].maxLoad + equippedWeapon[i].crewBoostMaxLoad;
                        weaponReloadTimer[i] = 0f;

                        uiManager.DisplayWeaponAmmo(currentAmmo[i], equippedWeapon[i].maxLoad + equippedWeapon[i].crewBoostMaxLoad, i);

                        weaponReloading[i] = false;
                    }
                }
            }

            // EndSkill clears the flag and timer, so each activation ends exactly once.
            for (int i = 0; i < 18; i++)
            {
                if (skillisActive[i])
                {
                    skillDurationTimer[i] += Time.deltaTime;

                    if (skillDurationTimer[i] >= skillDurationCap[i])
                    {
                        EndSkill(i);
                    }
                }
            }



            // After a shot canFire is cleared, so at most one touch fires per frame; later touches
            // in the same frame fail the ready check.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Vector3 tmpVec;
                tmpVec = mainCam.ScreenToViewportPoint(Input.touches[i].position);


                //ui touching return
                if (
                    (tmpVec.x < rudderUIX && tmpVec.y < rudderUIY) ||
                    (tmpVec.x > weaponUIX && tmpVec.y < weaponUIY) ||
                    (tmpVec.x < menuUIX && tmpVec.y > menuUIY)
                    )
                {
                    // For example with the rudder point at (0.23, 0.4), a touch at (0.1, 0.3) is
                    // treated as a UI press and ignored.
                    continue;
                }


                // A slot fires only when its interval has elapsed, it has at least one round and
                // it is not reloading.
                if (canFire[currentWeapon] && currentAmmo[currentWeapon] >= 1 && !weaponReloading[currentWeapon])
                {

                    // Cannon, Swivel and Carronade use Shot, Mortar uses ShotMortar and Falconet
                    // uses ShotFalconet; each branch fires one main shot from a random x offset
                    // within 0.15 of the hull centre.
                    if (equippedWeapon[currentWeapon].weaponType == Weapon.WeaponType.Cannon)
                    {
                        Shot(Input.touches[i].position, equippedWeapon[currentWeapon], ShotPosRandom());

                        // The chance is the weapon's extraShot plus gameManager.extraShot; on
                        // success one more shot follows 0.1 seconds later from the hull centre and
                        // uses no ammo.
                        if (gameManager.StatEffectLot(equippedWeapon[currentWeapon].extraShot + gameManager.extraShot))
                        {
                            StartCoroutine(ExtraShot(Input.touches[i].position, equippedWeapon[currentWeapon], 0f));
                        }

                        // Burst adds two shots from fixed offsets of plus and minus 0.15 and
                        // spends 2 rounds here; with 3 rounds left the burst and the main shot
                        // empty the magazine, and with 1 round left the count reaches -2 and is
                        // clamped to 0 below.
                        if (equippedWeapon[currentWeapon].burstFire > 0f)
                        {
                            Shot(Input.touches[i].position, equippedWeapon[currentWeapon], 0.15f);
                            Shot(Input.touches[i].position, equippedWeapon[currentWeapon], -0.15f);

                            currentAmmo[currentWeapon] -= 2;
                        }
                    }
                    else if (equippedWeapon[currentWeapon].weaponType == Weapon.WeaponType.Mortar)
                    {
                        ShotMortar(Input.touches[i].position, equippedWeapon[currentWeapon], ShotPosRandom());

                        if (gameManager.StatEffectLot(equippedWeapon[currentWeapon].extraShot + gameManager.extraShot))
                        {
                            StartCoroutine(ExtraShotMortar(Input.touches[i].position, equippedWeapon[currentWeapon], 0f));
                        }

                        if (equippedWeapon[currentWeapon].burstFire > 0f)
                        {
                            ShotMortar(Input.touches[i].position, equippedWeapon[currentWeapon], 0.15f);
                            ShotMortar(Input.touches[i].position, equippedWeapon[currentWeapon], -0.15f);

                            currentAmmo[currentWeapon] -= 2;
                        }
                    }
                    else if (equippedWeapon[currentWeapon].weaponType == Weapon.WeaponType.Swivel)
                    {
                        Shot(Input.touches[i].position, equippedWeapon[currentWeapon], ShotPosRandom());

                        if (gameManager.StatEffectLot(equippedWeapon[currentWeapon].extraShot + gameManager.extraShot))
                        {
                            StartCoroutine(ExtraShot(Input.touches[i].position, equippedWeapon[currentWeapon], 0f));
                        }

                        if (equippedWeapon[currentWeapon].burstFire > 0f)
                        {
                            Shot(Input.touches[i].position, equippedWeapon[currentWeapon], 0.15f);
                            Shot(Input.touches[i].position, equippedWeapon[currentWeapon], -0.15f);

                            currentAmmo[currentWeapon] -= 2;
                        }
                    }
                    else if (equippedWeapon[currentWeapon].weaponType == Weapon.WeaponType.Falconet)
                    {
                        // Each call here fires a six-pellet spread, so a Falconet burst launches
                        // 18 pellets for 3 rounds.
                        ShotFalconet(Input.touches[i].position, equippedWeapon[currentWeapon], ShotPosRandom());

                        if (gameManager.StatEffectLot(equippedWeapon[currentWeapon].extraShot + gameManager.extraShot))
                        {
                            StartCoroutine(ExtraShotFalconet(Input.touches[i].position, equippedWeapon[currentWeapon], 0f));
                        }

                        if (equippedWeapon[currentWeapon].burstFire > 0f)
                        {
                            ShotFalconet(Input.touches[i].position, equippedWeapon[currentWeapon], 0.15f);
                            ShotFalconet(Input.touches[i].position, equippedWeapon[currentWeapon], -0.15f);

                            currentAmmo[currentWeapon] -= 2;
                        }
                    }
                    else if (equippedWeapon[currentWeapon].weaponType == Weapon.WeaponType.Carronade)
                    {
                        Shot(Input.touches[i].position, equippedWeapon[currentWeapon], ShotPosRandom());

                        if (gameManager.StatEffectLot(equippedWeapon[currentWeapon].extraShot + gameManager.extraShot))
                        {
                            StartCoroutine(ExtraShot(Input.touches[i].position, equippedWeapon[currentWeapon], 0f));
                        }

                        if (equippedWeapon[currentWeapon].burstFire > 0f)
                        {
                            Shot(Input.touches[i].position, equippedWeapon[currentWeapon], 0.15f);
                            Shot(Input.touches[i].position, equippedWeapon[currentWeapon], -0.15f);

                            currentAmmo[currentWeapon] -= 2;
                        }
                    }

                    // Locks the slot and restarts its interval from zero.
                    canFire[currentWeapon] = false;
                    weaponFireRateTimer[currentWeapon] = 0f;

                    currentAmmo[currentWeapon] -= 1;
                    // Clamped so bursts on a nearly empty magazine never leave a negative count.
                    if (currentAmmo[currentWeapon] <= 0)
                    {
                        currentAmmo[currentWeapon] = 0;
                    }



                    uiManager.DisplayWeaponAmmo(currentAmmo[currentWeapon], equippedWeapon[currentWeapon].maxLoad + equippedWeapon[currentWeapon].crewBoostMaxLoad, currentWeapon);


                    // Each shot adds 5% of base damage, capped at 50%; with damage 100 the bonus
                    // grows by 5 per shot and stops at 50 after ten shots.
                    if (equippedWeapon[currentWeapon].firingDamage > 0f)
                    {
                        equippedWeapon[currentWeapon].firingDamageValue += equippedWeapon[currentWeapon].damage * 0.05;
                        double temp = equippedWeapon[currentWeapon].damage * 0.50;

                        if (equippedWeapon[currentWeapon].firingDamageValue >= temp)
                        {
                            equippedWeapon[currentWeapon].firingDamageValue = temp;
                        }
                    }

                    // Adds 2 accuracy per shot with no cap here; RandomRad and RandomRange stop
                    // shrinking the spread once total accuracy reaches 100.
                    if (equippedWeapon[currentWeapon].firingAccyracy > 0f)
                    {
                        equippedWeapon[currentWeapon].firingAccyracyValue += 2;
                    }

                    // Each shot shortens the interval by 10% of fireRateTime, up to 60%.
                    if (equippedWeapon[currentWeapon].firingFireRate > 0f)
                    {
                        equippedWeapon[currentWeapon].firingFireRateValue += equippedWeapon[currentWeapon].fireRateTime * 0.1f;

                        float temp = equippedWeapon[currentWeapon].fireRateTime * 0.6f;

                        if (equippedWeapon[currentWeapon].firingFireRateValue >= temp)
                        {
                            equippedWeapon[currentWeapon].firingFireRateValue = temp;
                        }
                    }

                    // Adds 0.02 per shot up to 0.20, reached after ten shots.
                    if (equippedWeapon[currentWeapon].firingCrit > 0f)
                    {
                        equippedWeapon[currentWeapon].firingCritValue += 0.02f;
                        if (equippedWeapon[currentWeapon].firingCritValue >= 0.20f)
                        {
                            equippedWeapon[currentWeapon].firingCritValue = 0.20f;
                        }
                    }



                    // All firing stacks reset with the magazine, so they only build within one
                    // load.
                    if (currentAmmo[currentWeapon] <= 0)
                    {
                        weaponReloading[currentWeapon] = true;

                        //firing skills reset
                        equippedWeapon[currentWeapon].firingDamageValue = 0d;
                        equippedWeapon[currentWeapon].firingAccyracyValue = 0f;
                        equippedWeapon[currentWeapon].firingFireRateValue = 0f;
                        equippedWeapon[currentWeapon].firingCritValue = 0f;

                        // The sum is checked first so no roll is made without a quick-reload
                        // chance; on success the magazine refills at once and the reload is
                        // cancelled.
                        if (equippedWeapon[currentWeapon].quickReload + gameManager.quickReload > 0f && gameManager.StatEffectLot(equippedWeapon[currentWeapon].quickReload + gameManager.quickReload))
                        {

                            uiManager.QuicklReloadEfefct(currentWeapon);

                            currentAmmo[currentWeapon] = equippedWeapon[currentWeapon].maxLoad + equippedWeapon[currentWeapon].crewBoostMaxLoad;
                            weaponReloadTimer[currentWeapon] = 0f;

                            uiManager.DisplayWeaponAmmo(currentAmmo[currentWeapon], equippedWeapon[currentWeapon].maxLoad + equippedWeapon[currentWeapon].crewBoostMaxLoad, currentWeapon);

                            weaponReloading[currentWeapon] = false;
                        }


                    }






                }





            }
        }
    }




    void FixedUpdate() {
        direction = new Vector3(moveInputX, moveInputY, 0f);

        // Force is input * moveSpeed * crew speed * downWindRate; input (1, 0), moveSpeed 5, crew
        // speed 1.5 and Full Sail's 2 give 15 along x.
        rb.AddForce(direction * moveSpeed * crewStatusShipSpeed * downWindRate);

        ShipAngle(moveInputX);

        // Both animators share the Moving flag so the aura animates in step with the hull.
        if (moveInputX == 0f && moveInputY == 0f)
        {
            animator.SetBool("Moving", false);
            auraAnimator.SetBool("Moving", false);
        }
        else
        {
            animator.SetBool("Moving", true);
            auraAnimator.SetBool("Moving", true);
        }
    }



    /// <summary>
    /// Positive x sets one facing and negative x the other; x of 0 keeps the last facing, so purely
    /// vertical movement does not flip the ship.
    /// </summary>
    void ShipAngle(float x) {
        if (x > 0f)
        {
            spriteRenderer.flipX = false;
            shadowSpriteRenderer.flipX = false;
            auraSpriteRenderer.flipX = false;
            burstAuraSpriteRenderer.flipX = false;
        }
        else if (x < 0f)
        {
            spriteRenderer.flipX = true;
            shadowSpriteRenderer.flipX = true;
            auraSpriteRenderer.flipX = true;
            burstAuraSpriteRenderer.flipX = true;
        }
    }

    /// <summary>
    /// The touch position is converted to world space only when the delayed shot fires, so ship or
    /// camera movement during the 0.1 seconds shifts its aim slightly.
    /// </summary>
    IEnumerator ExtraShot(Vector2 touchedPos, Weapon weapon, float shotPosX)
    {
        yield return new WaitForSeconds(0.1f);
        Shot(touchedPos, weapon, shotPosX);
    }
    IEnumerator ExtraShotFalconet(Vector2 touchedPos, Weapon weapon, float shotPosX)
    {
        yield return new WaitForSeconds(0.1f);
        ShotFalconet(touchedPos, weapon, shotPosX);
    }

    IEnumerator ExtraShotMortar(Vector2 touchedPos, Weapon weapon, float shotPosX)
    {
        yield return new WaitForSeconds(0.1f);
        ShotMortar(touchedPos, weapon, shotPosX);
    }



    /// <summary>
    /// Aims from the ship toward the touch, adds random angular spread and random range shortening
    /// from total accuracy, gets speed from FinalSpeed and the impact point from ImpactArea, then
    /// spawns the type's projectile at the hull plus shotPosX. Accuracy 80 gives plus or minus 0.2
    /// radians and a range factor from 0.8 to 1, so range 3 lands between 2.4 and 3.
    /// </summary>
    void Shot(Vector2 touchedPos, Weapon weapon, float shotPosX) {
        float rad = AttackAngle(mainCam.ScreenToWorldPoint(touchedPos));
        float randRad = RandomRad(weapon.accuracy + weapon.firingAccyracyValue + weapon.crewBoostAccuracy);
        rad += randRad;

        float shotRange = weapon.range + weapon.crewBoostRange;
        float randrange = RandomRange(weapon.accuracy + weapon.firingAccyracyValue + weapon.crewBoostAccuracy);

        shotRange *= randrange;

        float speed = FinalSpeed(shotRange, weapon.speed + weapon.crewBoostSpeed);

        Vector3 impact = ImpactArea(rad, shotRange);



        // Only these three types reach Shot from Update; their boosted variants sit at
        // damageBoostedBalls indices 0, 2 and 4.
        GameObject cannonBallPrefab = null;
        if (weapon.weaponType == Weapon.WeaponType.Cannon)
        {
            FireEffectL(shotPosX);
            if (!damageBoost)
            {
                cannonBallPrefab = gameManager.cannonBallPrefab;
            }
            else
            {
                cannonBallPrefab = gameManager.damageBoostedBalls[0];
            }
        }
        else if (weapon.weaponType == Weapon.WeaponType.Swivel)
        {
            FireEffectM(shotPosX);
            if (!damageBoost)
            {
                cannonBallPrefab = gameManager.swivelBallPrefab;
            }
            else
            {
                cannonBallPrefab = gameManager.damageBoostedBalls[2];
            }
        }
        else if (weapon.weaponType == Weapon.WeaponType.Carronade)
        {
            FireEffectL(shotPosX);
            if (!damageBoost)
            {
                cannonBallPrefab = gameManager.carronadeBallPrefab;
            }
            else
            {
                cannonBallPrefab = gameManager.damageBoostedBalls[4];
            }
        }
        GameObject instance = Instantiate(cannonBallPrefab, new Vector3(this.transform.position.x + shotPosX, this.transform.position.y, this.transform.position.z), Quaternion.identity);

        instance.GetComponent<CannonBall>().Launch(weapon, impact, speed, false);
    }



    /// <summary>
    /// Fires six pellets, i from 0 to 5, after one muzzle effect; each pellet adds its own angle
    /// jitter within 0.2 radians and a range cut of up to 0.2, while speed is computed from the
    /// unjittered range so all pellets share it.
    /// </summary>
    void ShotFalconet(Vector2 touchedPos, Weapon weapon, float shotPosX) {
        float rad = AttackAngle(mainCam.ScreenToWorldPoint(touchedPos));
        float randRad = RandomRad(weapon.accuracy + weapon.firingAccyracyValue + weapon.crewBoostAccuracy);
        rad += randRad;

        float shotRange = weapon.range + weapon.crewBoostRange;
        float randrange = RandomRange(weapon.accuracy + weapon.firingAccyracyValue + weapon.crewBoostAccuracy);

        shotRange *= randrange;

        FireEffectM(shotPosX);


        GameObject falconetBallPrefab = null;
        if (!damageBoost)
        {
            falconetBallPrefab = gameManager.falconetBallPrefab;
        }
        else
        {
            falconetBallPrefab = gameManager.damageBoostedBalls[3];
        }

        for (int i = 0; i <= 5; i++)
        {
            float temprad = rad;
            float tempRandRad = Random.Range(-0.2f, 0.2f);
            temprad += tempRandRad;


            float tempRange = shotRange;
            float tempRandRange = Random.Range(-(0.2f), 0f);
            tempRange += tempRandRange;

            float speed = FinalSpeed(shotRange, weapon.speed + weapon.crewBoostSpeed);

            Vector3 impact = ImpactArea(temprad, tempRange);
            GameObject instance = Instantiate(falconetBallPrefab, new Vector3(this.transform.position.x + shotPosX, this.transform.position.y, this.transform.position.z), Quaternion.identity);
            instance.GetComponent<CannonBall>().Launch(weapon, impact, speed, false);
        }
    }


    /// <summary>
    /// Sends three mortar balls and one damaging MortarArea to a point along the touch direction at
    /// full range, pulled back to the touch point when the touch is closer than that.
    /// </summary>
    void ShotMortar(Vector2 touchedPos, Weapon weapon, float shotPosX) {

        Vector3 shipPos = this.transform.position;
        Vector3 touchPos = mainCam.ScreenToWorldPoint(touchedPos);

        float deltaX = touchPos.x - shipPos.x;
        float deltaY = touchPos.y - shipPos.y;

        float rad = Mathf.Atan2(deltaY, deltaX);

        rad = AttackAngle(mainCam.ScreenToWorldPoint(touchedPos));


        // ImpactArea stretches x by 1.5, so the full-range point is compared with the touch
        // distance after that stretch.
        Vector3 impact = ImpactArea(rad, weapon.range + weapon.crewBoostRange);

        float impactDis = Vector2.Distance(shipPos, impact);
        float touchDis = Vector2.Distance(shipPos, touchPos);
        if (impactDis > touchDis)
        {
            impact = new Vector3(touchPos.x, touchPos.y, touchPos.y * 0.01f);
        }

        //imprecise higher
        float tempAccuracy = weapon.accuracy + weapon.firingAccyracyValue + weapon.crewBoostAccuracy;



        // Accuracy is clamped to 0 to 100 and turned into a square scatter of (100 - accuracy) *
        // 0.004, capped at 0.2: accuracy 75 gives 0.1 and anything at 50 or below gives 0.2.
        if (tempAccuracy >= 100)
        {
            tempAccuracy = 100;
        }
        else if (tempAccuracy <= 0)
        {
            tempAccuracy = 0;
        }

        float tempOffset = (100 - tempAccuracy) * 0.004f;

        if (tempOffset <= 0f)//0
        {
            tempOffset = 0f;
        }
        if (tempOffset >= 0.20f)//1
        {
            tempOffset = 0.20f;
        }

        float randRadX = Random.Range(-tempOffset, tempOffset);
        float randRadY = Random.Range(-tempOffset, tempOffset);

        // z is reset to 0 here, which also drops the z set by the touch-point clamp above.
        impact = new Vector3(impact.x + randRadX, impact.y + randRadY, 0f);


        float tempSpeed = weapon.speed + weapon.crewBoostSpeed;
        if (tempSpeed >= 150f)
        {
            tempSpeed = 150f;
        }
        else if (tempSpeed <= 50f)
        {
            tempSpeed = 50f;
        }


        // With speed clamped to 50 to 150 this equals 2 + 0.02 * (100 - speed): 100 gives 2, 150
        // gives 1 and 50 gives 3.
        float speed = 2f - ((100 - tempSpeed) * (-0.02f));

        FireEffectL(shotPosX);

        GameObject mortarBallPrefab = null;
        if (!damageBoost)
        {
            mortarBallPrefab = gameManager.mortarBallPrefab;
        }
        else
        {
            mortarBallPrefab = gameManager.damageBoostedBalls[1];
        }


        // Each ball starts at the ship, lands within 0.10 in x and 0.03 in y of the impact and
        // gets 0.1 more per index, so at a speed value of 2 the three launch with 2.0, 2.1 and
        // 2.2.
        for (int i = 0; i < 3; i++)
        {

            GameObject instance = Instantiate(mortarBallPrefab, this.gameObject.transform.position, Quaternion.identity);
            float randX = Random.Range(-0.10f, 0.10f);
            float randY = Random.Range(-0.03f, 0.03f);
            Vector3 tempImpact = new Vector3(impact.x + randX, impact.y + randY, 0f);
            float tempSpeed2 = i * 0.1f;
            instance.GetComponent<MortarBall>().Launch(tempImpact, speed + tempSpeed2);
        }

        // The area alone carries the weapon and lands on the unscattered impact with the base
        // speed value.
        GameObject mortarArea = Instantiate(gameManager.mortarAreaPrefab);//one area
        mortarArea.GetComponent<MortarArea>().Launch(weapon, impact, speed);

    }





    /// <summary>
    /// Damage goes through fixed steps: minus shipDEF, times defBoostValue when boosted, minus the
    /// elite share, times a 0.95 to 1.05 roll, floored at 0, then zeroed by a successful block. For
    /// example 100 damage, 20 DEF, boost 0.5, elite reduction 0.25 and a roll of 1.02 cost 30.6 HP.
    /// </summary>
    public void Damaged(Weapon w, float damagePosX, bool elite, int damageType) {//0 cannon 1 swivel 2faconet

        double damage = w.damage;

        damage -= shipDEF;

        if (defBoost)
        {
            damage *= defBoostValue;
        }

        if (elite)
        {
            damage -= damage * gameManager.vsEliteDEF;
        }


        float randRange = Random.Range(0.95f, 1.05f);
        damage *= randRange;

        // Keeps a defense higher than the hit from healing the ship.
        if (damage <= 0)
        {
            damage = 0;
        }

        if (gameManager.StatEffectLot(blockChance))
        {
            damage = 0;
        }

        curHP -= damage;


        // Rounded down only for the number shown; curHP already lost the unrounded amount, so 30.6
        // shows as 30.
        damage = System.Math.Floor(damage);
        GameObject damageText = Instantiate(gameManager.damageTextPrefab);
        damageText.transform.SetParent(canvasObj.transform);
        damageText.GetComponent<DamageText>().Launch(gameManager.FormatNumberDouble(damage), DamageText.DamageType.Player);

        //DamageEffect
        int damageEffectId = Random.Range(0, 5);
        // The effect sits at the hit's x just above the hull; each effect array needs at least
        // five prefabs because the integer roll is 0 to 4.
        Vector3 damageEffectPos = new Vector3(damagePosX, this.transform.position.y + 0.07f, (this.transform.position.y - 0.07f) * 0.01f);
        if (damageType == 0)
        {
            Instantiate(gameManager.damageEffectPrefabs[damageEffectId], damageEffectPos, Quaternion.identity);
        }
        else if (damageType == 1)
        {
            Instantiate(gameManager.swivelDamageEffects[damageEffectId], damageEffectPos, Quaternion.identity);
        }
        else if (damageType == 2)
        {
            Instantiate(gameManager.falconetDamageEffects[damageEffectId], damageEffectPos, Quaternion.identity);
        }
        //aniamtion damaged
        spriteRenderer.material.SetFloat("_FlashAmount", 0.75f);
        // Flashes the hull to 0.75 and tweens back to 0 over 0.4 seconds; the sprite's material
        // must expose _FlashAmount.
        spriteRenderer.material.DOFloat(0f, "_FlashAmount", 0.4f);

        //Shake
        proCamera2DShake.Shake("New ShakePreset 1");

        gameManager.DamageSE();


        // The death sequence stops input and hits first, then hides the aura and blinks the hull
        // with instant fades every 0.1 seconds before a 1-second fade of hull, shadow and UI
        // starting at 0.8 seconds.
        if (curHP <= 0)//start death sequence
        {
            gameManager.GameOver();

            hpBar.fillAmount = 0f;

            moveInputX = 0f;
            moveInputY = 0f;

            boxCollider2D.enabled = false;

            AuraEnd();

            //animator death sequence
            spriteRenderer.DOFade(0f, 0f);
            spriteRenderer.DOFade(1f, 0f).SetDelay(0.1f);

            spriteRenderer.DOFade(0f, 0f).SetDelay(0.2f);
            spriteRenderer.DOFade(1f, 0f).SetDelay(0.3f);

            spriteRenderer.DOFade(0f, 0f).SetDelay(0.4f);
            spriteRenderer.DOFade(1f, 0f).SetDelay(0.5f);

            spriteRenderer.DOFade(0f, 0f).SetDelay(0.6f);
            spriteRenderer.DOFade(1f, 0f).SetDelay(0.7f);

            spriteRenderer.DOFade(0f, 1f).SetDelay(0.8f);
            shadowSpriteRenderer.DOFade(0f, 1f).SetDelay(0.8f);

            //hide ui
            canvasObj.GetComponent<CanvasGroup>().DOFade(0f, 1f).SetDelay(0.8f);
        }
    }



    /// <summary>
    /// Repeats the death blink but ends visible, restores shadow and UI alpha, re-enables hits,
    /// moves the ship to (0.27, 0) and refills HP, which lets the body of Update run again.
    /// </summary>
    public void Respawn()
    {
        spriteRenderer.DOFade(0f, 0f);
        spriteRenderer.DOFade(1f, 0f).SetDelay(0.1f);

        spriteRenderer.DOFade(0f, 0f).SetDelay(0.2f);
        spriteRenderer.DOFade(1f, 0f).SetDelay(0.3f);

        spriteRenderer.DOFade(0f, 0f).SetDelay(0.4f);
        spriteRenderer.DOFade(1f, 0f).SetDelay(0.5f);

        spriteRenderer.DOFade(0f, 0f).SetDelay(0.6f);
        spriteRenderer.DOFade(1f, 0f).SetDelay(0.7f);

        shadowSpriteRenderer.DOFade(0.165f, 0f);

        canvasObj.GetComponent<CanvasGroup>().DOFade(1f, 0f);


        boxCollider2D.enabled = true;
        this.gameObject.transform.position = new Vector3(0.27f, 0f, 0f);

        curHP = maxHP;
    }
    /// <summary>
    /// Stops hits and movement by marking the ship dead with curHP of -1, without calling GameOver
    /// or playing the death fades; the bar shows the last stored HP fraction.
    /// </summary>
    public void ColliderOff()
    {
        boxCollider2D.enabled = false;

        curHP = -1;
        hpBar.fillAmount = (float)(currentHPRate);


        moveInputX = 0f;
        moveInputY = 0f;
    }



    /// <summary>
    /// Dispatches by tag: the three enemy projectile tags call Damaged with effect type 0, 1 or 2
    /// and then Hit on the ball; mortar areas deal damage at a random x near the hull without being
    /// told of the hit; skill panels start their skill and are destroyed.
    /// </summary>
    void OnTriggerEnter2D(Collider2D c) {
        if (c.gameObject.tag == "EnemyCannon")
        {
            cannonBallScript = c.gameObject.GetComponent<CannonBall>();
            Damaged(cannonBallScript.weapon, c.gameObject.transform.position.x, cannonBallScript.elite, 0);
            cannonBallScript.Hit();
        }
        else if (c.gameObject.tag == "SkillPanel")
        {
            GetSkillPanel(c.gameObject.GetComponent<SkillPanel>().skill);
            Destroy(c.gameObject);
        }
        else if (c.gameObject.tag == "EnemySwivel")
        {
            cannonBallScript = c.gameObject.GetComponent<CannonBall>();
            Damaged(cannonBallScript.weapon, c.gameObject.transform.position.x, cannonBallScript.elite, 1);
            cannonBallScript.Hit();
        }
        else if (c.gameObject.tag == "EnemyFalconet")
        {
            cannonBallScript = c.gameObject.GetComponent<CannonBall>();
            Damaged(cannonBallScript.weapon, c.gameObject.transform.position.x, cannonBallScript.elite, 2);
            cannonBallScript.Hit();
        }
        else if (c.gameObject.tag == "EnemyMortar")
        {
            MortarArea mortarArea = c.gameObject.GetComponent<MortarArea>();
            // Mortar hits reuse damage type 0, so they show the cannon hit effects.
            Damaged(mortarArea.weapon, ShotPosRandom() + this.transform.position.x, mortarArea.elite, 0);

        }
    }

    /// <summary>
    /// Starts the skill, shows its icon from gameManager.skillIcons on the canvas and plays the
    /// pickup sound.
    /// </summary>
    void GetSkillPanel(Skill skill)
    {
        StartSkill(skill.id);

        GameObject skillImageUI = Instantiate(gameManager.skillImageUI, canvasObj.transform);
        skillImageUI.GetComponent<SkillImageUI>().Launch(gameManager.skillIcons[skill.id]);

        MasterAudio.PlaySound("Magic_Spell_EnergyBall7");
    }

    public void WeaponSwitch()
    {
        // Any value other than 0 or 1 is left unchanged and passed to the UI as is.
        if (currentWeapon == 0)
        {
            currentWeapon = 1;
        }
        else if (currentWeapon == 1)
        {
            currentWeapon = 0;
        }



        uiManager.SwitchWeapon(currentWeapon);


        MasterAudio.PlaySound("Menu_Mechanical08");
    }

    /// <summary>
    /// Restores the normal Player tag that FullSail replaces with PlayerRamAttack.
    /// </summary>
    private void RamFireEnd() { this.gameObject.tag = "Player"; }


    #region Weapon

    /// <summary>
    /// The slot-1 weapon ends at index 0: in inventory order slot 2 then slot 1, the list holds the
    /// slot-2 weapon and the slot-1 weapon is inserted in front; in order slot 1 then slot 2, both
    /// are appended. Each weapon's skill1ID 1 to 14 then copies skill1Value into one effect field;
    /// other ids set nothing.
    /// </summary>
    public void EquipWeapon()
    {
        equippedWeapon.Clear();

        foreach (Weapon weapon in gameManager.inventoryWeaponList)
        {
            if (weapon.equippedSlot == 1)
            {
                if (equippedWeapon.Count == 1)
                {
                    equippedWeapon.Insert(0, weapon);
                }
                else
                {
                    equippedWeapon.Add(weapon);
                }
            }
            else if (weapon.equippedSlot == 2)
            {
                equippedWeapon.Add(weapon);
            }
        }

        // Recomputes crew boosts, fire interval and full magazines for the newly collected weapons
        // with the current crew stats.
        SetCrewStatusToWeapon();

        for (int i = 0; i < 2; i++)
        {
            int tempID = equippedWeapon[i].skill1ID;
            if (tempID == 1)
            {
                equippedWeapon[i].blind = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 2)
            {
                equippedWeapon[i].stun = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 3)
            {
                equippedWeapon[i].slow = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 4)
            {
                equippedWeapon[i].knockback = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 5)
            {
                equippedWeapon[i].burn = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 6)
            {
                equippedWeapon[i].freeze = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 7)
            {
                equippedWeapon[i].penetrate = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 8)
            {
                equippedWeapon[i].quickReload = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 9)
            {
                equippedWeapon[i].extraShot = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 10)
            {
                equippedWeapon[i].burstFire = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 11)
            {
                equippedWeapon[i].firingDamage = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 12)
            {
                equippedWeapon[i].firingAccyracy = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 13)
            {
                equippedWeapon[i].firingFireRate = equippedWeapon[i].skill1Value;
            }
            else if (tempID == 14)
            {
                equippedWeapon[i].firingCrit = equippedWeapon[i].skill1Value;
            }
        }



        uiManager.SetEquippedWeaponImage(equippedWeapon[0].itemImage, equippedWeapon[1].itemImage);
    }

    #endregion

    #region Crew
    /// <summary>
    /// Rebuilds crew stats from scratch: collects crew with equippedSlot 1, flattens their five
    /// stat pairs, zeroes the totals and sums values by stat id, ignoring ids above 51. Two crew
    /// each giving 0.1 to stat 3 make defense 1.2 times the ship's base.
    /// </summary>
    public void EquipCrew()
    {
        equippedCrew.Clear();
        foreach (Crew crew in gameManager.inventoryCrewList)
        {
            if (crew.equippedSlot == 1)//all crew is 1
            {
                equippedCrew.Add(crew);
            }
        }
        allStatsList.Clear();
        foreach (Crew crew in equippedCrew)
        {
            allStatsList.Add(new ItemStats(crew.skill1ID, crew.skill1Value));
            allStatsList.Add(new ItemStats(crew.skill2ID, crew.skill2Value));
            allStatsList.Add(new ItemStats(crew.skill3ID, crew.skill3Value));
            allStatsList.Add(new ItemStats(crew.skill4ID, crew.skill4Value));
            allStatsList.Add(new ItemStats(crew.skill5ID, crew.skill5Value));
        }

        for (int i = 0; i < equippedCrewStatsValue.Length; i++)
        {
            equippedCrewStatsValue[i] = 0f;
        }

        foreach (ItemStats itemstat in allStatsList)
        {
            if (itemstat.statID <= 51)
            {
                equippedCrewStatsValue[itemstat.statID] += itemstat.statValue;
            }
        }


        shipDEF = gameManager.shipStatusValue[0] * (equippedCrewStatsValue[3] + 1f);
        // Must follow the summing because it reads stats 0 and 1 and the equipped crew's hp.
        SetTotalHP();

        // Reapplies weapon boosts with the new totals, which also refills both magazines.
        SetCrewStatusToWeapon();



        gameManager.SetCrewBoostedCrit(equippedCrewStatsValue[11], equippedCrewStatsValue[12]);
        // Index 18 is passed last, after 19 to 22, so argument order does not follow index order.
        gameManager.SetCrewBoostedWeaponEffects(
             equippedCrewStatsValue[13],
             equippedCrewStatsValue[14],
             equippedCrewStatsValue[15],
             equippedCrewStatsValue[16],
             equippedCrewStatsValue[17],
             equippedCrewStatsValue[19],
             equippedCrewStatsValue[20],
             equippedCrewStatsValue[21],
             equippedCrewStatsValue[22],
             equippedCrewStatsValue[18]
        );

        gameManager.SetCrewBoostedVSElite(equippedCrewStatsValue[23], equippedCrewStatsValue[24], equippedCrewStatsValue[25]);


        // A stat of 0.5 gives 1.5 times the force; any stat of 1 or more is capped at 2.
        crewStatusShipSpeed = equippedCrewStatsValue[26] + 1f;
        if (crewStatusShipSpeed >= 2f)
        {
            crewStatusShipSpeed = 2f;
        }



        // A stat of 0.35 is cut to a 0.20 block chance.
        blockChance = equippedCrewStatsValue[27];
        if (blockChance >= 0.20f)
        {
            blockChance = 0.20f;
        }

        gameManager.SetCrewBoostedItemDrop(equippedCrewStatsValue[28], equippedCrewStatsValue[29]);

        gameManager.SetCrewBoostedGoldDrop(equippedCrewStatsValue[30]);



        gameManager.SetCrewBoostedSkillPanel(equippedCrewStatsValue[31], equippedCrewStatsValue[32], equippedCrewStatsValue[33]);

        int[] tempArray = new int[18];
        // Stats 34 to 51 become the 18 skill level bonuses, truncated toward zero, so 1.9 counts
        // as 1.
        int crewTempIdx = 34;//start point
        for (int i = 0; i < 18; i++)
        {
            tempArray[i] = (int)equippedCrewStatsValue[crewTempIdx + i];
        }

        gameManager.SetCrewBoostedSkillLV(tempArray);



    }

    /// <summary>
    /// maxHP is captain HP plus each crew member's hp, times one plus stat 0; regen is maxHP / 100
    /// times one plus stat 1, capped at 3. Captain 500, crew 200 and 300, stat 0 of 0.2 and stat 1
    /// of 0.5 give maxHP 1200 and regenHP 18 per second.
    /// </summary>
    public void SetTotalHP()
    {
        maxHP = gameManager.captainHP;

        foreach (Crew crew in equippedCrew)
        {
            maxHP += crew.hp;
        }



        maxHP = maxHP * (equippedCrewStatsValue[0] + 1f);
        float tempHP = equippedCrewStatsValue[1] + 1f;
        if (tempHP >= 3f)
        {
            tempHP = 3f;
        }
        regenHP = maxHP / 100 * tempHP;

        // A dead ship stays dead; a living one is refilled to the new maximum.
        if (curHP > 0)
        {
            curHP = maxHP;
        }

        SetCaptainPanelUITexts();
    }

    void SetCaptainPanelUITexts()
    {
        uiManager.SetCaptainPanelTexts(gameManager.captainLV, gameManager.captainHP, gameManager.captainLVUPGold
            , gameManager.weaponLV, gameManager.weaponLVUPGold
            , gameManager.crewLV, gameManager.crewLVUPGold);
    }

    /// <summary>
    /// Each boost is the weapon's base value times the matching crew stat 4 to 10. When boosted
    /// reload would be 0.5 or less the boost becomes half the reload: reload 2 with stat 0.8 would
    /// give 0.4, so it becomes 1. maxLoad 5 with stat 0.3 gives 1.5, truncated to 1 extra round.
    /// </summary>
    void SetCrewStatusToWeapon()
    {
        foreach (Weapon weapon in equippedWeapon)
        {
            weapon.crewBoostDamage = weapon.damage * equippedCrewStatsValue[4];
            weapon.crewBoostAccuracy = weapon.accuracy * equippedCrewStatsValue[5];
            weapon.crewBoostRange = weapon.range * equippedCrewStatsValue[6];
            weapon.crewBoostSpeed = weapon.speed * equippedCrewStatsValue[7];
            weapon.crewBoostFireRate = weapon.fireRate * equippedCrewStatsValue[8];
            weapon.crewBoostReload = weapon.reload * equippedCrewStatsValue[9];

            if (weapon.reload - weapon.crewBoostReload <= 0.5f)
            {
                weapon.crewBoostReload = weapon.reload / 2f;
            }

            float tempLoad = weapon.maxLoad * equippedCrewStatsValue[10];
            weapon.crewBoostMaxLoad = (int)tempLoad;
        }
        // The fire interval comes from gameManager.FireRateToFireRateTime of the boosted fire
        // rate, and both magazines are refilled, so re-equipping also reloads.
        for (int i = 0; i < 2; i++)
        {
            equippedWeapon[i].fireRateTime = gameManager.FireRateToFireRateTime(equippedWeapon[i].fireRate + equippedWeapon[i].crewBoostFireRate);
            currentAmmo[i] = equippedWeapon[i].maxLoad + equippedWeapon[i].crewBoostMaxLoad;
            uiManager.DisplayWeaponAmmo(currentAmmo[i], equippedWeapon[i].maxLoad + equippedWeapon[i].crewBoostMaxLoad, i);
        }
    }

    #endregion





    /// <summary>
    /// Picks one of five muzzle effects, places it just above the hull at the shot's x offset with
    /// z following the y * 0.01 rule, then calls gameManager.LaunchL; FireEffectM does the same
    /// with swivel effects and LaunchM.
    /// </summary>
    void FireEffectL(float posX)
    {
        int randomEffect = Random.Range(0, 5);
        Vector3 effectPos = new Vector3(this.transform.position.x + posX, this.transform.position.y + 0.06f, (this.transform.position.y - 0.06f) * 0.01f);

        Instantiate(gameManager.fireEffectPrefabs[randomEffect], effectPos, Quaternion.identity);
        gameManager.LaunchL();
    }

    void FireEffectM(float posX)
    {
        int randomEffect = Random.Range(0, 5);
        Vector3 effectPos = new Vector3(this.transform.position.x + posX, this.transform.position.y + 0.06f, (this.transform.position.y - 0.06f) * 0.01f);

        Instantiate(gameManager.swivelFireEffects[randomEffect], effectPos, Quaternion.identity);
        gameManager.LaunchM();
    }



    #region Basic Func
    /// <summary>
    /// Angle in radians from the ship to the world point, from -π to π; a point straight above
    /// gives π/2.
    /// </summary>
    float AttackAngle(Vector3 touchedPoint) {
        float rad = 0f;
        float deltaX = touchedPoint.x - this.transform.position.x;
        float deltaY = touchedPoint.y - this.transform.position.y;
        rad = Mathf.Atan2(deltaY, deltaX);

        return rad;
    }

    /// <summary>
    /// x is stretched by 1.5 and z set to 0: angle 0 with range 2 lands 3 units right, angle π/2
    /// with range 2 lands 2 units up.
    /// </summary>
    Vector3 ImpactArea(float rad, float range) {
        Vector3 impact = new Vector3(
                                Mathf.Cos(rad) * range * 1.5f + this.transform.position.x
                                , Mathf.Sin(rad) * range + this.transform.position.y
                                , 0f
                                );

        return impact;

    }
    /// <summary>
    /// Spread half-width is (100 - accuracy) / 100, clamped to 0 to 0.5: accuracy 80 gives plus or
    /// minus 0.2 radians, 50 or lower gives 0.5, and 100 or more gives no spread.
    /// </summary>
    float RandomRad(float accuracy) {
        float rad = (100f - accuracy) * 0.01f;
        if (rad <= 0f)
        {
            rad = 0f;
        }
        if (rad >= 0.5f)
        {
            rad = 0.5f;
        }

        float randRad = Random.Range(-rad, rad);
        return randRad;
    }

    /// <summary>
    /// Uses the same clamped width but only shortens: accuracy 80 returns a factor from 0.8 to 1.
    /// </summary>
    float RandomRange(float accuracy) {
        float range = (100f - accuracy) * 0.01f;
        if (range <= 0f)
        {
            range = 0f;
        }
        if (range >= 0.5f)
        {
            range = 0.5f;
        }

        float randRange = Random.Range(1 - range, 1f);
        return randRange;
    }


    /// <summary>
    /// Speed is capped at 170 but not floored, and the result is range * (2 - speed / 100): speed
    /// 100 returns the range itself, 150 half of it, 170 0.3 times it and 50 1.5 times it.
    /// </summary>
    float FinalSpeed(float shotRange, float speed) {



        if (speed >= 170f)
        {
            speed = 170f;
        }

        return shotRange + (shotRange * ((100 - speed) / 100));
    }
    #endregion


    #region Skill Basic

    /// <summary>
    /// The cap is duration * (1 + boostedSkillDuration), so 10 seconds with 0.3 gives 13.
    /// Restarting an active skill resets its timer and runs its start effect again; ids outside 0
    /// to 17 throw on the array access.
    /// </summary>
    public void StartSkill(int id) {
        skillDurationTimer[id] = 0f;
        skillDurationCap[id] = gameManager.skillList[id].duration + gameManager.skillList[id].duration * gameManager.boostedSkillDuration;
        skillisActive[id] = true;
        switch (id)
        {

            case 0://Damage
                DamageBoost();
                break;
            case 1://SeaShanty
                SeaShanty();
                break;
            case 2://Calm
                Calm();
                break;
            case 3://WarCry
                WarCry();
                break;
            case 4://Fog
                Fog();
                break;
            case 5://Defense
                DEFBoost();
                break;
            case 6://flare
                Bomb();
                break;
            case 7://FullSail
                FullSail();
                break;
            case 8://Mirage
                Mirage();
                break;
            case 9://FirstAid
                FirstAid();
                break;
            case 10://FireRateBoost
                FireRateBoost();
                break;
            case 11://Upwind
                Upwind();
                break;
            case 12://GoldRush
                GoldRush();
                break;
            case 13://Whirlpool
                Whirlpool();
                break;
            case 14://CriticalBoost
                CriticalBoost();
                break;
            case 15://ST ELMOS FIRE
                StElmosFire();
                break;
            case 16://Infinite Ammo
                InfiniteAmmo();
                break;
            case 17:
                //PiarteFury
                GhostShip();
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// Starts transparent, fades in over 0.3 seconds, then pulses between full and half alpha every
    /// 0.7 seconds forever; only the DOKill in AuraEnd stops that loop. The burst ring plays once
    /// in the same colour.
    /// </summary>
    void AuraStart(int colorId)
    {
        auraSpriteRenderer.color = auraColors[colorId];
        auraSpriteRenderer.DOFade(0f, 0f);
        auraSpriteRenderer.enabled = true;
        auraAnimator.enabled = true;
        auraSpriteRenderer.DOFade(1f, 0.3f);

        auraSpriteRenderer.DOFade(0.50f, 0.7f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo).SetDelay(0.3f);

        burstAuraSpriteRenderer.color = auraColors[colorId];
        burstAuraObj.transform.localScale = Vector3.one;
        burstAuraObj.transform.DOScale(new Vector3(1.2f, 1.2f, 0f), 0.6f);
        burstAuraSpriteRenderer.DOFade(1f, 0f);
        burstAuraSpriteRenderer.DOFade(0f, 0.6f);
    }

    /// <summary>
    /// One renderer serves every aura skill, so ending any of them hides the aura even while
    /// another aura skill is still timing.
    /// </summary>
    void AuraEnd()
    {
        auraSpriteRenderer.enabled = false;
        auraAnimator.enabled = false;
        auraSpriteRenderer.DOKill();
    }

    #endregion

    #region Skill
    void DamageBoost()
    {
        damageBoost = true;
        // For example boostedSkillPower 0.5 gives a multiplier of 1.3.
        gameManager.skillDamageboostValue = 1.2f + 0.2f * gameManager.boostedSkillPower;
        AuraStart(5);
    }

    void SeaShanty()
    {
        seaShantyRate = 3.8f;
        AuraStart(6);
    }


    void Calm()
    {
        // Calm has no aura or local state; its effect is read through the GameManager flag.
        gameManager.skillCalm = true;
    }

    void WarCry()
    {
        // 3 plus 0.3 per skill level plus 3 times power: level 5 with no power gives 4.5. Only the
        // ring plays; no persistent aura is started.
        float temp = 3f + (0.3f * gameManager.skillList[3].lv) + 3f * gameManager.boostedSkillPower;
        gameManager.WarCry(temp);
        //Shake Shake
        proCamera2DShake.Shake("New ShakePreset 1");

        warCryEffect.SetActive(true);

        burstAuraSpriteRenderer.color = auraColors[7];
        burstAuraObj.transform.localScale = Vector3.one;
        burstAuraObj.transform.DOScale(new Vector3(1.2f, 1.2f, 0f), 0.6f);
        burstAuraSpriteRenderer.DOFade(1f, 0f);
        burstAuraSpriteRenderer.DOFade(0f, 0.6f);
    }

    /// <summary>
    /// The overlay fades to 0.3 over 1.5 seconds while the hull darkens to fogShadowColor at the
    /// same pace.
    /// </summary>
    void Fog()
    {
        gameManager.skillFog = true;
        fogImage.DOFade(0f, 0f);
        fogObj.SetActive(true);
        fogImage.DOFade(0.3f, 1.5f);
        spriteRenderer.DOColor(fogShadowColor, 1.5f);
    }

    void DEFBoost()
    {
        defBoost = true;
        defBoostValue = 0.50f;
        AuraStart(1);
    }

    /// <summary>
    /// Three bombs at 0, 0.1 and 0.2 seconds; Invoke finds SetBomb by name, so renaming it stops
    /// the two delayed bombs.
    /// </summary>
    void Bomb()
    {
        SetBomb();
        Invoke("SetBomb", 0.10f);
        Invoke("SetBomb", 0.20f);
    }
    void SetBomb()
    {
        // Damage is captainHP * 0.2 * (1 + 0.1 * level + power): 1000 HP at level 2 with no power
        // gives 240. Each bomb lands within 0.15 in x and 0.05 to 0.15 below the hull.
        double baseValue = gameManager.captainHP * 0.20f;
        double damage = baseValue + (baseValue * 0.1f * gameManager.skillList[6].lv) + baseValue * gameManager.boostedSkillPower;
        float posX = Random.Range(-0.15f, 0.15f);
        float posY = Random.Range(0.05f, 0.15f);
        Vector3 position = new Vector3(this.transform.position.x + posX, this.transform.position.y - posY, (this.transform.position.y - posY) * 0.01f);
        GameObject instance = Instantiate(gameManager.bombPrefab, position, Quaternion.identity);
        instance.GetComponent<Bomb>().Launch(damage, 20f);
    }

    void FullSail()
    {
        // Starts the ram animation and swaps the tag to PlayerRamAttack with the collider disabled
        // around the change.
        animator.SetBool("Ram", true);
        boxCollider2D.enabled = false;
        this.gameObject.tag = "PlayerRamAttack";
        boxCollider2D.enabled = true;

        double baseValue = gameManager.captainHP * 0.1f;
        ramDamage = baseValue + (baseValue * gameManager.boostedSkillPower);


        // Uses the direction from the last FixedUpdate, so an idle ship gets no dash.
        rb.AddForce(direction * 10f, ForceMode2D.Impulse);//ram boost str * moveSpeed N-Time

        // Also doubles movement force and starts after-images until EndFullSail.
        downWind = true;
        downWindRate = 2f;
    }

    void CreateAfterImage()
    {
        // The after-image copies the hull's current facing.
        GameObject instance = Instantiate(afterImagePrefab, this.transform.position, Quaternion.identity);
        if (spriteRenderer.flipX)
        {
            instance.GetComponent<SpriteRenderer>().flipX = true;
        }
    }



    /// <summary>
    /// Another way to restore the Player tag after a ram.
    /// </summary>
    void ChangeTag() { this.gameObject.tag = "Player"; }

    public void RamCameraShake()
    {
        proCamera2DShake.Shake("New ShakePreset 1");
    }

    void Mirage()
    {

        // The decoy lives as long as the skill's extended duration, and GameManager is told where
        // it sits through miragePos.
        float temp = skillDurationCap[8];

        GameObject instance = Instantiate(miragePrefab, this.transform.position, Quaternion.identity);

        instance.GetComponent<Mirage>().Launch(temp);
        if (spriteRenderer.flipX)
        {
            instance.GetComponent<SpriteRenderer>().flipX = true;
        }

        gameManager.miragePos = instance.transform.position;

        gameManager.skillMirage = true;
    }

    void FirstAid()
    {
        GameObject instance = Instantiate(firstAidPrefab, this.transform.position, Quaternion.identity);
        instance.transform.SetParent(this.gameObject.transform);

        // Heals maxHP * 0.3 * (1 + 0.1 * level + power) at once: 1000 maxHP at level 0 heals 300;
        // anything above maxHP is trimmed on the next frame.
        double baseValue = maxHP * 0.3;
        double hp = baseValue + (baseValue * 0.1f * gameManager.skillList[9].lv) + baseValue * gameManager.boostedSkillPower;
        curHP += hp;
    }

    void FireRateBoost()
    {
        // Doubles the speed of the fire-rate timer.
        firerateBoostRate = 2;
        AuraStart(8);
    }

    void Upwind()
    {
        // Starts all five wind objects and sets gameManager.skillUpwindValue to 0.5 until
        // EndUpwind restores 1.
        for (int i = 0; i < 5; i++)
        {
            windPrefab[i].GetComponent<Wind>().SkillStart();
        }

        gameManager.skillUpwindValue = 0.50f;
        gameManager.skillUpwind = true;
    }
    void GoldRush()
    {
        gameManager.skillGoldRush = true;
        // Sets the GameManager gold multiplier to 2 until EndGoldRush restores 1.
        gameManager.skillGoldRushValue = 2f;
        AuraStart(9);
    }

    void Whirlpool()
    {




        // Damage is captainHP * 0.1 * (1 + 0.1 * level + power), and the whirlpool lasts the
        // skill's extended duration; it is placed at z 51 rather than by the y rule.
        double baseValue = gameManager.captainHP * 0.1f;
        double damage = baseValue + (baseValue * 0.1f * gameManager.skillList[13].lv) + baseValue * gameManager.boostedSkillPower;

        float duration = skillDurationCap[13];

        GameObject instance = Instantiate(whirlpoosPrefab, new Vector3(this.transform.position.x, this.transform.position.y, 51f), Quaternion.identity);
        instance.GetComponent<Whirlpool>().Launch(damage, duration);
    }

    void CriticalBoost()
    {
        // Adds 0.5 to the current crit chance; EndCriticalBoost resets it to criticalChanceBase
        // rather than subtracting.
        gameManager.criticalChance += 0.5f;

        AuraStart(3);
    }

    void StElmosFire() {
        warCryEffect.SetActive(true);

        // The base is 5% of captain HP, scaled by level and power the same way as the other damage
        // skills.
        double baseValue = gameManager.captainHP * 0.05f;
        double damage = baseValue + (baseValue * 0.1f * gameManager.skillList[15].lv) + baseValue * gameManager.boostedSkillPower;


        gameManager.StElmosFire(damage);
    }

    void InfiniteAmmo()
    {
        infiniteAmmoRate = 3f;

        AuraStart(10);
    }

    void GhostShip(){
        // The ghost ship lasts the extended duration and appears 0.25 below the hull; power is
        // captainHP * 0.1 * (0.1 * level + power), so 1000 HP at level 3 with no power gives 30.
        float tempDuration = skillDurationCap[17];

        double baseValue = gameManager.captainHP * 0.10f;
        // The base term comes with the ghost's own weapon (FollowerShip.Activate), so only the
        // level and power terms of the other skills are added here.
        double power = (baseValue * 0.1f * gameManager.skillList[17].lv) + baseValue * gameManager.boostedSkillPower;

        GameObject instance = Instantiate(ghostShipPrefab, new Vector3(this.transform.position.x, this.transform.position.y - 0.25f, (this.transform.position.y - 0.25f) * 0.01f), Quaternion.identity);
        instance.GetComponent<GhostShip>().Launch(tempDuration, power);

    }

    #endregion

    #region Skill End
    /// <summary>
    /// Called by Update when a timer reaches its cap, and public so a skill can also be ended
    /// early; it clears the timer and flag before undoing the skill's effects.
    /// </summary>
    public void EndSkill(int id)
    {
        skillDurationTimer[id] = 0f;
        skillisActive[id] = false;

        switch (id)
        {
            case 0://Damage
                EndDamageBoost();
                break;
            case 1://SeaShanty
                EndSeaShanty();
                break;
            case 2://Calm
                EndCalm();
                break;
            case 3://WarCry
                EndWarCry();
                break;
            case 4://Fog
                EndFog();
                break;
            case 5://Defense
                EndDEFBoost();
                break;
            case 6://Flare
                EndBomb();
                break;
            case 7://FullSail
                EndFullSail();
                break;
            case 8://Mirage
                EndMirage();
                break;
            case 9://FirstAid
                EndFirstAid();
                break;
            case 10://FireRateBoost
                EndFireRateBoost();
                break;
            case 11://Upwind
                EndUpwind();
                break;
            case 12://GoldRush
                EndGoldRush();
                break;
            case 13://Whirlpool
                EndWhirlpool();
                break;
            case 14:
                EndCriticalBoost();
                break;
            case 15://ST ELMOS FIRE
                EndStElmosFire();
                break;
            case 16://Infinite ammo
                EndInfiniteAmmo();
                break;
            case 17://PIRATE FURY
                EndGhostShip();
                break;
            default:
                break;
        }
    }

    void EndDamageBoost()
    {
        damageBoost = false;
        gameManager.skillDamageboostValue = 1f;//default
        AuraEnd();
    }

    void EndSeaShanty()
    {
        seaShantyRate = 1f;
        AuraEnd();
    }

    void EndCalm() { gameManager.skillCalm = false; }

    void EndWarCry()
    {
    }

    void EndFog()
    {
        gameManager.skillFog = false;
        fogImage.DOFade(0f, 1.5f);
        // The overlay is deactivated by DisableFog only after the 1.5-second colour fade
        // completes.
        spriteRenderer.DOColor(Vector4.one, 1.5f).OnComplete(DisableFog);



    }

    void DisableFog()
    {
        fogObj.SetActive(false);
    }
    void EndDEFBoost()
    {
        defBoost = false;
        defBoostValue = 1f;
        AuraEnd();
    }

    void EndBomb()
    {

    }

    /// <summary>
    /// Restores the normal tag, stops after-images and returns movement force to normal.
    /// </summary>
    void EndFullSail()
    {
        animator.SetBool("Ram", false);
        this.gameObject.tag = "Player";

        downWind = false;
        downWindRate = 1f;
    }

    void EndMirage()
    {
        gameManager.skillMirage = false;
    }

    void EndFirstAid()
    {
    }

    void EndFireRateBoost()
    {
        firerateBoostRate = 1;
        AuraEnd();
    }


    void EndUpwind()
    {
        // Stops the same five wind objects Upwind started.
        for (int i = 0; i < 5; i++)
        {
            windPrefab[i].GetComponent<Wind>().SkillEnd();
        }

        gameManager.skillUpwindValue = 1f;
        gameManager.skillUpwind = false;
    }

    void EndGoldRush()
    {
        gameManager.skillGoldRush = false;
        gameManager.skillGoldRushValue = 1;
        AuraEnd();
    }

    void EndWhirlpool()
    {
    }


    void EndCriticalBoost()
    {
        gameManager.criticalChance = gameManager.criticalChanceBase;
        AuraEnd();
    }

    void EndStElmosFire()
    {
    }

    void EndInfiniteAmmo()
    {
        infiniteAmmoRate = 1f;
        AuraEnd();
    }

    void EndGhostShip()
    {
    }

    #endregion

    #region Chk
    /// <summary>
    /// value is a percentage: the roll is 0.01 to 100, so 25 succeeds about a quarter of the time,
    /// 0 or less never and 100 or more always.
    /// </summary>
    private bool EffectDrawing(float value)
    {
        bool effect = false;
        float randNum = Random.Range(0.01f, 100f);
        if (randNum <= value)
        {
            effect = true;
        }

        return effect;
    }
    #endregion

    #region KillHeal
    /// <summary>
    /// Heals 2% of maxHP times one plus stat 2, capped at 10: maxHP 1000 with stat 0 heals 20, and
    /// with stat 9 or more heals 200. A dead ship is not healed.
    /// </summary>
    public void HealAfterEachKill()
    {
        float temp = equippedCrewStatsValue[2] + 1f;
        if (temp >= 10f) { temp = 10f; }
        double temp_hp = maxHP / 50 * temp;
        if (curHP > 0)
        {
            curHP += temp_hp;
        }
    }
    #endregion


    /// <summary>
    /// Reuses the skill icon popup to show a picked-up item's sprite.
    /// </summary>
    public void GetItemPanel(Sprite itemImage)
    {
        GameObject skillImageUI = Instantiate(gameManager.skillImageUI, canvasObj.transform);
        skillImageUI.GetComponent<SkillImageUI>().Launch(itemImage);
    }
    float ShotPosRandom()
    {
        // Random muzzle offset within 0.15 of the hull centre; also used as the hit x for mortar
        // damage.
        return Random.Range(-0.15f, 0.15f);
    }
}
