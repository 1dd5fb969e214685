using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Stun : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Launch (float time)
	{
		// The stun icon stays for the given time, then fades over 0.5 s and destroys itself.
		GetComponent<Image> ().DOFade (0f, .5f).SetDelay (time).OnComplete (End);

	}

	void End ()
	{
		Destroy (gameObject);
	}
}
