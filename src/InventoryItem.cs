/*
 * Shows one inventory slot and opens its detail panel through the UIManager, which is found by tag
 * on first click. SetItem fills the slot's child images from the given values, and ShowDetail or
 * ShowCrewDetail then opens the panel for the screen the UIManager is showing.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryItem : MonoBehaviour
{
	[SerializeField] int itemID;

	UIManager uiManager;

	int savedNewMark;
	Image lockImage;

	void Start()
	{
	}

	void Update()
	{
	}

	/// <summary>
	/// The child 0 of this object holds, by index, the icon, level text, new mark, rarity frame and
	/// lock icon. This method only turns the new mark and the lock icon on, never off.
	/// </summary>
	public void SetItem(int id, Sprite image, int lv, int newMark, Sprite rarityImage, int locked, int equipped)
	{
		itemID = id;
		transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = image;
		transform.GetChild(0).GetChild(1).GetComponent<Text>().text = "LV " + lv;

		savedNewMark = newMark;
		// A newMark of 0 shows the new mark. Equipped items never show the new mark or the lock
		// icon.
		if (newMark == 0 && equipped == 0)
		{
			transform.GetChild(0).GetChild(2).GetComponent<Image>().enabled = true;
		}

		transform.GetChild(0).GetChild(3).GetComponent<Image>().sprite = rarityImage;

		lockImage = transform.GetChild(0).GetChild(4).GetComponent<Image>();
		if (locked == 1 && equipped == 0)
		{
			lockImage.enabled = true;
		}
	}

	public void ShowDetail()
	{
		if (uiManager == null)
		{
			uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();
		}

		// A click on the Inventory screen also clears the new mark, both in the UIManager and on
		// this slot. Other screens only open their own panel.
		if(uiManager.currentShowing == UIManager.CurrentShowing.Inventory)
		{
			uiManager.DisplaySpecificItemPanel(itemID, lockImage);
			if(savedNewMark == 0)
			{
				uiManager.DisableNewMark(itemID);
				transform.GetChild(0).GetChild(2).GetComponent<Image>().enabled = false;
			}
		}
		else if(uiManager.currentShowing == UIManager.CurrentShowing.Weapon)
		{
			uiManager.DisplaySpecificWeaponPanel(itemID);
		}
	}

	public void ShowCrewDetail()
	{
		if (uiManager == null)
		{
			uiManager = GameObject.FindGameObjectWithTag("UIManager").GetComponent<UIManager>();
		}

		if(uiManager.currentShowing == UIManager.CurrentShowing.Inventory)
		{
			uiManager.DisplaySpecificCrewPanel(itemID, lockImage);
			if(savedNewMark == 0)
			{
				uiManager.DisableCrewNewMark(itemID);
				transform.GetChild(0).GetChild(2).GetComponent<Image>().enabled = false;
			}
		}
		else if(uiManager.currentShowing == UIManager.CurrentShowing.Crew)
		{
			uiManager.DisplaySpecificRecruitedCrewPanel(itemID);
		}
	}
}
