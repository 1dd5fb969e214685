/*
 * Drives an allied ship that chases and shoots the first enemy in the game manager's enemy list,
 * or trails the player when that list is empty. Awake wires components and schedules Activate one
 * second later, which builds the weapon from HP values. Update then runs the shot, retarget and
 * heal timers, while FixedUpdate pushes the body along moveDirection. Hits arrive through
 * OnTriggerEnter2D into Damaged; at zero HP the ship goes Dead until a heal timer restores it.
 * Ghost ships lose no HP, fire cannon balls instead of swivel balls, and are removed through
 * GhostShipEnd.
 */
using System. Collections;
using System. Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class FollowerShip : MonoBehaviour {

	private GameManager gameManager;
	private Rigidbody2D rb;
	private Animator animator;
	private SpriteRenderer spriteRenderer;
	private SpriteRenderer shadowSpriteRenderer;
	private GameObject canvasObj;
	private UnityEngine.UI.Image hpBar;

	/// <summary>
	/// curHP is not clamped, so a lethal hit can leave it negative; Damaged then forces the bar to
	/// 0.
	/// </summary>
	[SerializeField] private double curHP;
    [SerializeField] private double maxHP;
    private double currentHPRate;

	private float moveSpeed = 4f;
	[SerializeField] private Vector3 playerPos;
	[SerializeField] private Vector3 moveDirection;

	[SerializeField] private bool canShot;
	private float shotTimer;
	private float shotTimerCap = 3f;

	private float searchTimer;
	private float searchCap = 1f;

	private CannonBall cannonBallScript;

	private MortarArea mortarAreaScript;
	private Bomb bombScript;

	/// <summary>
	/// Dead blocks incoming hits and stays in force until the heal timer finishes, because
	/// retargeting never changes the state while healing is set.
	/// </summary>
	public enum State {
		Idle,
		Move,
		Attack,
		Dead,
		Following
	};
	public bool calm;
	public State currentState;

	[SerializeField] public Weapon equippedWeapon;
	private bool nearPlayer;
	public bool ghostShip;

	private bool healing;
	public float healTimer;
	private float healCap = 20f;
	
	void Awake () {
		gameManager = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
		rb = GetComponent<Rigidbody2D>();
		animator = GetComponent<Animator>();
		spriteRenderer = GetComponent<SpriteRenderer>();
        // Relies on the prefab layout: child 0 holds the shadow sprite, and child 2 holds the
        // canvas whose first grandchild is the HP bar image.
        shadowSpriteRenderer = transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>();
		canvasObj = transform.GetChild(2).gameObject;
		hpBar = canvasObj.transform.GetChild(0).GetChild(0).GetComponent<UnityEngine.UI.Image>();

		canShot = false;

		SetPlayerPosandMoveDirection();

		currentState = State.Idle;

		nearPlayer = true;

		// Index 1 of shipStatusValue supplies max HP, and Activate derives the weapon damage from
		// it.
		maxHP = gameManager.shipStatusValue[1];
		curHP = maxHP;

		shotTimerCap = 3f;
		// Starting at -3 against a cap of 3 means six seconds pass before the first shot, unless
		// Activate finds enemies and sets the timer to 2, which leaves about one second.
		shotTimer = -3f;

		Invoke("Activate", 1f);
	}
	
	// Use this for initialization
	void Start () {
	}
	
	void Activate () {
		// A ghost ship's weapon already holds the power that GhostShip.Launch added; it is kept.
		double _launchedPower = equippedWeapon.damage;
		equippedWeapon = gameManager.CreateNewWeapon(1,false);
		// For example, maxHP 500 gives damage 50, while a ghost ship with captainHP 300 and 20
		// launched power gets 30 + 20 = 50.
		equippedWeapon.damage = maxHP * 0.10f;
		if(ghostShip){
			equippedWeapon.damage = gameManager.captainHP * 0.10f + _launchedPower;
		}
		equippedWeapon.accuracy = 80f;
		equippedWeapon.range = 0.8f;
		equippedWeapon.speed = 80f;

		if(gameManager.enemyObjList.Count >= 1){
			currentState = State.Attack;
			shotTimer = 2f;
		}
	}

	void Update () {
		// Keeps z equal to y*0.01 (y 2 gives z 0.02), the same scheme the damage and fire effects
		// use for their positions.
		transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.y*0.01f);

		// The timer counts only while no shot is ready. A ready shot waits until the state is
		// Attack, so shots come at most every shotTimerCap seconds.
		if(!canShot){
			shotTimer += Time.deltaTime;
			if(shotTimer >= shotTimerCap){
				canShot = true;
				shotTimer = 0;
			}
		}

		// Retargets once per searchCap seconds, so moveDirection stays fixed between searches.
		searchTimer += Time.deltaTime;
		if(searchTimer >= searchCap){
			searchTimer = 0f;
			SetPlayerPosandMoveDirection();
		}

		if(currentState == State.Idle){
		} else if(currentState == State.Attack){
			if(canShot){
				canShot = false;
				Shot();
			}
		} else if(currentState == State.Dead){
		}

		if(healing){
			healTimer += Time.deltaTime;
			// The bar refills in step with the timer; for example, 5 of 20 seconds shows 0.25.
			hpBar.fillAmount = healTimer/healCap;

			if(healTimer >= healCap){
				healing = false;
				healTimer = 0f;
				curHP = maxHP;
				// Attacks again if enemies are left, else follows the player.
				SetPlayerPosandMoveDirection();
				spriteRenderer.DOFade(1f,0.5f);
			}
		}
	}

	void FixedUpdate () {
		if(currentState == State.Attack){
			// Attack keeps pushing toward the enemy with no stopping distance, while Following
			// stops applying force once the view area reports that the player is near.
			Move(moveDirection);
		} else if(currentState == State.Following){
			if(!nearPlayer){
				Move(moveDirection);
			} else {
				animator.SetBool("Moving",false);
			}
		} else if(currentState == State.Dead){
			animator.SetBool("Moving",false);
		}
	}

	private void Move(Vector3 dir){
		// The force is applied on every physics step, so velocity builds up according to the
		// body's mass and drag.
		rb.AddForce(dir * moveSpeed);
		// A dir.x of exactly 0 keeps the current facing.
		if(dir.x > 0){
			spriteRenderer.flipX = false;
			shadowSpriteRenderer.flipX = false;
		} else if(dir.x < 0){
			spriteRenderer.flipX = true;
			shadowSpriteRenderer.flipX = true;
		}
		animator.SetBool("Moving",true);
	}

	private void SetPlayerPosandMoveDirection(){
		// Only the first enemy in the list is chased.
		if(gameManager.enemyObjList.Count >= 1){
			playerPos = gameManager.enemyObjList[0].transform.position;
			moveDirection = playerPos - transform.position;
			moveDirection = moveDirection.normalized;
			if(!healing){currentState = State.Attack;}
		} else {
			playerPos = gameManager.playerObj.transform.position;
			if(!healing){currentState = State.Following;}
			// The target is the point 1 unit from the player on the line toward this ship. For
			// example, with the ship at (3,0) and the player at (0,0), the target is (1,0) and the
			// direction is (-1,0).
			float _dx = transform.position.x - playerPos.x;
			float _dy = transform.position.y - playerPos.y;
			float _rad = Mathf.Atan2(_dy,_dx);
			Vector3 _targetPointPos = new Vector3(Mathf.Cos(_rad) * 1f + playerPos.x,Mathf.Sin(_rad) * 1f + playerPos.y,0f);
			moveDirection = _targetPointPos - transform.position;
			moveDirection = moveDirection.normalized;
		}
	}

	public void Damaged (Weapon w, float damagePosX, bool elite, int damageType) {
		if(!ghostShip){
			double _damage = w.damage;
			curHP -= _damage;
			// Only the displayed number is floored; HP already lost the exact amount, so 12.7
			// damage shows "12".
			_damage = System.Math.Floor(_damage);
			GameObject _damageText = Instantiate(gameManager.damageTextPrefab);
			_damageText.transform.SetParent(canvasObj.transform);
			_damageText.GetComponent<DamageText>().Launch(gameManager.FormatNumberDouble(_damage),DamageText.DamageType.Player);

			currentHPRate = curHP / maxHP;
			hpBar.fillAmount = (float)currentHPRate;
		}
		
		// Picks one of five effect variants (the integer range excludes 5). damageType 0 is cannon
		// or mortar, 1 is swivel and 2 is falconet; any other value spawns no effect.
		int _r = Random.Range(0,5);
		Vector3 _pos = new Vector3(damagePosX,transform.position.y+0.07f,(transform.position.y-0.07f)*0.01f);
		if(damageType == 0){
			Instantiate(gameManager.damageEffectPrefabs[_r],_pos,Quaternion.identity);
		} else if(damageType == 1){
			Instantiate(gameManager.swivelDamageEffects[_r],_pos,Quaternion.identity);
		} else if(damageType == 2){
			Instantiate(gameManager.falconetDamageEffects[_r],_pos,Quaternion.identity);
		}

		// The flash starts at 0.75 and eases back to 0 over 0.4 s on the sprite's material.
		spriteRenderer.material.SetFloat("_FlashAmount",0.75f);
		spriteRenderer.material.DOFloat(0f,"_FlashAmount",0.4f);

		gameManager.DamageSE();
		// Setting healing here starts the heal countdown in Update. The alpha blinks every 0.1 s
		// and then fades, leaving the ship visibly down until it is restored.
		if(curHP <= 0){
			hpBar.fillAmount = 0f;
			currentState = State.Dead;
			healing = true;
			spriteRenderer.DOFade(0f,0f);
			spriteRenderer.DOFade(1f,0f).SetDelay(0.1f);
			spriteRenderer.DOFade(0f,0f).SetDelay(0.2f);
			spriteRenderer.DOFade(1f,0f).SetDelay(0.3f);
			spriteRenderer.DOFade(0f,0f).SetDelay(0.4f);
			spriteRenderer.DOFade(1f,0f).SetDelay(0.5f);
			spriteRenderer.DOFade(0f,0f).SetDelay(0.6f);
			spriteRenderer.DOFade(1f,0f).SetDelay(0.7f);
			spriteRenderer.DOFade(0f,1f).SetDelay(0.8f);
			spriteRenderer.DOFade(0.4f,1f).SetDelay(0.8f);
		}
	}

	void OnTriggerEnter2D (Collider2D c) {
		// Mortar hits use a random x within 0.15 of the ship's x rather than the area's position,
		// and the area is not told it hit.
		if(currentState!=State.Dead){
			if(c.gameObject.tag == "EnemyCannon"){
				cannonBallScript = c.gameObject.GetComponent<CannonBall>();
				Damaged(cannonBallScript.weapon,c.gameObject.transform.position.x,false,0);
				cannonBallScript.Hit();
			} else if(c.gameObject.tag == "EnemySwivel"){
				cannonBallScript = c.gameObject.GetComponent<CannonBall>();
				Damaged(cannonBallScript.weapon,c.gameObject.transform.position.x,cannonBallScript.elite,1);
				cannonBallScript.Hit();
			} else if(c.gameObject.tag == "EnemyFalconet"){
				cannonBallScript = c.gameObject.GetComponent<CannonBall>();
				Damaged(cannonBallScript.weapon,c.gameObject.transform.position.x,cannonBallScript.elite,2);
				cannonBallScript.Hit();
			} else if(c.gameObject.tag == "EnemyMortar"){
				MortarArea _mortarArea = c.gameObject.GetComponent<MortarArea>();
				Damaged(_mortarArea.weapon,ShotPosRandom()+transform.position.x,_mortarArea.elite,0);
			}
		}
	}

	/// <summary>
	/// Called by the child view-area trigger when a Player-tagged collider enters; LosePlayer is
	/// called when it leaves.
	/// </summary>
	public void FindPlayer () {
		nearPlayer = true;
	}

	public void LosePlayer () {
		nearPlayer = false;
	}

	private void Shot () {
		// No shot is fired while the player's ship has no HP left.
		if(gameManager.playerShip.curHP <= 0){return;}

		float _hitChance = equippedWeapon.accuracy;
		float _rad = AttackAngle(gameManager.enemyObjList[0].transform.position);
		// With accuracy 80, the angle varies by up to ±0.2 rad and range 0.8 is scaled by a factor
		// from 0.8 to 1, giving 0.64 to 0.8.
		float _radRandom = RandomRad(_hitChance);
		_rad += _radRandom;
		float _actualRange = equippedWeapon.range;
		float _randomRange = RandomRange(equippedWeapon.accuracy);
		_actualRange = _actualRange * _randomRange;
		float _actualSpeed = FinalSpeed(_actualRange,equippedWeapon.speed);
		Vector3 _impactArea = ImpactArea(_rad,_actualRange);
		float _shotPosRandom = ShotPosRandom();
		if(ghostShip){
			FireEffectL(_shotPosRandom);
			GameObject _b = Instantiate(gameManager.cannonBallPrefab,new Vector3(transform.position.x+_shotPosRandom, transform.position.y, transform.position.z), Quaternion.identity);
			_b.GetComponent<CannonBall>().Launch(equippedWeapon,_impactArea,_actualSpeed,false);
		} else {
			FireEffectM(_shotPosRandom);
			GameObject _b = Instantiate(gameManager.swivelBallPrefab,new Vector3(transform.position.x+_shotPosRandom, transform.position.y, transform.position.z), Quaternion.identity);
			_b.GetComponent<CannonBall>().Launch(equippedWeapon,_impactArea,_actualSpeed,false);
		}
	}

	private float AttackAngle (Vector3 target) {
		float rad = 0f;
		float _dx = target.x - transform.position.x;
		float _dy = target.y - transform.position.y;
		rad = Mathf.Atan2(_dy,_dx);
		return rad;
	}

	private float RandomRad (float accuracy) {
		// Spread is clamped to 0–0.5, so any accuracy of 50 or lower gives the widest scatter, and
		// 100 or higher gives none.
		float _spread = (100f-accuracy) * 0.01f;
		if(_spread <= 0f){
			_spread = 0f;
		}
		if(_spread >= 0.5f){
			_spread = 0.5f;
		}
		return Random.Range(-_spread,_spread);
	}

	private float RandomRange (float accuracy) {
		float _spread = (100f-accuracy) * 0.01f;
		if(_spread <= 0f){
			_spread = 0f;
		}
		if(_spread >= 0.5f){
			_spread = 0.5f;
		}
		return Random.Range(1f-_spread,1f);
	}

	private float FinalSpeed(float shotRange, float speed){
		if(speed >= 170f){
			speed = 170f;
		}
		// With speed 80 and range 0.8, this returns 0.8 + 0.8*0.2 = 0.96. A speed above 100 lowers
		// the result, and the 170 cap keeps it at no less than 0.3 times the range.
		return shotRange + shotRange * ((100f-speed) / 100f);
	}

	private Vector3 ImpactArea (float rad, float range) {
		// The horizontal reach is stretched by 1.5 relative to the vertical.
		return new Vector3(Mathf.Cos(rad) * range*1.5f + transform.position.x,Mathf.Sin(rad) * range+transform.position.y,0f);
	}

	private void FireEffectL (float posX) {
		int _r = Random.Range(0,5);
		Vector3 _pos = new Vector3(transform.position.x+posX,transform.position.y+0.06f,(transform.position.y-0.06f)*0.01f);
		Instantiate(gameManager.fireEffectPrefabs[_r],_pos,Quaternion.identity);
		gameManager.LaunchL();
	}

	private void FireEffectM (float posX) {
		int _r = Random.Range(0,5);
		Vector3 _pos = new Vector3(transform.position.x+posX,transform.position.y+0.06f,(transform.position.y-0.06f)*0.01f);
		Instantiate(gameManager.swivelFireEffects[_r],_pos,Quaternion.identity);
		gameManager.LaunchM();
	}

	public void GhostShipEnd () {
		// Disabling the collider stops further hits. The sprite then blinks, fades over 1 s and
		// destroys the object when the fade completes.
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
		currentState = State.Dead;
		spriteRenderer.DOFade(0f,0f);
		spriteRenderer.DOFade(1f,0f).SetDelay(0.1f);
		spriteRenderer.DOFade(0f,0f).SetDelay(0.2f);
		spriteRenderer.DOFade(1f,0f).SetDelay(0.3f);
		spriteRenderer.DOFade(0f,0f).SetDelay(0.4f);
		spriteRenderer.DOFade(1f,0f).SetDelay(0.5f);
		spriteRenderer.DOFade(0f,0f).SetDelay(0.6f);
		spriteRenderer.DOFade(1f,0f).SetDelay(0.7f);
		spriteRenderer.DOFade(0f,1f).SetDelay(0.8f).OnComplete(GhostShipDestroy);
        shadowSpriteRenderer.DOFade(0f,1f).SetDelay(0.8f);
	}

	private void GhostShipDestroy () {
		Destroy(gameObject);
	}

	private float ShotPosRandom () {
		return Random.Range(-0.15f,0.15f);
	}
}
