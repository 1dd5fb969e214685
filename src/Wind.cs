using UnityEngine;
using DG.Tweening;

/// <summary>
/// One of the wind effects shown while the Upwind skill lasts.
/// </summary>
public class Wind : MonoBehaviour
{
	public void SkillStart ()
	{
		GetComponent<SpriteRenderer> ().DOFade (1f, 1f);
	}

	public void SkillEnd ()
	{
		GetComponent<SpriteRenderer> ().DOFade (0f, 1f);
	}
}
