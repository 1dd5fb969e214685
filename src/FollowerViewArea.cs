using UnityEngine;

public class FollowerViewArea : MonoBehaviour {

	private FollowerShip followerShip;

	// Use this for initialization
	void Start () {
		// The parent must carry a FollowerShip; this area is a child trigger of that ship.
		followerShip = transform.parent.GetComponent<FollowerShip>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D (Collider2D c) {
		// Only the Player tag matters; near and far toggle when the player enters or leaves this
		// trigger.
		if(c.gameObject.tag == "Player"){
			followerShip.FindPlayer();
		}
	}

	void OnTriggerExit2D (Collider2D c) {
		if(c.gameObject.tag == "Player"){
			followerShip.LosePlayer();
		}
	}
}
