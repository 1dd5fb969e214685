/*
 * Drives one enemy ship: it moves, shoots, takes damage, pays out gold and carries status effects.
 * SetEnemyStatus configures the spawned ship and, one second later, EnemyStart switches it to
 * Attack. From then on Update runs jittered timers for reloading, re-targeting, wander phases and
 * each status effect, and FixedUpdate applies movement force. Hits arrive through OnTriggerEnter2D
 * and OnCollisionEnter2D, go through Damaged, and may roll status effects. Sinking sets the Dead
 * state, pays the remaining gold, plays a flicker fade and destroys the object. Most tuning,
 * effect prefabs and skill flags are read from the shared GameManager.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class EnemyShip : MonoBehaviour
{
    GameManager gameManager;
    Rigidbody2D rb;
    BoxCollider2D col;

    Animator animator;
    SpriteRenderer spriteRenderer;
    SpriteRenderer shadowSpriteRenderer;
    GameObject canvasObj;
    Image hpBarFrame;
    Image hpBar;
    GameObject statusEffectsFrame;

    CircleCollider2D sightCol;

    [SerializeField]
    int enemyID;
    [SerializeField]
    int enemyLV;
    [SerializeField]
    double maxHP;
    [SerializeField]
    double curHP;
    /// <summary>
    /// Fraction of HP left, recomputed on every hit to fill the HP bar; 30 of 120 HP gives 0.25.
    /// </summary>
    private double currentHPRate;
    public double shipGold;      //念のためdouble
    /// <summary>
    /// Copy of the starting gold. The sinking popup shows it after shipGold has already been paid
    /// out and set to 0.
    /// </summary>
    private double shipGoldForText;

    //Enemyの移動・攻撃関連
    [SerializeField]
    private bool nearPlayer;
    [SerializeField]
    private Vector3 playerPos;
    [SerializeField]
    private Vector3 destination;
    [SerializeField]
    private Vector3 moveDirection;
    [SerializeField]
    private bool canShot;

    //Timer専用の変数
    private float shotTimer;
    /// <summary>
    /// Counts up each frame toward searchCap. When it fires, the ship re-targets the player.
    /// </summary>
    private float searchTimer;

    //撃ったCannonBallの情報を格納する変数
    private CannonBall cannonBallScript;
    /// <summary>
    /// Each hit overwrites these with the component of the object that just hit; they hold nothing
    /// between hits.
    /// </summary>
    private MortarArea mortarAreaScript;
    private Bomb bombScript;

    //スキル専用の変数
    public bool calm;
    public State currentState;
    public Vector3 anchorPoint;

    //武器
    [SerializeField]
    private Weapon equippedWeapon;


    //状態異常(Burn)
    public bool statusEffectBurn;
    /// <summary>
    /// Seconds since the last burn tick; it resets after every tick.
    /// </summary>
    private float burnTimer;
    private int burnCount;
    private double burnDamage;

    //状態異常(stun)
    public bool statusEffectStun;
    private float stunTimer;
    private float stunEffectPosY;

    //状態異常(freeze)
    public bool statusEffectFreeze;
    private float freezeTimer;

    //状態異常(blind)
    public bool statusEffectBlind;
    private float blindTimer;

    //状態異常(slow)
    public bool statusEffectSlow;
    private float slowTimer;
    private float slowValue;

    //状態異常(CC)
    private bool[] statusEffectResit = new bool[5];
    private float[] statusEffectResitTimer = new float[5];

    //エリート・フラグ
    public bool elite;

    //wandering
    [SerializeField]
    private bool wandering;
    private float wanderTimer;
    private float regularTimer;


    //---------------------------------------------------------------------------
    //Search
    private float sightArea = 0.75f;

    //Movement
    private float moveSpeed = 4f;

    //Shot Timer
    private float shotTimerCap = 3f;
    /// <summary>
    /// Each Cap/CapOrig pair keeps a base length in Orig and the jittered length currently in use
    /// in Cap. Cap is rerolled from Orig every time its timer fires.
    /// </summary>
    private float shotTimerCapOrig = 3f;
    //SearchPlayerTimer  
    private float searchCap = 3f;
    private float searchCapOrig = 3f;

    //stun
    private float stunCap = 3f;

    //wandering
    private float wanderCap = 3f;
    private float wanderCapOrig = 3f;
    private float regularCap = 3f;
    private float regularCapOrig = 3f;

    /// <summary>
    /// Update and FixedUpdate branch on this value. Dead stops shooting, movement and new status
    /// effects.
    /// </summary>
    public enum State
    {
        Idle,
        Move,
        Attack,
        Dead
    }

    /// <summary>
    /// Awake finds the GameManager by tag and caches components. Children are looked up by index,
    /// so the prefab must keep this order: 0 shadow, 1 status effect frame, 2 canvas, 3 sight
    /// collider.
    /// </summary>
    private void Awake()
    {
        //GameManager.csがある親オブジェクトを探す
        gameManager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        rb = GetComponent<Rigidbody2D>();
        col = GetComponent<BoxCollider2D>();

        //Enemyオブジェクトにつけられているコンポーネントを探す
        animator = GetComponent<Animator>();
        spriteRenderer = GetComponent<SpriteRenderer>();

        // Child 0 is the shadow sprite. It is flipped together with the hull so both always face
        // the same way.
        shadowSpriteRenderer = this.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>();

        //canvasを取得
        canvasObj = this.transform.GetChild(2).gameObject;

        //hpBarFrame, hpBarを取得
        hpBarFrame = canvasObj.transform.GetChild(0).GetComponent<Image>();
        // The fill image is the first child of the frame; it is set through fillAmount in Damaged.
        hpBar = canvasObj.transform.GetChild(0).GetChild(0).GetComponent<Image>();

        canShot = false;

        //StatusEffectの変数を取得
        statusEffectsFrame = this.transform.GetChild(1).gameObject;

        // The radius of this collider is the detection range. SetEnemyStatus and SetSightArea
        // change it.
        sightCol = this.transform.GetChild(3).gameObject.GetComponent<CircleCollider2D>();

        //今のところ仕様的にアンカーポイントを動かすスキルがない。Awake関数内でアンカーポイントを一回だけ設定しておくべし
        anchorPoint = new Vector3(this.transform.position.x-0.1f, this.transform.position.y-0.1f, 0);

        //HPの初期化
        curHP = maxHP;

        //定義
        currentState = State.Idle;

        //nearPlayerの初期値はfalse
        SetPlayerPosandMoveDirection();

        // The ship starts facing left. The status effect frame is mirrored on x to match, and Move
        // keeps the two in step afterwards.
        spriteRenderer.flipX = true;
        shadowSpriteRenderer.flipX = true;
        statusEffectsFrame.transform.localScale = new Vector3(-1, 1, 1);

        //スローの値をあらかじめ決めておく(かめ)
        slowValue = 1;
    }

    /// <summary>
    /// Called by Invoke one second after SetEnemyStatus. Until then the state stays Idle, so the
    /// ship neither moves nor fires.
    /// </summary>
    void EnemyStart()
    {
        // A ship sunk in its first second stays sunk.
        if (currentState == State.Dead) { return; }
        currentState = State.Attack;
        // Child 3 holds the sight collider, which is activated only once the ship is allowed to
        // attack.
        transform.GetChild(3).gameObject.SetActive(true);
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()   //Update関連
    {
        // Ties z to y, so a ship lower on screen gets a smaller z. For example, y = 2 gives z =
        // 0.02.
        this.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y * 0.01f);

        //凍結中以外はシップショットのタイマーを動かす
        if (!canShot && !statusEffectFreeze)
        {
            // Reload runs only while no shot is pending and the ship is not frozen. In this class,
            // freeze pauses only this timer.
            shotTimer += Time.deltaTime;
            if (shotTimer >= shotTimerCap)
            {
                canShot = true;
                shotTimer = 0;
                // The next reload length is the base ±10%; a base of 3 s becomes somewhere between
                // 2.7 and 3.3 s.
                shotTimerCap = SetNextSearchCap(shotTimerCapOrig);
            }
        }

        //プレイヤーを探すタイマー
        searchTimer += Time.deltaTime;
        // Re-targeting is time based. playerPos and moveDirection stay stale between searches,
        // even while the player moves.
        if (searchTimer >= searchCap)
        {
            searchTimer = 0;
            //次の検索までのタイマーのリセット
            searchCap = SetNextSearchCap(searchCapOrig);
            // This refresh is also what sends a wandering ship to a new wander point, because
            // wandering is read inside it.
            SetPlayerPosandMoveDirection();
        }

        if (currentState == State.Idle)
        {

        }
        else if (currentState == State.Attack)      //canShotがfalse=艦標的中は攻撃できない
        {
            // A ready shot is consumed here, and only in Attack. A shot made ready while Idle or
            // stunned waits until the state returns to Attack.
            if (canShot)
            {
                canShot = false;
                // Rerolls the detection radius ±20% on every shot.
                SetSightArea();
                Shot();
            }
        }
        else if (currentState == State.Dead)
        {

        }
        //自由移動Timer
        if (wandering)
        {
            // Wandering and regular phases alternate. Each phase length is its base times 0.5 to
            // 1.5, so a 3 s base gives phases of 1.5 to 4.5 s.
            wanderTimer += Time.deltaTime;
            if (wanderTimer >= wanderCap)
            {
                // The flip takes effect on movement at the next search, when
                // SetPlayerPosandMoveDirection reads the new flag.
                wandering = false;
                wanderTimer = 0;
                //次の挙動までのタイマーのリセット
                wanderCap = SetWanderCap(wanderCapOrig);
            }
        }
        else
        {
            // Counts the non-wandering phase; when it fires, the ship switches to wandering.
            regularTimer += Time.deltaTime;
            if (regularTimer >= regularCap)
            {
                wandering = true;
                regularTimer = 0;
                //次の挙動までのタイマーのリセット
                regularCap = SetWanderCap(regularCapOrig);
            }
        }

        //StatusEffect専用
        if(statusEffectBurn)
        {
            // One tick per full second, five ticks in all. Burn therefore lasts about 5 s whatever
            // time Burn was given.
            burnTimer += Time.deltaTime;
            if (burnTimer >= 1f)
            {
                burnTimer = 0;
                burnCount += 1;
                // Burn ticks go through Damaged with no weapon, so dmg is used as is. The elite
                // multiplier, crit roll and ±5% variance still apply to each tick.
                Damaged(null, burnDamage, 9999f, 0);
                // After the fifth tick all burn state is cleared. The lockout in
                // statusEffectResit[0] keeps running on its own timer.
                if(burnCount >= 5)
                {
                    statusEffectBurn = false;
                    burnTimer = 0;
                    burnDamage = 0;
                    burnCount = 0;
                }
            }
        }

        //StatusEffect Stun
        if(statusEffectStun)
        {
            // stunCap comes from StunStart; StunEnd restores the state and resets the cap to 3.
            stunTimer += Time.deltaTime;
            if (stunTimer >= stunCap)
            {
                StunEnd();
            }
        }

        //StatusEffect Freeze
        if(statusEffectFreeze)
        {
            // Freeze and blind last a fixed 5 s here. The time passed to Freeze or Blind only
            // drives their visuals.
            freezeTimer += Time.deltaTime;
            if (freezeTimer >= 5f)
            {
                statusEffectFreeze = false;
                freezeTimer = 0;
            }
        }

        //StatusEffect Blind
        if(statusEffectBlind)
        {
            blindTimer += Time.deltaTime;
            if (blindTimer >= 5f)
            {
                statusEffectBlind = false;
                blindTimer = 0;
            }
        }

        //StatusEffect Slow
        if(statusEffectSlow)
        {
            // Slow lasts a fixed 5 s; SlowEnd restores full speed.
            slowTimer += Time.deltaTime;
            if (slowTimer >= 5f)
            {
                SlowEnd();
            }
        }

        //StatusEffect CC confilict resistance
        for(int i =0; i < 5; i++)
        {
            // Counts down only the active lockouts. A lockout set to 15 s clears about 15 s later,
            // so an effect that ran for 5 s cannot return for another 10 s.
            if (statusEffectResit[i])
            {
                statusEffectResitTimer[i] -= Time.deltaTime;
                if (statusEffectResitTimer[i] < 0)
                {
                    statusEffectResit[i] = false;
                }
            }
        }

        
        

    }

    /// <summary>
    /// Movement is physics, so it runs in FixedUpdate. A Dead ship gets no force and its Moving
    /// flag is left as it was.
    /// </summary>
    private void FixedUpdate()      //FixedUpdate関連
    {
        if (currentState != State.Dead)
        {
            // The calm skill and the Idle state (also used while stunned) both stop the ship and
            // switch off the moving animation.
            if (!gameManager.skillCalm && currentState != State.Idle)
            {
                // The ship closes in while the player is out of sight. Once the player is near, it
                // moves only during a wander phase and otherwise holds position.
                if (!nearPlayer)
                {
                    Move(moveDirection);
                }
                else if(wandering)
                {
                    Move(moveDirection);
                }
            }
            else
            {
                // The else covers calm or Idle only; a near, non-wandering ship keeps its last
                // Moving flag.
                animator.SetBool("Moving", false);
            }
        }
    }

    /// <summary>
    /// Pushes along dir and turns the sprites toward the push. A dir.x of exactly 0 keeps the
    /// current facing.
    /// </summary>
    void Move(Vector3 dir)
    {
        // Force is dir × 4 × the upwind value × slowValue. For example, with an upwind value of 1
        // and slow active (0.5), a unit dir gives force 2.
        rb.AddForce(dir * moveSpeed * gameManager.skillUpwindValue * slowValue);

        if (dir.x > 0)
        {
            spriteRenderer.flipX = false;
            shadowSpriteRenderer.flipX = false;
            statusEffectsFrame.transform.localScale = Vector3.one;
        }
        else if (dir.x < 0)
        {
            spriteRenderer.flipX = true;
            shadowSpriteRenderer.flipX = true;
            statusEffectsFrame.transform.localScale = new Vector3(-1, 1, 1);
        }

        animator.SetBool("Moving", true);
    }

    //GameManagerにて生成された際に呼び出される(parameterにはランダム値を直接使わない)
    public void SetEnemyStatus(int id, int lv, double hp, double gold, Enemy enemyData, Weapon weapon, Vector3 pos, RuntimeAnimatorController controller, Sprite shadowSprite, bool eliteType, float searchTime, float searchArea, float shotTime, float shipspeed, float wander, float regular)
    {
        // Called once after spawning. It sets the stats, the HP bar and collider layout, the first
        // jittered timer lengths and the first target, then schedules EnemyStart for one second
        // later. Until then the Idle state from Awake keeps the ship passive.
        enemyID = id;
        enemyLV = lv;
        curHP = hp;
        maxHP = hp;
        shipGold = gold;
        shipGoldForText = gold;
        equippedWeapon = weapon;

        //位置の設定
        this.gameObject.transform.position = pos;
        //アニメーションのタイプを決定
        animator.runtimeAnimatorController = controller;

        //ボートの影の色付け
        shadowSpriteRenderer.sprite = shadowSprite;

        //HPBarの長さ・高さ＋イベント情報をここから設定できる
        hpBarFrame.rectTransform.localPosition = new Vector3(0f, enemyData.hpBarPos, 0);
        // The bar width comes from the enemy data and its height is fixed at 4. The stun icon
        // reuses the bar height so it sits above the bar.
        hpBarFrame.rectTransform.sizeDelta = new Vector2(enemyData.hpBarSize, 4);
        stunEffectPosY = enemyData.hpBarPos;

        // The hit box is resized per enemy type; Damaged later disables this same collider when
        // the ship sinks.
        col.offset = new Vector2(0f, enemyData.colliderOffsetY);
        col.size = enemyData.colliderSize;

        //Eliteかどうかの判定
        elite = eliteType;


        //探知時間の設定
        searchCapOrig = searchTime;
        // The first timer lengths are jittered from the given bases. Wander and regular use the
        // wider 0.5 to 1.5 jitter, the others ±10%.
        searchCap = SetNextSearchCap(searchTime);
        sightArea = searchArea;
        sightCol.radius = searchArea;
        shotTimerCapOrig = shotTime;
        shotTimerCap = SetNextSearchCap(shotTime);
        wanderCapOrig = wander;
        wanderCap = SetWanderCap(wander);
        regularCapOrig = regular;
        regularCap = SetWanderCap(regular);

        SetPlayerPosandMoveDirection();

        // Called by name, so renaming EnemyStart would stop the ship from ever leaving Idle.
        Invoke("EnemyStart", 1f);
    }

    
    /// <summary>
    /// Picks a new destination and stores the normalized direction to it. A destination equal to
    /// the current position gives a zero direction, and the ship applies no force.
    /// </summary>
    void SetPlayerPosandMoveDirection()        //プレイヤーポジションとそれに応じたエネミーの移動方向の決定をする
    {
        // The mirage skill replaces the real player position. Both aiming and movement then target
        // the mirage.
        playerPos = gameManager.playerObj.transform.position;
        if (gameManager.skillMirage)
        {
            playerPos = gameManager.miragePos;
        }

        // While wandering, the destination is a random point from -1 to 1 on each axis, taken in
        // world coordinates. Otherwise it is the target position jittered by up to ±0.7 per axis.
        if (wandering)
        {
            destination = SetWanderDestination();
        }
        else
        {
            destination = SetDestination(playerPos);
        }

        // Only the direction is kept; the distance to the destination does not affect the force in
        // Move.
        moveDirection = destination - transform.position;
        moveDirection = moveDirection.normalized;
    }

    /// <summary>
    /// Computes one hit, applies it to HP, shows the number and hit effects, pays Gold Rush gold,
    /// and handles sinking. With a weapon the damage comes from its stats and dmg is ignored; with
    /// null, dmg is used directly.
    /// </summary>
    public void Damaged(Weapon weapon, double dmg, float damagePosX, int damageType)
    {
        double totalDmg = 0;
        float crit = 0;
        float firingCrit = 0;
        float vsCritDmg = 0;
        float vsCrit = 0;

        // Weapon damage is base + firing bonus + crew bonus, then scaled by the damage boost
        // skill. For example, (10 + 2 + 3) × 1.2 = 18.
        if(weapon!=null)
        {
            // crit and firingCrit add to the global crit chance, and criticalDamage adds to the
            // global crit multiplier; all are 0 for weaponless hits.
            totalDmg = weapon.damage + weapon.firingDamageValue + weapon.crewBoostDamage;
            totalDmg *= gameManager.skillDamageboostValue;
            crit = weapon.criticalChance;
            firingCrit = weapon.firingCritValue;
            vsCritDmg = weapon.criticalDamage;
        }
        else
        {
            totalDmg = dmg;
        }


        //clear側には乱数が実装されてないから多めにあげる
        if (elite)
        {
            // Elite ships take (1 + vsEliteDamage) times damage, so 0.5 gives 1.5×, and also add
            // vsEliteCrit to the crit chance.
            totalDmg *= (gameManager.vsEliteDamage + 1f);
            vsCrit = gameManager.vsEliteCrit;

        }

        //クリティカル判定
        float critRandom = UnityEngine.Random.Range(0, 100f);
        // The damage type chosen here only changes how the floating number is drawn.
        DamageText.DamageType d = DamageText.DamageType.Enemy;
        // Chances are fractions and the roll is 0 to 100. A global 0.05 plus 0.1 from the weapon
        // gives a threshold of 15, about a 15% crit.
        if (critRandom <= (gameManager.criticalChance + crit + firingCrit + vsCrit) * 100)
        {
            d = DamageText.DamageType.Crit;
            // The crit multiplier is used as is, with no +1. A global 1.5 plus 0.5 from the weapon
            // doubles the hit.
            totalDmg *= ((gameManager.criticalDamage + vsCritDmg));
        }

        //ダメージ変動値
        float valueRandom = UnityEngine.Random.Range(0.95f, 1.05f);
        // The ±5% variance applies after crit, so 20 damage becomes 19 to 21.
        totalDmg *= valueRandom;


        //Debug用で判断用の攻撃力を入れるのに用いる
        if (enemyID == 37)
        {
            // Every hit on enemyID 37 deals exactly 1. Further down, this ID also pays gold per
            // hit like Gold Rush.
            totalDmg = 1;
        }
        


        // HP loses the unrounded damage. Only the displayed number and the Gold Rush payout use
        // the floored value.
        curHP = curHP - totalDmg;
        // Flooring happens after HP is reduced, so 0.7 damage still lowers HP while showing 0.
        totalDmg = System.Math.Floor(totalDmg);

        // Each hit spawns its own damage text under the ship's canvas.
        GameObject dmgtxObj = Instantiate(gameManager.damageTextPrefab);
        dmgtxObj.transform.SetParent(canvasObj.transform);
        dmgtxObj.GetComponent<DamageText>().Launch(gameManager.FormatNumberDouble(totalDmg), d);


        ///ここから下にあるのが被弾エフェクトの生成
        int damageEffectRandom = UnityEngine.Random.Range(0, 5);
        // The hit effect is placed at the given x, just above the ship, with z derived from y like
        // the ship's own depth.
        Vector3 DamagePos = new Vector3(damagePosX, transform.position.y + 0.07f, (transform.position.y - 0.07f) * 0.01f);    //被弾場所にランダム値なし
        // The damage type picks the effect set: 0 cannon and general, 1 swivel, 2 falconet. Other
        // values spawn no hit effect.
        if (damageType == 0)
        {
            Instantiate(gameManager.damageEffectPrefabs[damageEffectRandom], DamagePos, Quaternion.identity);
        }
        else if (damageType == 1)
        {
            Instantiate(gameManager.swivelDamageEffects[damageEffectRandom], DamagePos, Quaternion.identity);
        }
        else if (damageType == 2)
        {
            Instantiate(gameManager.falconetDamageEffects[damageEffectRandom], DamagePos, Quaternion.identity);
        }

        //被弾フレーム
        spriteRenderer.material.SetFloat("_FlashAmount", 0.75f);
        // A 0.75 flash on the material fades back to 0 over 0.4 s.
        spriteRenderer.material.DOFloat(0, "_FlashAmount", 0.4f);
        gameManager.DamageSE();     //被弾音

        // curHP can drop below 0, so the ratio can be negative; the image clamps fillAmount to 0
        // to 1.
        currentHPRate = curHP / maxHP;
        hpBar.fillAmount = (float)currentHPRate;    //HPバーの数値を更新する

        //goldrushと調査型のパート
        if (gameManager.skillGoldRush||enemyID == 37)
        {
            // Gold per hit is proportional to damage. 25 damage on a ship with 100 max HP and 40
            // gold pays floor(0.25 × 40) = 10. shipGold is not reduced by these payouts.
            double deliverGold = totalDmg / maxHP * shipGold;
            deliverGold = System.Math.Floor(deliverGold);
            gameManager.GetGold(deliverGold);

            // Three coin effects scatter just above the hit point, each picked at random from five
            // prefabs.
            for (int i = 0; i < 3; i++)
            {
                float rand = UnityEngine.Random.Range(-0.1f, 0.1f);
                float rand2 = UnityEngine.Random.Range(0.1f, 0.2f);
                Vector3 vec = new Vector3(rand, rand2, -0.0001f);

                damageEffectRandom = UnityEngine.Random.Range(0, 5);
                Instantiate(gameManager.goldRushEffect[damageEffectRandom], DamagePos + vec, Quaternion.identity);
            }
            // The Gold Rush popup ends up under the player's canvas, so it follows the player
            // ship.
            GameObject goldText = Instantiate(gameManager.goldTextPrefab);
            goldText.transform.SetParent(canvasObj.transform);
            //プレイヤーのゴールドテキスト
            goldText.transform.SetParent(gameManager.playerCanvasObj.transform);
            goldText.GetComponent<DamageText>().GetGold(gameManager.FormatNumberDouble(deliverGold));
            gameManager.SEGold();

        }

        //撃沈したら
        if (curHP <= 0)
        {
            // Whatever shipGold holds is paid in full, then zeroed so this ship pays nothing
            // further.
            gameManager.GetGold(shipGold);
            shipGold = 0;
            // The hit box is switched off so the wreck takes no further hits through it.
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            canShot = false;
            // Dead stops shooting in Update and movement in FixedUpdate, and
            // CheckCannonBallStatusEffect rejects new effects. Burn is cleared here so no tick can
            // hit the wreck.
            this.currentState = State.Dead;
            statusEffectBurn = false;
            statusEffectsFrame.SetActive(false);

            // The gold popup comes 0.4 s after the sinking, in the middle of the flicker.
            Invoke("GoldText", 0.4f);

            // The GameManager is told about the kill at the moment of sinking, before the fade
            // finishes.
            gameManager.BeatEnemy(this.gameObject, enemyLV);
            //撃沈演出
            spriteRenderer.DOFade(0f, 0);
            // Instant fades staggered every 0.1 s make the sprite flicker from 0 to 0.7 s.
            spriteRenderer.DOFade(1f, 0).SetDelay(0.1f);
            spriteRenderer.DOFade(0f, 0).SetDelay(0.2f);
            spriteRenderer.DOFade(1f, 0).SetDelay(0.3f);
            spriteRenderer.DOFade(0f, 0).SetDelay(0.4f);
            spriteRenderer.DOFade(1f, 0).SetDelay(0.5f);
            spriteRenderer.DOFade(0f, 0).SetDelay(0.6f);
            spriteRenderer.DOFade(1f, 0).SetDelay(0.7f);
            // From 0.8 s the hull, shadow and canvas fade out over 1 s. The hull tween's
            // completion destroys the object, about 1.8 s after sinking.
            spriteRenderer.DOFade(0f, 1).SetDelay(0.8f).OnComplete(EnemyDestroy);
            shadowSpriteRenderer.DOFade(0, 1).SetDelay(0.8f);
            canvasObj.GetComponent<CanvasGroup>().DOFade(0, 1).SetDelay(0.8f);
        }

    }
    /// <summary>
    /// Called when the final hull fade completes, so the ship object is removed only after its fade
    /// has played.
    /// </summary>
    void EnemyDestroy()
    {
        Destroy(this.gameObject);
    }
    /// <summary>
    /// Shows the starting gold once. shipGoldForText is then zeroed, so the popup cannot show a
    /// second time.
    /// </summary>
    void GoldText()
    {
        // A ship with no gold shows no popup and plays no gold sound.
        if(shipGoldForText > 0)
        {
            GameObject goldText = Instantiate(gameManager.goldTextPrefab);
            goldText.transform.SetParent(canvasObj.transform);    //canvasObj自体には取得アニメーションがあるから注意
            goldText.GetComponent<DamageText>().GetGold(gameManager.FormatNumberDouble(shipGoldForText));

            gameManager.SEGold();
        }
        // Zeroed even when nothing was shown.
        shipGoldForText = 0;
    }



    //-------------------------------------------------------------------------------------
    //発射関連
    private void OnTriggerEnter2D(Collider2D c)
    {
        //撃たれたバレットのタグによって処理を分ける
        if (c.gameObject.tag == "PlayerCannonBall")
        {
            // Cannon balls carry their weapon, so damage and status chances come from it.
            cannonBallScript = c.gameObject.GetComponent<CannonBall>();
            // The ball's x is passed so the hit effect appears where the ball struck.
            Damaged(cannonBallScript.weapon, 0, c.gameObject.transform.position.x, 0);
            CheckCannonBallStatusEffect(cannonBallScript.weapon);  //StatusEffectのルーレットを回す

            //貫通(珊瑚骨格)
            if (StatEffectLot((cannonBallScript.weapon.penetrate + gameManager.penetrate)))
            {

            }
            else
            {
                // Hit is skipped when the pierce roll succeeds, so the ball keeps flying. For
                // cannon balls the chance is weapon pierce plus the global pierce; swivel and
                // falconet balls use the weapon's pierce alone.
                cannonBallScript.Hit();
            }
        }
        else if (c.gameObject.tag == "PlayerMortarArea")
        {
            // The mortar area damages every ship it touches and is never consumed here.
            mortarAreaScript = c.gameObject.GetComponent<MortarArea>();
            // The weapon is non-null, so the dmg argument is ignored. The hit effect is placed at
            // the ship's own x.
            Damaged(mortarAreaScript.weapon, ShotPosRandom() + transform.position.x, transform.position.x, 0);
            CheckCannonBallStatusEffect(mortarAreaScript.weapon);
        }
        else if (c.gameObject.tag == "PlayerBomb")
        {
            // Bombs carry a flat damage value, so they go through the weaponless path and roll no
            // status effects.
            bombScript = c.gameObject.GetComponent<Bomb>();
            Damaged(null, bombScript.bombDamage, c.gameObject.transform.position.x, 0);
            // Only the first ship that touches a bomb starts its explosion; later contacts still
            // take damage.
            if (!bombScript.exploding)
            {
                bombScript.Explode();
            }
        }
        else if (c.gameObject.tag == "PlayerSwivelBall")
        {
            // Swivel balls use damage type 1 for their own hit effect set.
            cannonBallScript = c.gameObject.GetComponent<CannonBall>();
            Damaged(cannonBallScript.weapon, 0, c.gameObject.transform.position.x, 1);
            CheckCannonBallStatusEffect(cannonBallScript.weapon);  //StatusEffectのルーレットを回す
            // Swivel and falconet pierce rolls use only the weapon's pierce value, without the
            // global pierce bonus.
            if (StatEffectLot(cannonBallScript.weapon.penetrate))
            {
            }
            else
            {
                cannonBallScript.Hit();
            }
        }
        else if (c.gameObject.tag == "PlayerFalconetBall")
        {
            cannonBallScript = c.gameObject.GetComponent<CannonBall>();
            Damaged(cannonBallScript.weapon, 0, c.gameObject.transform.position.x, 2);
            CheckCannonBallStatusEffect(cannonBallScript.weapon);  //StatusEffectのルーレットを回す
            if (StatEffectLot(cannonBallScript.weapon.penetrate))
            {
            }
            else
            {
                cannonBallScript.Hit();
            }
        }
        else if (c.gameObject.tag == "PlayerSkillWhirlpool")
        {
            // Whirlpool damage is weaponless and placed at the ship's x. It rolls no status
            // effects.
            Whirlpool whirlpool = c.GetComponent<Whirlpool>();
            Damaged(null, whirlpool.damageValue, gameObject.transform.position.x, 0);
        }
    }

    /// <summary>
    /// Ram hits arrive as real collisions, not triggers, and also shake the camera through the
    /// player ship.
    /// </summary>
    void OnCollisionEnter2D(Collision2D c)
    {
        // The ram damage value is read from the ship that rammed.
        if (c.gameObject.tag == "PlayerRamAttack")
        {
            PlayerShip playerShip = c.gameObject.GetComponent<PlayerShip>();
            Damaged(null, playerShip.ramDamage, c.gameObject.transform.position.x, 0);
            playerShip.RamCameraShake();
        }
    }
    /// <summary>
    /// Rolls a chance given as a fraction. A value of 0.25 succeeds about 25% of the time. 0 always
    /// fails because the roll starts at 0.01, and 1 or more always succeeds.
    /// </summary>
    bool StatEffectLot(float statValue)
    {
        // The 0.01 lower bound is what makes a 0 chance fail every time.
        float statusEffectRandom = UnityEngine.Random.Range(0.01f, 100.0f);
        // Compares against the fraction scaled to 0 to 100.
        return statusEffectRandom <= statValue * 100;
    }

    /// <summary>
    /// Rolls each effect independently, adding the weapon chance to the global one, so one hit can
    /// apply several effects. Effects already active or locked out are turned away inside their own
    /// methods.
    /// </summary>
    void CheckCannonBallStatusEffect(Weapon weapon)   //CannonBallScriptが持つWeaponScriptを見てStatus異常にするかを取得する
    {
        // A ball that just sank the ship sets no effect on the wreck: a stun would undo its Dead
        // state, and a burn tick would run the sink branch again.
        if (currentState == State.Dead) { return; }
        // Each roll happens even if the effect is locked out; the lockout is checked only inside
        // the effect's method.
        if (StatEffectLot(weapon.blind + gameManager.blind))
        {
            Blind(5f);
        }
        if (StatEffectLot(weapon.stun + gameManager.stun))
        {
            StunStart(3f);
        }
        if (StatEffectLot(weapon.slow + gameManager.slow))
        {
            SlowStart();
        }
        if (StatEffectLot(weapon.knockback + gameManager.knockback))
        {
            KnockBack();
        }

        // Burn per tick is weapon damage / 5 × (1 + global burn bonus). 50 damage with a 0.2 bonus
        // gives 12 per tick, 60 over five ticks, before crit and variance.
        if (StatEffectLot(weapon.burn + gameManager.burn))
        {
            Burn(5f, ((weapon.damage / 5) * (gameManager.burnDamage + 1)));
        }
        if (StatEffectLot(weapon.freeze + gameManager.freeze))
        {
            Freeze(5f);
        }
    }
    //-------------------------------------------------------------------------------------
    //発見関連


    public void FindPlayer()        //playerを見つけたら
    {
        // Stops the chase in FixedUpdate; after this the ship moves only during wander phases.
        nearPlayer = true;
    }

    /// <summary>
    /// Lets FixedUpdate push the ship toward its destination again.
    /// </summary>
    public void LosePlayer()        //playerが近くにいない場合は泳ぎます
    {
        nearPlayer = false;
    }

    /// <summary>
    /// The stored position is replaced at the next search by SetPlayerPosandMoveDirection.
    /// </summary>
    public void SetPlayerPosition(Vector3 pos)
    {
        playerPos = pos;
    }

    /// <summary>
    /// Aims at the last searched player position, adds angle and range scatter, then fires with the
    /// routine for the weapon type. Cannon, swivel and carronade share one routine.
    /// </summary>
    void Shot()
    {
        // Fog or blind drops aim accuracy to 50, which gives the widest ±0.5 rad angle scatter.
        // Range scatter still uses the weapon's own accuracy.
        float acc = equippedWeapon.accuracy;
        //bool霧の中スキルによって命中率を下げる処理
        if (gameManager.skillFog || statusEffectBlind)
        {
            // With accuracy 50, RandomRad's spread is (100 − 50) × 0.01 = 0.5, exactly its cap.
            acc = 50;
        }

        // Angle in radians from this ship to playerPos; 0 points right, π/2 points up.
        float rad = AttackAngle(playerPos); //弾の角度を執行

        float randRad = RandomRad(acc);     //ランダム性のある命中性を持たせる
        rad += randRad;     //弾の視点にランダムの値を加える

        // The upwind skill scales range by the same value it applies to movement force.
        float range = equippedWeapon.range; //初期値として武器の射程距離を代入
        if (gameManager.skillUpwind)        //上り風が吹いてたら射程距離を延ばす
        {
            range *= gameManager.skillUpwindValue;
        }
        // Range scatter only ever shortens the shot. Accuracy 80 gives a factor of 0.8 to 1.
        float rand = RandomRange(equippedWeapon.accuracy);  //射程距離にランダムの値を加える(命中率に依存)
        range *= rand;

        // Each shot draws a fresh horizontal muzzle offset of ±0.15, shared by the smoke and the
        // spawned ball.
        if (equippedWeapon.weaponType == Weapon.WeaponType.Cannon)
        {
            Shot(rad, range, ShotPosRandom());
        }
        else if (equippedWeapon.weaponType == Weapon.WeaponType.Swivel)
        {
            Shot(rad, range, ShotPosRandom());
        }
        else if (equippedWeapon.weaponType == Weapon.WeaponType.Carronade)
        {
            Shot(rad, range, ShotPosRandom());
        }
        else if (equippedWeapon.weaponType == Weapon.WeaponType.Mortar)
        {     //ヒット地点をランダム性のある固定で生成する
            // The mortar works out its own angle and ignores the scattered rad.
            ShotMortar(range, ShotPosRandom());
        }
        else if (equippedWeapon.weaponType == Weapon.WeaponType.Falconet)
        {
            // The falconet fires a spread of pellets from one muzzle position.
            ShotFalconet(rad, range, ShotPosRandom());

        }
    }

    /// <summary>
    /// Returns the atan2 angle from this ship to target, in radians from −π to π.
    /// </summary>
    float AttackAngle(Vector3 target)       //返り値の角度で弾を発射する
    {
        Vector3 shooterPos = transform.position; //
        Vector3 targetPos = target;
        float dx = targetPos.x - shooterPos.x;  //6m-0=6
        float dy = targetPos.y - shooterPos.y;  //-3.5-0=-3.5

        // Atan2 takes y first and handles every quadrant, including dx = 0.
        float rad = Mathf.Atan2(dy, dx);        //矢印の角度(rad) 正の場合である

        return rad;     //角度=rad
    }

    ///命中率を元にランダムな角度を生成する
    ///弾の初期値にランダムな値が加える
    float RandomRad(float accuracy)
    {
        // Spread is (100 − accuracy) × 0.01, clamped to 0 to 0.5 rad. Accuracy 80 gives ±0.2 rad;
        // accuracy 100 or above gives none.
        float spread = (100 - accuracy) * 0.01f;   //下げる値の設定 1
        if (spread <= 0)            //下げる値が0より低い場合は0を代入する
        {
            spread = 0;
        }
        if (spread >= 0.5)            //下げる値が0.5より高い場合は0.5を代入する
        {
            spread = 0.5f;
        }
        // The angle offset is uniform in ±spread.
        float randValue = UnityEngine.Random.Range(-spread, spread);

        return randValue;
    }

    /// 命中精度をもとにランダムな長さを生成する
    float RandomRange(float accuracy)
    {
        // Uses the same spread as RandomRad, clamped to 0 to 0.5.
        float spread = (100 - accuracy) * 0.01f;   //下げる値の設定 1
        if (spread <= 0)            //下げる値が0より低い場合は0を代入する
        {
            spread = 0;
        }
        if (spread >= 0.5)            //下げる値が0.5より高い場合は0.5を代入する
        {
            spread = 0.5f;
        }
        // The factor lies from 1 − spread up to 1, so scatter only shortens range. Accuracy 60
        // gives 0.6 to 1.
        float randValue = UnityEngine.Random.Range(1 - spread, 1);

        return randValue;
    }

    /// <summary>
    /// Turns range and projectile speed into flight time: time = range × (2 − speed / 100). With
    /// range 3, speed 100 gives 3, speed 50 gives 4.5, and the 170 cap gives at least 0.9.
    /// </summary>
    float FinalSpeed(float shotRange, float speed)  //弾の速度を決める
    {
        if (speed >= 170)
        {
            speed = 170;
        }
        // The cap at 170 keeps the factor at 0.3 or more, so the time stays positive.
        float time = shotRange + (shotRange * ((100 - speed) / 100));
        return time;
    }

    /// <summary>
    /// Projects a point at the given range and angle from this ship, with x stretched 1.5× compared
    /// with y.
    /// </summary>
    Vector3 ImpactArea(float rad, float range)  //着弾場所をランダムに決める
    {
        // The 1.5× applies only to x. At angle 0 and range 2 the point is 3 units to the right;
        // straight up it is 2 units above.
        Vector3 impactSurface = new Vector3((Mathf.Cos(rad) * range * 1.5f + transform.position.x),
        (Mathf.Sin(rad) * range + transform.position.y), 0);
        return impactSurface;
    }

    /// <summary>
    /// Spawns muzzle smoke at the ship's centre and plays the large launch sound.
    /// </summary>
    void FireEffectL()  //煙を生成する
    {
        int fireEffectRandom = UnityEngine.Random.Range(0, 5);
        Vector3 firePosition = new Vector3(transform.position.x, transform.position.y + 0.06f, (transform.position.y - 0.06f) * 0.01f);
        //次に煙を生成する
        Instantiate(gameManager.fireEffectPrefabs[fireEffectRandom], firePosition, Quaternion.identity);
        gameManager.LaunchL();

    }

    void FireEffectM()  //煙を生成する
    {
        int fireEffectRandom = UnityEngine.Random.Range(0, 5);
        Vector3 firePosition = new Vector3(transform.position.x, transform.position.y + 0.06f, (transform.position.y - 0.06f) * 0.01f);
        //次に煙を生成する
        Instantiate(gameManager.swivelFireEffects[fireEffectRandom], firePosition, Quaternion.identity);
    }

    /// <summary>
    /// Like FireEffectL() but shifted by the muzzle offset, so the smoke lines up with the spawned
    /// ball.
    /// </summary>
    void FireEffectL(float posX)  //煙を生成する
    {
        int fireEffectRandom = UnityEngine.Random.Range(0, 5);
        Vector3 firePosition = new Vector3(transform.position.x + posX, transform.position.y + 0.06f, (transform.position.y - 0.06f) * 0.01f);
        //次に煙を生成する
        Instantiate(gameManager.fireEffectPrefabs[fireEffectRandom], firePosition, Quaternion.identity);
        gameManager.LaunchL();
    }

    /// <summary>
    /// Smaller smoke from the swivel set, followed by the medium launch sound.
    /// </summary>
    void FireEffectM(float posX)  //煙を生成する
    {
        int fireEffectRandom = UnityEngine.Random.Range(0, 5);
        Vector3 firePosition = new Vector3(transform.position.x + posX, transform.position.y + 0.06f, (transform.position.y - 0.06f) * 0.01f);
        //次に煙を生成する
        Instantiate(gameManager.swivelFireEffects[fireEffectRandom], firePosition, Quaternion.identity);
        gameManager.LaunchM();
    }

    /// <summary>
    /// Starts a burn with the given per tick damage unless one is active or the burn lockout is
    /// set. time only drives the three flame visuals.
    /// </summary>
    public void Burn(float time, double damage)   //火傷
    {
        // A second burn while one runs is ignored, not stacked or refreshed.
        if (statusEffectBurn || statusEffectResit[0])
        {
            //nothing todo
        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                float randX = UnityEngine.Random.Range(-0.12f, 0.12f);
                float randY = UnityEngine.Random.Range(0.01f, 0.1f);
                int randomInt = UnityEngine.Random.Range(0, 5);
                GameObject burn = Instantiate(gameManager.burnEffects[randomInt], new Vector3(transform.localPosition.x + randX, transform.localPosition.y + randY, transform.localPosition.z - 0.0001f), Quaternion.identity);
                burn.transform.SetParent(statusEffectsFrame.transform); burn.GetComponent<Burn>().Launch(time);
            }

            // A new burn restarts its tick count, so it always delivers five ticks.
            burnDamage = damage;
            burnTimer = 0;
            burnCount = 0;
            statusEffectBurn = true;
            // Burn lockout is 15 s from application, which outlasts the roughly 5 s burn itself.
            statusEffectResit[0] = true;
            statusEffectResitTimer[0] = 15f;
        }
    }


    /// <summary>
    /// Stuns the ship for time seconds by switching it to Idle. Idle stops both movement and
    /// attacks until StunEnd.
    /// </summary>
    public void StunStart(float time)   //気絶
    {
        // Turned away while stunned or during the stun lockout.
        if (statusEffectStun || statusEffectResit[1])
        {

        }
        else
        {
            // Idle here means a stun overrides Attack. The Dead check in
            // CheckCannonBallStatusEffect keeps a stun from overriding Dead.
            this.currentState = State.Idle;
            stunTimer = 0;
            stunCap = time;
            statusEffectStun = true;
            // The shot is marked ready, so the ship fires as soon as StunEnd returns it to Attack,
            // unless StunEnd clears it first.
            canShot = true;
            GameObject stun = Instantiate(gameManager.stunEffect);
            stun.GetComponent<Stun>().Launch(time);
            stun.transform.SetParent(canvasObj.transform);
            stun.transform.localPosition = new Vector3(0f, stunEffectPosY + 0.7f, 0f);

            //重複防止
            statusEffectResit[1] = true;
            // Stun lockout is 13 s, shorter than the 15 s used by the other effects. A 3 s stun
            // can return 10 s after it ends.
            statusEffectResitTimer[1] = 13f;
        }
    }

    /// <summary>
    /// Ends the stun. A living ship goes back to Attack with its shot cleared, so it must reload
    /// before firing.
    /// </summary>
    public void StunEnd()   //Stun復帰
    {
        // A ship whose HP dropped to 0 or below stays in its current state.
        if (curHP > 0)
        {
            canShot = false;
            this.currentState = State.Attack;
        }
        statusEffectStun = false;
        // Resets the default stun length; StunStart overwrites it with the requested time anyway.
        stunCap = 3;
    }

    

    /// <summary>
    /// Freezes reload for a fixed 5 s in Update. time only sets how long the ice visuals last.
    /// </summary>
    public void Freeze(float time)     //凍結
    {
        if (statusEffectFreeze || statusEffectResit[2])
        {

        }
        else
        {
            // The three visuals are parented to the status effect frame, so they mirror with the
            // ship's facing.
            for (int i = 0; i < 3; i++)
            {
                float randX = UnityEngine.Random.Range(-0.12f, 0.12f);
                float randY = UnityEngine.Random.Range(0.01f, 0.1f);
                int randomInt = UnityEngine.Random.Range(0, 5);
                GameObject freeze = Instantiate(gameManager.freezeEffects[randomInt], new Vector3(transform.localPosition.x + randX, transform.localPosition.y + randY, transform.localPosition.z - 0.0001f), Quaternion.identity);
                freeze.transform.SetParent(statusEffectsFrame.transform); freeze.GetComponent<Burn>().Launch(time);
            }

            // Freeze lasts 5 s and its lockout 15 s.
            freezeTimer = 0;
            statusEffectFreeze = true;
            statusEffectResit[2] = true;

            // The lockout timer starts when the freeze starts, so the freeze can return 10 s after
            // it ends.
            statusEffectResitTimer[2] = 15f;

        }
    }

    /// <summary>
    /// Blinds for a fixed 5 s in Update; while blind, Shot aims at accuracy 50. time only drives
    /// the visuals.
    /// </summary>
    public void Blind(float time)      //盲目
    {
        if (statusEffectBlind || statusEffectResit[3])
        {

        }
        else
        {
            for (int i = 0; i < 3; i++)
            {
                float randX = UnityEngine.Random.Range(-0.12f, 0.12f);
                float randY = UnityEngine.Random.Range(0.01f, 0.1f);
                int randomInt = UnityEngine.Random.Range(0, 5);
                GameObject blind = Instantiate(gameManager.blindEffects[randomInt], new Vector3(transform.localPosition.x + randX, transform.localPosition.y + randY, transform.localPosition.z - 0.0001f), Quaternion.identity);
                blind.transform.SetParent(statusEffectsFrame.transform); blind.GetComponent<Burn>().Launch(time);
            }

            blindTimer = 0;
            statusEffectBlind = true; statusEffectResit[3] = true;
            statusEffectResitTimer[3] = 15f;

        }
    }


    /// <summary>
    /// Halves movement force through slowValue for 5 s, with a 15 s lockout.
    /// </summary>
    private void SlowStart()       //スロー
    {
        if (statusEffectSlow || statusEffectResit[4])
        {

        }
        else
        {
            // Move multiplies force by this value, so 0.5 halves the push.
            slowValue = 0.5f;
            statusEffectSlow = true;
            slowTimer = 0;

            statusEffectResit[4] = true;
            statusEffectResitTimer[4] = 15f;

        }
    }

    /// <summary>
    /// Restores full force and clears the slow timer; the lockout keeps running.
    /// </summary>
    private void SlowEnd()
    {
        slowValue = 1;
        statusEffectSlow = false;
        slowTimer = 0;
    }


    /// <summary>
    /// Pushes the ship away from its last known player position with a fixed impulse.
    /// </summary>
    public void KnockBack()
    {
        // Because of ImpactArea's x stretch, a player directly to the right gives an impulse of
        // (−12, 0), and one directly above gives (0, −8).
        float rad = AttackAngle(playerPos);
        Vector3 impactSurface = ImpactArea(rad, 8f);
        // The impulse is the negated offset to the impact point 8 units toward the player, pushing
        // the ship away from the player.
        rb.AddForce(new Vector2(impactSurface.x - transform.position.x, impactSurface.y - transform.position.y) * -1, ForceMode2D.Impulse);
    }

    /// <summary>
    /// Jitters a base length by ±10%; 3 becomes 2.7 to 3.3.
    /// </summary>
    float SetNextSearchCap(float time)
    {
        return time * UnityEngine.Random.Range(0.9f, 1.1f);
    }

    /// <summary>
    /// Aims near the target, not at it, with up to ±0.7 per axis, so the ship does not move onto
    /// the exact player point.
    /// </summary>
    Vector3 SetDestination(Vector3 ppos)
    {
        float random1 = UnityEngine.Random.Range(-0.7f, 0.7f);
        float random2 = UnityEngine.Random.Range(-0.7f, 0.7f);
        Vector3 dest = new Vector3(ppos.x + random1, ppos.y + random2, 0);
        return dest;
    }

    /// <summary>
    /// A random point from −1 to 1 on each axis, in world coordinates.
    /// </summary>
    Vector3 SetWanderDestination()
    {
        float random1 = UnityEngine.Random.Range(-1f, 1f);
        float random2 = UnityEngine.Random.Range(-1f, 1f);
        Vector3 dest = new Vector3(random1, random2, 0);
        return dest;
    }

    /// <summary>
    /// The detection radius becomes the configured sight area ±20%; 0.75 becomes 0.6 to 0.9.
    /// </summary>
    void SetSightArea()
    {
        float rand = UnityEngine.Random.Range(0.8f, 1.2f);
        sightCol.radius = sightArea * rand;
    }

    /// <summary>
    /// Wider jitter, base × 0.5 to 1.5, so wander and regular phases vary more than the other
    /// timers.
    /// </summary>
    float SetWanderCap(float time)
    {
        return time * UnityEngine.Random.Range(0.5f, 1.5f);
    }


    //---------------------------------------------------------------------------------
    //攻撃関連
    void Shot(float rad, float range, float shotPosX)
    {
        // Flight time uses the scattered range, so shorter shots also land sooner.
        float flightTime = FinalSpeed(range, equippedWeapon.speed); //移動の速さ用の
        Vector3 impactSurface = ImpactArea(rad, range);     //着弾点を摘出
        GameObject obj = null;
        // Prefab slots: 0 cannon, 4 swivel, 1 carronade. Only these three types are routed here by
        // Shot().
        if (equippedWeapon.weaponType == Weapon.WeaponType.Cannon)
        {
            obj = gameManager.enemyBallPrefab[0];

            FireEffectL(shotPosX);
        }
        else if (equippedWeapon.weaponType == Weapon.WeaponType.Swivel)
        {
            obj = gameManager.enemyBallPrefab[4];

            FireEffectM(shotPosX);
        }
        else if (equippedWeapon.weaponType == Weapon.WeaponType.Carronade)
        {
            obj = gameManager.enemyBallPrefab[1];

            FireEffectL(shotPosX);
        }

        // The ball spawns at the muzzle offset on x and at the ship's own y and z.
        GameObject ball = Instantiate(obj, new Vector3(this.transform.position.x + shotPosX, this.transform.position.y, this.transform.position.z), Quaternion.identity);
        // The ball receives the weapon, the landing point, the flight time and the elite flag.
        ball.GetComponent<CannonBall>().Launch(equippedWeapon, impactSurface, flightTime, elite);
    }

    /// <summary>
    /// Fires six pellets, for i from 0 to 5. Each gets its own ±0.2 rad angle and a range shortened
    /// by up to 0.2.
    /// </summary>
    void ShotFalconet(float rad, float range, float shotPosX)
    {
        FireEffectM(shotPosX);
        GameObject bullet = gameManager.enemyBallPrefab[2];

        // All pellets share one smoke effect and one launch sound from the call above.
        for (int i = 0; i <= 5; i++)
        {
            float finalRanRad = rad;
            float randRad = UnityEngine.Random.Range(-0.2f, 0.2f);
            finalRanRad += randRad;

            float finalRange = range;
            float randfalconetRange = UnityEngine.Random.Range(-0.2f, 0f);
            finalRange += randfalconetRange;

            // Flight time uses the unscattered range, so every pellet has the same flight time
            // whatever its own range.
            float flightTime = FinalSpeed(range, equippedWeapon.speed);
            Vector3 falconetImpactSurface = ImpactArea(finalRanRad, finalRange);     //着弾点を摘出


            GameObject ball = Instantiate(bullet, new Vector3(this.transform.position.x + shotPosX, this.transform.position.y, this.transform.position.z), Quaternion.identity);
            ball.GetComponent<CannonBall>().Launch(equippedWeapon, falconetImpactSurface, flightTime, elite);
        }
    }

    /// <summary>
    /// Lobs three shells at a point toward the player, no farther than the player, then spawns one
    /// damage area timed to the first shell.
    /// </summary>
    void ShotMortar(float range, float shotPosX)
    {
        Vector3 shooterPos = transform.position; //
        Vector3 targetPos = playerPos;
        float dx = targetPos.x - shooterPos.x;  //6m-0=6
        float dy = targetPos.y - shooterPos.y;  //-3.5-0=-3.5
        float rad = Mathf.Atan2(dy, dx);        //矢印の角度(rad) 正の場合である

        //射程距離を決める(プレイヤーまで飛ばないように設定する)
        Vector3 mortarRangePos = new Vector3((Mathf.Cos(rad) * range + shooterPos.x),
            (Mathf.Sin(rad) * range + shooterPos.y), 0);

        // If the range would carry past the player, the landing point is clamped to the player's
        // position.
        float playerDistance = Vector2.Distance(shooterPos, targetPos);
        float rangeDistance = Vector2.Distance(shooterPos, mortarRangePos);
        // Distances are 2D, so the ship's depth z does not affect this comparison.
        if (playerDistance < rangeDistance)
        {
            mortarRangePos = new Vector3(targetPos.x, targetPos.y, targetPos.y * 0.01f);
        }

        //ランダム性
        float acc = equippedWeapon.accuracy;
        // Accuracy is clamped to 0 to 100 before the spread is worked out.
        if (acc >= 100)
        {
            acc = 100;
        }
        else if (acc <= 0)
        {
            acc = 0;
        }
        // Spread is (100 − accuracy) × 0.004, capped at 0.2. Accuracy 80 gives ±0.08 per axis.
        float spread = (100 - acc) * 0.004f;   //下げる値の設定 1
        if (spread <= 0)            //下げる値が0より低い場合は0を代入する
        {
            spread = 0;
        }
        if (spread >= 0.2)            //下げる値が0.2より高い場合は0.2を代入する
        {
            spread = 0.2f;
        }

        // x and y scatter are drawn separately, so the spread area is a square.
        float randX = UnityEngine.Random.Range(-spread, spread);
        float randY = UnityEngine.Random.Range(-spread, spread);
        mortarRangePos = new Vector3(mortarRangePos.x + randX, mortarRangePos.y + randY, 0);

        //さし接近距離のランダム性を決める
        float speed = equippedWeapon.speed;
        // Speed is clamped to 50 to 150.
        if (speed >= 150)
        {
            speed = 150;
        }
        else if (speed <= 50)
        {
            speed = 50;
        }
        // This works out to 2 + (100 − speed) × 0.02. Speed 100 gives 2 s, 50 gives 3 s, 150 gives
        // 1 s.
        float flightTime = 2f - ((100 - speed) * (-0.02f));

        FireEffectL(shotPosX);

        GameObject bullet = gameManager.mortarBallPrefab;
        // Each shell lands near the target with a small extra offset, ±0.1 in x and ±0.03 in y.
        for (int i = 0; i < 3;i++)
        {
            GameObject ball = Instantiate(bullet, this.gameObject.transform.position, Quaternion.identity);

            float randPosX = UnityEngine.Random.Range(-0.1f,0.1f);
            float randPosY = UnityEngine.Random.Range(-0.03f, 0.03f);
            Vector3 vec = new Vector3(mortarRangePos.x + randPosX,mortarRangePos.y+randPosY,0);
            // The three shells land 0.1 s apart, but the damage area is timed to the first flight time
            // only.
            float waitTime = i * 0.1f; 
            ball.GetComponent<MortarBall>().Launch(vec, flightTime + waitTime);
        }

        // Slot 3 holds the damage area. It uses the scattered landing point without the per shell
        // offsets.
        var mortarArea = Instantiate(gameManager.enemyBallPrefab[3]);
        mortarArea.GetComponent<MortarArea>().Launch(equippedWeapon, mortarRangePos, flightTime, elite);
    }

    /// <summary>
    /// A horizontal muzzle offset of ±0.15, drawn fresh on each call.
    /// </summary>
    private float ShotPosRandom()        //swivelCannonの射出位置にランダムな値を入れる事で本物感を出す
    {
        return UnityEngine.Random.Range(-0.15f, 0.15f);
    }

}
