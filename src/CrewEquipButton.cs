using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toggle button for equipping a crew member. Its state decides whether pressing it calls equip or
/// unequip.
/// </summary>
public class CrewEquipButton : MonoBehaviour
{
	public enum EquipState		//Equipped/Not equipped
	{
		Off ,		//0
		On			//1
	}

	[SerializeField] private UIManager uiManager;

	[SerializeField] private Image equipIconImage;
	/// <summary>
	/// Index 0 is the icon for unequipped and index 1 for equipped, so the array needs at least two
	/// sprites.
	/// </summary>
	[SerializeField] private Sprite[] iconSprite;

	[SerializeField] private Text crewText;
	[SerializeField] private GameObject buttonCover;

	public EquipState equipState;

	//Use this for initialization
	void Start ()
	{
		
	}

	/// <summary>
	/// This only forwards the request. The state and icon change when the manager calls SetStateOn
	/// or SetStateOff.
	/// </summary>
	public void EquipButton ()			//What happens when you press the equip button
	{
		if (equipState == EquipState.Off)
		{
			uiManager.EquipCrew ();				//Equip
		}
		else if (equipState == EquipState.On)
		{
			uiManager.UnequipCrew ();			//Unequip
		}
	}

	public void SetStateOn ()			//Set Button On
	{
		equipState = EquipState.On;				//Change state
		equipIconImage.sprite = iconSprite [1];	//Switch icons
	}
	public void SetStateOff ()			//Set Button Off
	{
		equipState = EquipState.Off;			//Change state
		equipIconImage.sprite = iconSprite [0];	//Switch icons
	}

	public void SetCurrentCrewText (int cur , int max)		//Change the number of crew
	{
		crewText.text = cur.ToString () + "/" + max.ToString ();
	}
	/// <summary>
	/// Enabling hides the cover object, and disabling shows it to block input.
	/// </summary>
	public void EnableButton ()
	{
		buttonCover.SetActive (false);
	}
	public void DisableButton ()
	{
		buttonCover.SetActive (true);
	}
}
