using UnityEngine;
using DG.Tweening;

using DarkTonic.MasterAudio;

/// <summary>
/// Projectile that travels in a straight line to a target point, then turns into a splash.
/// </summary>
public class CannonBall : MonoBehaviour
{
	public Weapon weapon;
	private Sequence sequence;

	public bool elite;

	private string[] seSplash = new string[] { "Splash1" , "Splash2" , "Splash3" , "Splash_Water_Large1" , "WaterShallowPoolSplash" };		//Splash!

	//Use this for initialization
	void Start ()
	{
		
	}

	//Update is called once per frame
	void Update ()
	{
		// Ties z to y, so a ball lower on screen gets a smaller z. For example, y = -3 gives z =
		// -0.03.
		transform.position = new Vector3 (transform.position.x , transform.position.y , (transform.position.y * 0.01F));		//Reducing the z-order
	}

	//Destroyer
	public void End ()						//Destroys the object
	{
		Destroy (gameObject);							//Erases the object
	}

	public void Launch (Weapon weaponScript , Vector3 area , float speedValue , bool eliteType)			//Attack side ballistics
	{
		weapon = weaponScript;
		sequence = DOTween.Sequence ();
		sequence.Append
		(
			transform.DOMove (area , speedValue , false).SetEase (Ease.Linear).OnComplete (StartSplash)
		);
		sequence.Play ();

		// Drops the child sprite slightly over the same duration as the flight, which gives the
		// ball an arc.
		transform.GetChild(0).transform.DOLocalMoveY (-0.01F , speedValue , false);

		elite = eliteType;
	}

	private void StartSplash ()					//After shooting
	{
		this.transform.GetChild (0).gameObject.SetActive (false);					//Erases the ball sprite
		// The collider is turned off so a ball that has already landed cannot be hit.
		this.GetComponent<CircleCollider2D> ().enabled = false;						//Erases the collider

		int rangeRandomFlip = Random.Range (0 , 2);
		if(rangeRandomFlip == 1)
		{
			this.gameObject.transform.localScale = new Vector3 (-1F , 1F , 1F);				//Horizontal flip
		}

		// Both random ranges are exclusive at the top, so this gives 0–4, matching the five splash
		// sounds.
		int rangeRandomSheet = Random.Range (0 , 5);
		this.GetComponent<Animator> ().SetInteger ("SplashType" , rangeRandomSheet);		//Changing the animation

		int rangeRandomSe = Random.Range (0 , 5);
		MasterAudio.PlaySound (seSplash [rangeRandomSe] , 1.0F);
	}
	public void Hit ()
	{
		// The sequence is killed before Destroy so the tween cannot fire StartSplash on a
		// destroyed object.
		sequence.Kill ();				//Cancels the sequence
		Destroy (this.gameObject);		//Erasing it
	}
}
