/*
 * Drops a mortar ball onto a target point with a ground shadow, then plays a random splash
 * animation and sound.
 */
using UnityEngine;

using DG.Tweening;
using DarkTonic.MasterAudio;

public class MortarBall : MonoBehaviour
{
	GameObject shadowObj;
	SpriteRenderer shadowSprite;

	float yPlusValue = 3.0f;

	string[] seSplash = {"Splash1", "Splash2" , "Splash3" , "Splash_Water_Large1" ,"WaterShallowPoolSplash"};

	void Start()
	{
	}

	void Update()
	{

	}

	public void End()
	{
		Destroy(gameObject);
		Destroy(shadowObj);

	}

	public void Launch(Vector3 area, float speedValue)
	{
		shadowObj = gameObject.transform.GetChild(0).gameObject;
		shadowSprite = shadowObj.GetComponent<SpriteRenderer>();

		// Detaching keeps the shadow fixed on the ground while the ball moves.
		transform.DetachChildren();

		// For example, a target of (2, 4) starts the ball at (2, 7, 0.04): three units up, with z
		// set to y times 0.01.
		transform.position = new Vector3(area.x, area.y + yPlusValue, area.y * 0.01f);
		// InQuad makes the fall speed up toward impact.
		transform.DOMove(area, speedValue).SetEase(Ease.InQuad).OnComplete(StartSplash);

		shadowObj.transform.position = new Vector3(area.x, area.y, 50.0f);
		shadowSprite.DOFade(0.33f, speedValue);

	}

	void StartSplash()
	{
		// The tween ends at the target's own z, so z is set again from y.
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.y * 0.01f);

		int r1 = Random.Range(0, 2);
		if(r1 == 1)
		{
			gameObject.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
		}
		// Random.Range with ints leaves out the upper bound, so each pick is 0 to 4 and indexes
		// one of the five sounds.
		int r = Random.Range(0, 5);
		GetComponent<Animator>().SetInteger("SplashType", r);

		shadowSprite.enabled = false;

		int r2 = Random.Range(0, 5);
		MasterAudio.PlaySound(seSplash[r2]);
	}
}
