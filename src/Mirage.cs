/*
 * Fades the sprite in to 0.7 alpha on Launch and counts the duration in Update. After that it
 * fades the sprite out over 1 second and destroys the object.
 */
using UnityEngine;

using DG.Tweening;

public class Mirage : MonoBehaviour
{
	bool active;
	float durationTimer;
	float durationCap;

	void Start()
	{
	}

	void Update()
	{
		if (active)
		{
			durationTimer += Time.deltaTime;
			if (durationTimer >= durationCap)
			{
				End();
			}
		}
	}

	public void Launch(float duration)
	{
		durationCap = duration;
		active = true;

		GetComponent<SpriteRenderer>().DOFade(0.7f, 1.0f);
	}

	void End()
	{
		GetComponent<SpriteRenderer>().DOFade(0.0f, 1.0f).OnComplete(EndProcess);	
	}

	void EndProcess()
	{
		Destroy(gameObject);
	}
}
