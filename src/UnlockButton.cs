using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlock button on the ship panel for the follower ship (shipID 1) or the merchant ship (2). It
/// costs the ship's level-up gold and is no longer offered once its ship is unlocked.
/// </summary>
public class UnlockButton : MonoBehaviour
{
	[SerializeField] private GameManager gameManager;
	[SerializeField] private Button btn;
	public int shipID;							//1: Follower ship 2: Merchant ship

	public void CheckRequiredGold ()
	{
		// An unlocked ship, now or from an earlier start, hides its button.
		if (ES2.Exists (shipID == 1 ? "FollowerShip" : "MerchantShip")) {
			gameObject.SetActive (false);
			return;
		}
		btn.interactable = gameManager.GoldValue () >= gameManager.shipLVUPGold [shipID];
	}

	public void Unlock ()
	{
		gameManager.GetGold (-gameManager.shipLVUPGold [shipID]);
		if (shipID == 1) {
			gameManager.UnlockFolowerShip ();
		} else {
			gameManager.UnlockMerchantShip ();
		}
		gameManager.CheckShipPanelRequiredGold ();
	}

	void OnEnable ()
	{
		CheckRequiredGold ();
	}
}
