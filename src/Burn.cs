using UnityEngine;
using DG.Tweening;

using DarkTonic.MasterAudio;

/// <summary>
/// Flips at random, waits the given time, fades out over 0.5 seconds, then destroys itself.
/// </summary>
public class Burn : MonoBehaviour
{
	//Use this for initialization
	void Start ()
	{
	
	}

	//Update is called once per frame
	void Update ()
	{
	
	}

	//Setting the animation and fading
	public void Launch (float time)					//Destroys the object
	{
		int rangeRandomFlip = Random.Range (0, 100);		//Flips left/right at random
		if (rangeRandomFlip >= 50)
		{
			gameObject.transform.localScale = new Vector3 (-1F, 1F, 1F);
		}

		// The total lifetime is time + 0.5 seconds.
		gameObject.GetComponent<SpriteRenderer> ().DOFade (0F, 0.5F).SetDelay (time).OnComplete (End);
	}

	private void End () 
	{
		Destroy (gameObject);
	}
}
