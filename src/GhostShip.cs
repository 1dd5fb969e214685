/*
 * Runs a timed ghost-ship effect on the FollowerShip on this object. Launch sets the time limit,
 * flags the ship and adds power to its weapon damage, and Update then calls GhostShipEnd once the
 * time runs out.
 */
using UnityEngine;

using DG.Tweening;

public class GhostShip : MonoBehaviour
{
	bool active;
	float durationTimer;
	FollowerShip followerShip;
	float durationCap = 10.0f;

	void Start()
	{			
		// Fades the first child's sprite to 0.16 alpha over 2 seconds, starting after 1 second.
		gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().DOFade(0.16f, 2.0f).SetDelay(1.0f);
	}

	void Update()
	{
		if (active)
		{
			durationTimer += Time.deltaTime;
			if (durationTimer >= durationCap)
			{
				End();
				active = false;
			}
		}
	}

	public void Launch(float duration, double power)
	{
		durationCap = duration;
		active = true;

		followerShip = GetComponent<FollowerShip>();
		followerShip.ghostShip = true;
		followerShip.equippedWeapon.damage += power;
	}

	void End()
	{
		followerShip.GhostShipEnd();
	}

}
