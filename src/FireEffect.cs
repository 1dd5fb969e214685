using UnityEngine;

public class FireEffect : MonoBehaviour {

	public FireEffect () {
	}

	// Use this for initialization
	void Start () {
		// Range over ints excludes 100, so r is 0..99 and r>=50 mirrors the flash half the time.
		int r = Random.Range(0,100);
		if(r>=50){
			// A negative x scale flips the sprite horizontally around its pivot.
			gameObject.transform.localScale = new Vector3(-1f,1f,1f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void End () {
		Destroy(gameObject);
	}
}
