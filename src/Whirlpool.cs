using UnityEngine;
using DG.Tweening;

/// <summary>
/// Whirlpool skill: enemies that touch it take damageValue. It stays for the duration, then fades
/// out and destroys itself.
/// </summary>
public class Whirlpool : MonoBehaviour
{
	public double damageValue;

	public void Launch (double damage, float duration)
	{
		damageValue = damage;
		GetComponent<SpriteRenderer> ().DOFade (0f, 1f).SetDelay (duration).OnComplete (End);
	}

	void End ()
	{
		Destroy (gameObject);
	}
}
