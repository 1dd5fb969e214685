using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Level-up button for the captain, weapon or crew, chosen by id. Any other id leaves the previous
/// cost in place.
/// </summary>
public class CaptainLVUPButton : MonoBehaviour
{
	[SerializeField] private GameManager gameManager;
	[SerializeField] private UIManager uiManager;
	[SerializeField] private Button btn;

	public int id = 0;							//0: Captain 1: Weapon 2: Crew

	private double lvupGold;

	//Use this for initialization
	void Start ()
	{
		
	}

	//Update is called once per frame
	void Update ()
	{
	
	}

	public void CheckRequiredGold ()		//Can we press the button?
	{
		if(id == 0)
		{
			lvupGold = gameManager.captainLVUPGold;			//Enhancing captains
		}
		else if(id == 1)
		{
			lvupGold = gameManager.weaponLVUPGold;			//Strengthening weapons
		}
		else if(id == 2)
		{
			lvupGold = gameManager.crewLVUPGold;			//Strengthening the crew
		}

		// Enabled when gold is equal to or greater than the cost, so having exactly the cost is
		// enough.
		if(gameManager.GoldValue() < lvupGold)
		{
			btn.interactable = false;				//If you don't have enough gold, you can't press it
		}
		else
		{
			btn.interactable = true;				//If you have enough, press it
		}
	}

	public void CaptainLVUP ()			//Captain enhancement
	{
		// Gold is taken away by passing a negative amount to GetGold. No gold check happens here,
		// so the button's interactable state is what guards it.
		gameManager.GetGold (-gameManager.captainLVUPGold);			//Subtract gold
		gameManager.captainLV++;									//Enhancing levels

		// Process recomputes the costs before the ship HP is recalculated. The order matters
		// because the panel texts use the new values.
		Process ();
		gameManager.playerShip.SetTotalHP ();			//Recalculate the maximum HP
	}
	public void WeaponLVUP ()			//Weapon enhancement
	{
		gameManager.GetGold (-gameManager.weaponLVUPGold);			//Subtract gold
		gameManager.weaponLV++;										//Enhancing levels

		Process ();
	}
	public void CrewLVUP ()			//Crew enhancement
	{
		gameManager.GetGold (-gameManager.crewLVUPGold);			//Subtract gold
		gameManager.crewLV++;										//Enhancing levels

		Process ();
	}

	private void Process ()
	{
		// Recalculates HP and the next upgrade costs from all three levels.
		gameManager.SetCaptainLVandHP (gameManager.captainLV , gameManager.weaponLV , gameManager.crewLV);		//Setting the calculations
		uiManager.SetCaptainPanelTexts (gameManager.captainLV , gameManager.captainHP , gameManager.captainLVUPGold , gameManager.weaponLV , gameManager.weaponLVUPGold , gameManager.crewLV , gameManager.crewLVUPGold);	//Set the Texts
		// Costs have changed, so every button on the panel checks again whether it can be pressed.
		gameManager.CheckRequiredGoldCaptainPanel ();			//Was it possible?
		gameManager.SaveCaptainLV ();							//Save
	}

	/// <summary>
	/// Refreshes each time the panel opens, because gold may have changed while it was hidden.
	/// </summary>
	private void OnEnable ()			//When they appear, let's perform BtnCheck
	{
		CheckRequiredGold ();				//CheckRequiredGold
	}
}
