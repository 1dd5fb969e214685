/*
 * Counts idle loops reported through IdleEnd and fires the animator's Move trigger once enough
 * have passed, then resets the count.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UICharaBehavior : MonoBehaviour {

	private Animator animator;
	[SerializeField] private int currentCount;
	[SerializeField] private int idleCount;

	void Start () {
		animator = GetComponent<Animator>();
		idleCount = 3;
	}
	
	void Update () {
		
	}

	public void IdleEnd(){
		currentCount++;
		if (currentCount >= idleCount){ SpecialMove(); }
	}

	private void SpecialMove(){
		currentCount = 0;
		// The integer range excludes 6, so the next wait is 3 to 5 idles.
		idleCount = Random.Range(3,6);
		animator.SetTrigger("Move");
	}
}
