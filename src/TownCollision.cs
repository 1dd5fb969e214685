/*
 * When a trigger collider enters the town, player cannon, swivel and falconet balls have Hit
 * called on their CannonBall script; every other tag, mortar areas included, leads to no call.
 */
using UnityEngine;

public class TownCollision : MonoBehaviour {

	private CannonBall cannonBallScript;

	void OnTriggerEnter2D(Collider2D c){
		Debug.Log("hit");
		if (c.gameObject.tag == "PlayerCannonBall"){
			// The component is looked up again on each hit; the field only keeps the latest one.
			cannonBallScript = c.gameObject.GetComponent<CannonBall>();
			cannonBallScript.Hit();

		} else if (c.gameObject.tag == "PlayerMortarArea"){

		} else if (c.gameObject.tag == "PlayerSwivelBall"){
			cannonBallScript = c.gameObject.GetComponent<CannonBall>();
			cannonBallScript.Hit();

		} else if (c.gameObject.tag == "PlayerFalconetBall"){
			cannonBallScript = c.gameObject.GetComponent<CannonBall>();
			cannonBallScript.Hit();
		}
	}
}
