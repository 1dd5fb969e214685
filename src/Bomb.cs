using UnityEngine;

using DarkTonic.MasterAudio;

/// <summary>
/// Timed bomb. Launch must run before Explode, since it caches the collider and animator that
/// Explode and ColliderOff use.
/// </summary>
public class Bomb : MonoBehaviour
{
	public double bombDamage;			//Damage

	private Vector2 colOffset = new Vector2 (0F, 0.03F);	//Collider offset to make surface impactable

	private BoxCollider2D col;		//Collider
	private Animator animator;		//Animator
	public bool exploding;

	// Use this for initialization
	void Start ()
	{
		int rangeRandomFlip = Random.Range (0, 100);		//Flips left/right at random
		if (rangeRandomFlip >= 50)
		{
			gameObject.transform.localScale = new Vector3 (-1F, 1F, 1F);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	//Explosion timer
	public void Launch (double damageValue, float speedValue)		//Sets projectile direction
	{
		exploding = false;
		bombDamage = damageValue;				//Damage
		col = gameObject.GetComponent<BoxCollider2D> ();			//Collider
		animator = gameObject.GetComponent<Animator> ();			//Animator
		// The delay in seconds before the explosion, so a larger speedValue means a later blast.
		Invoke ("Explode" , speedValue);		//Speed
	}

	//Explosion animation, etc.
	public void Explode ()					//Explosion behavior
	{
		animator.SetTrigger ("Explode");				//Animation
		// Drops any still-pending Explode call so that a direct call cannot explode the bomb
		// twice.
		CancelInvoke ();															//Invoke

		exploding = true;
		col.size = new Vector2 (0.2F, 0.12F);		//Raise the collider size
		col.offset = colOffset;
		// The enlarged collider stays active for only 0.1 seconds, so each explosion gets one
		// short window to register hits.
		Invoke ("ColliderOff" , 0.1F);
	}

	//Destroyer
	public void End ()						//Destroys the object
	{
		Destroy (gameObject);							//Erases the object
	}

	//Collider Off
	private void ColliderOff ()
	{
		col.enabled = false;				//Turns off the collider
	}
}
