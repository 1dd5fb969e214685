using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 2-13: the town.</summary>
public class TownTests : Game
{
	public TownTests ()
	{
		ToTown ();
	}

	[Fact]
	public void NewGameIsCreatedSavedAndLoadedAgain ()
	{
		Assert.Equal (0d, GM.GoldValue ());
		Assert.Equal (0, GM.GemInt ());
		Assert.Equal (new [] { 1, 1, 1 }, new [] { GM.captainLV, GM.weaponLV, GM.crewLV });
		Assert.Equal (new [] { 1, 2 }, GM.inventoryWeaponList.Select (w => w.equippedSlot));
		Assert.Equal (1, GM.inventoryCrewList.Single ().equippedSlot);
		Assert.Equal (5, GM.weaponShopList.Count);
		Assert.Equal (5, GM.crewShopList.Count);
		GM.GetGold (1234);
		GM.GetGem (2);
		var weapons = GM.inventoryWeaponList.Select (w => (w.weaponType, w.damage, w.price)).ToList ();
		var crew = GM.crewShopList.Select (c => (c.hp, c.skill1ID)).ToList ();
		Program.Start ();
		ToTown ();
		Assert.Equal (1234d, GM.GoldValue ());
		Assert.Equal ("1.23 K", TextOf ("GoldText"));
		Assert.Equal ("2", TextOf ("GemText"));
		Assert.Equal (weapons, GM.inventoryWeaponList.Select (w => (w.weaponType, w.damage, w.price)));
		Assert.Equal (crew, GM.crewShopList.Select (c => (c.hp, c.skill1ID)));
	}

	[Fact]
	public void SailingIntoAFacilityShowsItsButtonAndLeavingHidesIt ()
	{
		var start = Find ("Player").transform.position;
		Run ("stick 1 0", "wait 1.5", "stick 0 0", "wait 0.3");
		Assert.True (Find ("Player").transform.position.x > start.x + 1f);
		Assert.True (Find ("ShipyardButton").activeSelf);
		Assert.Contains (Find ("ShipyardButton").transform, ProCamera2D.Instance.CameraTargets);
		Run ("stick 0 -1", "wait 1.5", "stick 0 0", "wait 0.5");
		Assert.False (Find ("ShipyardButton").activeSelf);
		Assert.DoesNotContain (Find ("ShipyardButton").transform, ProCamera2D.Instance.CameraTargets);
	}

	[Fact]
	public void MenuAndEachOfItsPanelsOpenAndClose ()
	{
		Run ("press UIManager DisplayMenu", "wait 0.3");
		Assert.True (Find ("Menu").activeSelf);
		string[] panels = { "ShipMenu", "WeaponMenu", "CaptainMenu", "CrewMenu", "InventoryMenu", "BattleMenu", "ShopMenu", "SettingsMenu" };
		for (int i = 0; i < 8; i++) {
			Run ("press UIManager DisplayIndivisualMenu " + i, "wait 0.3");
			Assert.True (Find (panels [i]).activeInHierarchy);
			Run ("press UIManager CloseIndivisualMenu " + i, "wait 0.3");
			Assert.False (Find (panels [i]).activeSelf);
		}
		Run ("press UIManager CloseMenu", "wait 0.3");
		Assert.False (Find ("Menu").activeSelf);
		Run ("press UIManager DispalyIndivisualMenuDirect 4", "wait 0.3");
		Assert.True (Find ("InventoryMenu").activeInHierarchy);
		Run ("press UIManager CloseIndivisualHome 4", "wait 0.3");
		Assert.False (Find ("Menu").activeSelf);
		Assert.False (Find ("InventoryMenu").activeSelf);
	}

	[Fact]
	public void CaptainWeaponAndCrewLevelUpForGold ()
	{
		Run ("press UIManager DispalyIndivisualMenuDirect 2", "wait 0.3");
		Assert.False (Get<Button> ("CaptainLVUPButton").interactable);
		Run ("press CaptainLVUPButton CaptainLVUP");
		Assert.Equal (1, GM.captainLV);
		GM.GetGold (1000);
		GM.CheckRequiredGoldCaptainPanel ();
		Run ("press CaptainLVUPButton CaptainLVUP", "press WeaponLVUPButton WeaponLVUP");
		Assert.Equal (new [] { 2, 2, 1 }, new [] { GM.captainLV, GM.weaponLV, GM.crewLV });
		Assert.Equal (400d, GM.GoldValue ());
		Assert.Equal ("LV 2", TextOf ("CaptainLV"));
		Assert.Equal ("HP 220", TextOf ("CaptainHP"));
		Assert.Equal ("660", TextOf ("CaptainLVUPGold"));
		Assert.False (Get<Button> ("CaptainLVUPButton").interactable);
		Assert.True (Get<Button> ("CrewLVUPButton").interactable);
		Run ("press UIManager DisplaySpecificSkillPanel 3", "wait 0.2");
		Assert.Equal ("War Cry", TextOf ("SkillName"));
		Assert.Contains ("stuns", TextOf ("SkillText"));
		Program.Start ();
		ToTown ();
		Assert.Equal (new [] { 2, 2, 1 }, new [] { GM.captainLV, GM.weaponLV, GM.crewLV });
		Assert.Equal (220d + GM.inventoryCrewList [0].hp, Get<PlayerShip> ("Player").maxHP, 6);
	}

	[Fact]
	public void ShipsLevelUpAndTheFollowerAndMerchantUnlock ()
	{
		GM.GetGold (3000);
		Run ("press UIManager DispalyIndivisualMenuDirect 0", "wait 0.3");
		Run ("press PlayerShipLVUP ShipLVUP", "press FollowerShipUnlock Unlock", "press MerchantShipUnlock Unlock");
		Assert.Equal (2, GM.shipLV [0]);
		Assert.Equal ("DEF 2", TextOf ("PlayerShipValue"));
		Assert.Equal (3000d - 500 - 500 - 1000, GM.GoldValue ());
		Assert.True (Find ("FollowerShip").activeSelf);
		Assert.True (Find ("MerchantShip").activeSelf);
		Assert.False (Find ("FollowerShipUnlock").activeSelf);
		Assert.False (Find ("MerchantShipUnlock").activeSelf);
		Program.Start ();
		ToTown ();
		Run ("press UIManager DispalyIndivisualMenuDirect 0", "wait 0.3");
		Assert.Equal (2, GM.shipLV [0]);
		Assert.True (Find ("FollowerShip").activeSelf);
		Assert.True (Find ("MerchantShip").activeSelf);
		Assert.False (Find ("FollowerShipUnlock").activeSelf);
	}

	[Fact]
	public void WeaponShopListsShowsBuysAndRefreshes ()
	{
		Run ("press UIManager DispalyIndivisualMenuDirect 1", "wait 0.3");
		Assert.Equal (5, Find ("CraftedWeapons").transform.childCount);
		Run ("press WeaponItem:2 ShowDetail", "wait 0.2");
		var offered = GM.weaponShopList [1];
		Assert.Equal (GM.FormatNumberDouble (offered.price), TextOf ("WeaponPrice"));
		Assert.Equal (offered.maxLoad.ToString (), TextOf ("WeaponSpec7"));
		Assert.False (Get<Button> ("WeaponBuyButton").interactable);
		GM.GetGold (offered.price);
		Run ("press WeaponItem:2 ShowDetail", "wait 0.2");
		Assert.True (Get<Button> ("WeaponBuyButton").interactable);
		Run ("press UIManager BuyCurrentWeapon", "wait 0.2");
		Assert.Equal (0d, GM.GoldValue ());
		Assert.Same (offered, GM.inventoryWeaponList.Last ());
		Assert.Equal (4, GM.weaponShopList.Count);
		GM.SetInventoryCapacity (4);
		GM.GetGold (1e6);
		Run ("press WeaponItem:1 ShowDetail", "wait 0.2");
		Assert.True (Find ("WeaponInventoryFull").activeSelf);
		Assert.False (Get<Button> ("WeaponBuyButton").interactable);
		Assert.Matches ("^04:5[0-9]$", TextOf ("WeaponCraftTime"));
		Run ("press UIManager CloseIndivisualHome 1", "wait 0.3");
		GM.weaponCraftTimer = 0.5f;
		Run ("wait 1");
		Assert.Equal (5, GM.weaponShopList.Count);
		Assert.DoesNotContain (GM.inventoryWeaponList.Last (), GM.weaponShopList);
	}

	[Fact]
	public void CrewRecruitingShowsBuysAndRefreshes ()
	{
		Run ("press UIManager DispalyIndivisualMenuDirect 3", "wait 0.3");
		Run ("press CrewItem:3 ShowCrewDetail", "wait 0.2");
		var offered = GM.crewShopList [2];
		Assert.Equal (GM.FormatNumberDouble (offered.price), TextOf ("RecruitPrice"));
		Assert.False (Get<Button> ("RecruitBuyButton").interactable);
		GM.GetGold (offered.price);
		Run ("press CrewItem:3 ShowCrewDetail", "wait 0.2", "press UIManager BuyCurrentCrew", "wait 0.2");
		Assert.Same (offered, GM.inventoryCrewList.Last ());
		Assert.Equal (4, Find ("RecruitedCrew").transform.childCount);
		Assert.Matches ("^04:5[0-9]$", TextOf ("CrewRecruitTime"));
		Run ("press UIManager CloseIndivisualHome 3", "wait 0.3");
		GM.crewRecruitTimer = 0.5f;
		Run ("wait 1");
		Assert.Equal (5, GM.crewShopList.Count);
	}
}
