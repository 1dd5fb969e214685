using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


/// <summary>
/// Floating combat text. Enemy and Heal keep the prefab's outline and size.
/// </summary>
public class DamageText : MonoBehaviour
{
	public enum DamageType
	{
		Player ,
		Enemy ,
		Crit ,
		Heal
	}
	private Text textComp;			//Text
	private Outline outline;		//Border
	/// <summary>
	/// Index 0 (gray) is never selected by the code shown here.
	/// </summary>
	private Vector4[] textColors = new Vector4[]		//Text color
	{
		new Vector4 (0.502F , 0.502F , 0.502F , 1F),			//0:Gray
		new Vector4 (1F , 0.669F , 0F , 1F),			//1:Orange
		new Vector4 (1F , 0.373F , 0.373F , 1F),			//2:Red
	};

	//Use this for initialization
	void Start ()
	{
		
	}

	//Update is called once per frame
	void Update ()
	{
	
	}

	public void Launch (string damage , DamageType type)				//Damage amount, how I want the animation to look and behave
	{
		textComp = GetComponent<Text> ();
		outline = GetComponent<Outline> ();
		textComp.text = damage;

		if (type == DamageType.Player)
		{
			outline.effectColor = textColors [2];			//Make the border red
		}
		else if (type == DamageType.Crit)
		{
			outline.effectColor = textColors [1];			//Change the border to orange
			// This size is never reset, so it relies on each text being a fresh instance.
			textComp.fontSize = 13;							//Increase the text size
		}

		this.transform.localScale = new Vector3 (0.1F , 0.1F , 1F);		//Text size
		float randomX = Random.Range (-1F , 1F);					//Horizontal position chosen at random
		float posY = Random.Range (-9F , -8.5F);					//Starting position
		this.transform.localPosition = new Vector3 (randomX , posY , 0F);		//Setting the starting position
		float randomY = Random.Range (0.5F , 1F);					//Vertical position selected at random

		// The rise waits 0.7 seconds and then takes 0.3 seconds, so it ends just as the 1-second
		// fade destroys the object.
		this.transform.DOLocalMoveY (posY + randomY , 0.3F).SetEase (Ease.InExpo).SetDelay (0.7F);		//Moving it up
		textComp.DOFade (0F , 1F).SetEase (Ease.InExpo).OnComplete (End);		//Fading it out and destroying the object
	}

	private void End ()				//Erases the object
	{
		Destroy (gameObject);			//Erases the object
	}

	public void GetGold (string value)					//Gold acquired text
	{
		textComp = GetComponent<Text> ();
		outline = GetComponent<Outline> ();
		textComp.text = ("+" + value);
		this.transform.localScale = new Vector3 (0.1F , 0.1F , 1F);		//Text size
		// Gold text appears at x 4–5, which keeps it apart from damage text at x -1 to 1.
		float randomX = Random.Range (4F , 5F);						//Horizontal position chosen at random
		float posY = Random.Range (-9F , -8.5F);					//Starting position
		this.transform.localPosition = new Vector3 (randomX , posY , 0F);		//Setting the starting position
		float randomY = Random.Range (0.5F , 1F);					//Vertical position selected at random

		this.transform.DOLocalMoveY (posY + randomY , 0.3F).SetEase (Ease.InExpo).SetDelay (0.7F);		//Moving it up
		textComp.DOFade (0F , 1F).SetEase (Ease.InExpo).OnComplete (End);		//Fading it out and destroying the object
	}
}
