using UnityEngine;
using UnityEngine.UI;

public class ShipLVUPButton : MonoBehaviour
{

	[SerializeField] private GameManager gameManager;
	[SerializeField] private UIManager uiManager;
	[SerializeField] private Button btn;

	public int shipID;

	// Use this for initialization
	void Start ()
	{
//used methods in OnEnable
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void CheckRequiredGold ()
	{
		// Disabled while gold is below this ship's next upgrade cost.
		if (gameManager.GoldValue () < gameManager.shipLVUPGold [shipID]) {
			btn.interactable = false;
		} else {
			btn.interactable = true;
		}
	}

	public void ShipLVUP ()
	{
		//unpay gold
		gameManager.GetGold (-gameManager.shipLVUPGold [shipID]);


		//ship lv +1
		gameManager.shipLV [shipID]++;
		// Saved right after the level change, before the stats are recomputed from it.
		gameManager.SaveShipLV (shipID);


		//status up
		gameManager.SetShipStatus (shipID, gameManager.shipLV [shipID]);

		//refresh
		uiManager.SetShipPanelTexts (shipID, gameManager.shipLV [shipID], gameManager.shipStatusValue [shipID], gameManager.shipLVUPGold [shipID]);

		// Gold just fell, so every ship panel button is checked again.
		gameManager.CheckShipPanelRequiredGold ();
	}

	void OnEnable ()
	{
		CheckRequiredGold ();
	}
}
