/*
 * Shows the merchant ship when the save key "MerchantShip" exists, and hands out its present once.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class MerchantShip : MonoBehaviour
{
	[SerializeField] GameManager gameManager;
	[SerializeField] GameObject presentObj;
	[SerializeField] Image presentImg;
	[SerializeField] Button presentBtn;

	[SerializeField] GameObject canvasObj;

	void Start()
	{
		if (ES2.Exists("MerchantShip"))
		{				
			gameObject.SetActive(true);
		}
	}

	void Update()
	{
	}

	public void GetPresent()
	{
		// Turning the button off stops a second claim while the image fades. When the fade ends,
		// the present object is hidden.
		presentBtn.interactable = false;
		presentImg.DOFade(0.0f, 0.2f).OnComplete(ImageOff);

		gameManager.MerchantShipPresent(canvasObj.transform);
	}

	void ImageOff()
	{
		presentObj.SetActive(false);
	}
}
