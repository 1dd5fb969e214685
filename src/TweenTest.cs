/*
 * Tweens the object to local position (1,1,1) over 0.2 seconds at start.
 */
using UnityEngine;
using DG.Tweening;

public class TweenTest : MonoBehaviour {

	void Start () {
		transform.DOLocalMove(Vector3.one, 0.2f);
	}
	
	void Update () {
		
	}
}
