using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SkillImageUI : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void Launch (Sprite skillImage)
	{
		GetComponent<Image> ().sprite = skillImage;
		// The icon stays for 0.7 s, then fades and rises over 0.3 s.
		GetComponent<Image> ().DOFade (0f, .3f).SetDelay (.7f);
		transform.DOLocalMoveY (transform.localPosition.y + .5f, .3f, false).SetDelay (.7f);
	}
}
