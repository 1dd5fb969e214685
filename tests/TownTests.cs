/*
 * Exercises the town scene through typed commands. Every test starts in Main, because the
 * constructor runs ToTown once the harness has started the program. Menus are opened with
 * UIManager presses and short waits for their transitions, and buttons are pressed by object name
 * and method. Results are read from GameManager fields and the shown texts. Tests that check
 * saving call Program.Start and ToTown again, then compare the reloaded values with those captured
 * before.
 */
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 2-13: the town.</summary>
public class TownTests : Game
{
	/// <summary>
	/// Runs after the base constructor has started the program in a fresh save folder, so each test
	/// begins in town with a new game.
	/// </summary>
	public TownTests ()
	{
		ToTown ();
	}

	[Fact]
	public void NewGameIsCreatedSavedAndLoadedAgain ()
	{
		// A new game has no gold or gems, every level at 1, two weapons in slots 1 and 2, one
		// equipped crew and five offers in each shop.
		Assert.Equal (0d, GM.GoldValue ());
		Assert.Equal (0, GM.GemInt ());
		Assert.Equal (new [] { 1, 1, 1 }, new [] { GM.captainLV, GM.weaponLV, GM.crewLV });
		Assert.Equal (new [] { 1, 2 }, GM.inventoryWeaponList.Select (w => w.equippedSlot));
		Assert.Equal (1, GM.inventoryCrewList.Single ().equippedSlot);
		Assert.Equal (5, GM.weaponShopList.Count);
		Assert.Equal (5, GM.crewShopList.Count);
		GM.GetGold (1234);
		GM.GetGem (2);
		// Values are captured as tuples so the reloaded objects are compared by value and not by
		// reference.
		var weapons = GM.inventoryWeaponList.Select (w => (w.weaponType, w.damage, w.price)).ToList ();
		var crew = GM.crewShopList.Select (c => (c.hp, c.skill1ID)).ToList ();
		Program.Start ();
		ToTown ();
		Assert.Equal (1234d, GM.GoldValue ());
		// 1234 is shown as 1.23 K.
		Assert.Equal ("1.23 K", TextOf ("GoldText"));
		Assert.Equal ("2", TextOf ("GemText"));
		Assert.Equal (weapons, GM.inventoryWeaponList.Select (w => (w.weaponType, w.damage, w.price)));
		Assert.Equal (crew, GM.crewShopList.Select (c => (c.hp, c.skill1ID)));
	}

	[Fact]
	public void SailingIntoAFacilityShowsItsButtonAndLeavingHidesIt ()
	{
		var start = Find ("Player").transform.position;
		// A 1.5-second push to the right carries the ship more than a unit, into the shipyard,
		// whose button then shows and joins the camera targets.
		Run ("stick 1 0", "wait 1.5", "stick 0 0", "wait 0.3");
		Assert.True (Find ("Player").transform.position.x > start.x + 1f);
		Assert.True (Find ("ShipyardButton").activeSelf);
		Assert.Contains (Find ("ShipyardButton").transform, ProCamera2D.Instance.CameraTargets);
		// Leaving and coming back within the button's fade keeps it.
		var ship = Find ("Player").transform;
		var inside = ship.position;
		ship.position = start;
		Run ("wait 0.1");
		ship.position = inside;
		Run ("wait 0.5");
		Assert.True (Find ("ShipyardButton").activeSelf);
		Run ("press ShipyardButton", "wait 0.3");
		Assert.True (Find ("ShipMenu").activeSelf);
		Run ("press UIManager CloseIndivisualHome 0", "wait 0.5");
		// Sailing down for 1.5 seconds leaves the shipyard, so the button hides and is dropped
		// from the camera targets.
		Run ("stick 0 -1", "wait 1.5", "stick 0 0", "wait 0.5");
		Assert.False (Find ("ShipyardButton").activeSelf);
		Assert.DoesNotContain (Find ("ShipyardButton").transform, ProCamera2D.Instance.CameraTargets);
	}

	[Fact]
	public void MenuAndEachOfItsPanelsOpenAndClose ()
	{
		Run ("press UIManager DisplayMenu", "wait 0.3");
		Assert.True (Find ("Menu").activeSelf);
		// The panel names follow the UIManager menu numbers. activeInHierarchy is checked on
		// opening because the panel sits inside Menu.
		string[] panels = { "ShipMenu", "WeaponMenu", "CaptainMenu", "CrewMenu", "InventoryMenu", "BattleMenu", "ShopMenu", "SettingsMenu" };
		for (int i = 0; i < 8; i++) {
			Run ("press UIManager DisplayIndivisualMenu " + i, "wait 0.3");
			Assert.True (Find (panels [i]).activeInHierarchy);
			Run ("press UIManager CloseIndivisualMenu " + i, "wait 0.3");
			Assert.False (Find (panels [i]).activeSelf);
		}
		Run ("press UIManager CloseMenu", "wait 0.3");
		Assert.False (Find ("Menu").activeSelf);
		// DispalyIndivisualMenuDirect opens a panel without the menu first, and
		// CloseIndivisualHome closes both.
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
		// Without gold the captain press does nothing.
		Run ("press CaptainLVUPButton CaptainLVUP");
		Assert.Equal (1, GM.captainLV);
		GM.GetGold (1000);
		GM.CheckRequiredGoldCaptainPanel ();
		// From 1000 gold, the captain and weapon level-ups leave 400, so together they cost 600.
		// The captain's next level costs 660, more than is left, so its button is off while the
		// crew's stays on.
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
		// The levels and a captain HP of 220 survive a restart.
		Program.Start ();
		ToTown ();
		Assert.Equal (new [] { 2, 2, 1 }, new [] { GM.captainLV, GM.weaponLV, GM.crewLV });
		Assert.Equal (220d, GM.captainHP);
	}

	[Fact]
	public void ShipsLevelUpAndTheFollowerAndMerchantUnlock ()
	{
		GM.GetGold (3000);
		Run ("press UIManager DispalyIndivisualMenuDirect 0", "wait 0.3");
		// From 3000 gold, the ship level-up and the two unlocks leave 3000 - 500 - 500 - 1000 =
		// 1000. Unlocked ships are shown with their unlock buttons hidden, and both stay that way
		// after a restart.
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
		// Item labels are one-based, so WeaponItem:2 is weapon shop index 1.
		Run ("press WeaponItem:2 ShowDetail", "wait 0.2");
		var offered = GM.weaponShopList [1];
		Assert.Equal (GM.FormatNumberDouble (offered.price), TextOf ("WeaponPrice"));
		Assert.Equal (offered.maxLoad.ToString (), TextOf ("WeaponSpec7"));
		Assert.False (Get<Button> ("WeaponBuyButton").interactable);
		// Gold equal to the price enables the buy. Buying takes all of it and moves that same
		// object into the inventory, leaving four offers.
		GM.GetGold (offered.price);
		Run ("press WeaponItem:2 ShowDetail", "wait 0.2");
		Assert.True (Get<Button> ("WeaponBuyButton").interactable);
		Run ("press WeaponBuyButton", "wait 0.2");
		Assert.Equal (0d, GM.GoldValue ());
		Assert.Same (offered, GM.inventoryWeaponList.Last ());
		Assert.Equal (4, GM.weaponShopList.Count);
		// Capacity counts weapons and crew together, so three weapons and one crew fill a capacity
		// of 4. The full notice shows and buying stays off despite the 1e6 gold.
		GM.SetInventoryCapacity (4);
		GM.GetGold (1e6);
		Run ("press WeaponItem:1 ShowDetail", "wait 0.2");
		Assert.True (Find ("WeaponInventoryFull").activeSelf);
		Assert.False (Get<Button> ("WeaponBuyButton").interactable);
		// The pattern accepts only 04:50 to 04:59 as the craft time left.
		Assert.Matches ("^04:5[0-9]$", TextOf ("WeaponCraftTime"));
		Run ("press UIManager CloseIndivisualHome 1", "wait 0.3");
		// A timer of half a second plus a one-second wait brings the list back to five offers,
		// without the bought weapon.
		GM.weaponCraftTimer = 0.5f;
		Run ("wait 1");
		Assert.Equal (5, GM.weaponShopList.Count);
		Assert.DoesNotContain (GM.inventoryWeaponList.Last (), GM.weaponShopList);
	}

	[Fact]
	public void CrewRecruitingShowsBuysAndRefreshes ()
	{
		Run ("press UIManager DispalyIndivisualMenuDirect 3", "wait 0.3");
		// CrewItem:3 is crew shop index 2. Buying it adds that same object to the inventory,
		// leaves four entries listed and starts the recruit timer.
		Run ("press CrewItem:3 ShowCrewDetail", "wait 0.2");
		var offered = GM.crewShopList [2];
		Assert.Equal (GM.FormatNumberDouble (offered.price), TextOf ("RecruitPrice"));
		Assert.False (Get<Button> ("RecruitBuyButton").interactable);
		GM.GetGold (offered.price);
		Run ("press CrewItem:3 ShowCrewDetail", "wait 0.2", "press RecruitBuyButton", "wait 0.2");
		Assert.Same (offered, GM.inventoryCrewList.Last ());
		Assert.Equal (4, Find ("RecruitedCrew").transform.childCount);
		Assert.Matches ("^04:5[0-9]$", TextOf ("CrewRecruitTime"));
		Run ("press UIManager CloseIndivisualHome 3", "wait 0.3");
		// Running the timer down refills the crew shop to five.
		GM.crewRecruitTimer = 0.5f;
		Run ("wait 1");
		Assert.Equal (5, GM.crewShopList.Count);
	}

	[Fact]
	public void InventoryShowsLocksEquipsSellsSortsAndExpands ()
	{
		GM.GetWeapon (GM.CreateNewWeapon (3, false));
		GM.GetCrew (GM.CreateNewCrew (3, false));
		var third = GM.inventoryWeaponList [2];
		Get<UIManager> ("UIManager").RefreshInventory ();
		Get<UIManager> ("UIManager").RefreshCrewInventory ();
		Run ("press UIManager DispalyIndivisualMenuDirect 4", "wait 0.3");
		// With a level-3 weapon and crew added, the inventory shows 5/10: three weapons and two
		// crew.
		Assert.Equal ("5/10", TextOf ("InventoryCapacity"));
		// Detail with its stat lines; the new mark is cleared once viewed.
		Run ("press WeaponItem:3 ShowDetail", "wait 0.2");
		Assert.Equal (third.maxLoad.ToString (), TextOf ("ItemSpec7"));
		// The eighth line starts with + for skill ids up to 9 or from 15, and otherwise with the
		// skill's localized name; either way it contains that name.
		Assert.StartsWith (third.skill1ID >= 15 || third.skill1ID <= 9 ? "+" : I2.Loc.ScriptLocalization.Get ("WS" + third.skill1ID), TextOf ("ItemSpec8"));
		Assert.Contains (I2.Loc.ScriptLocalization.Get ("WS" + third.skill1ID), TextOf ("ItemSpec8"));
		Assert.Equal (1, third.newMark);
		// Locked items can't be sold.
		Run ("press UIManager SpecificLockButton", "press WeaponSellButton ButtonDown", "wait 1.2");
		Assert.Equal (1, third.locked);
		Assert.Contains (third, GM.inventoryWeaponList);
		Run ("press UIManager SpecificLockButton");
		Assert.Equal (0, third.locked);
		// Equipping into slot 1 swaps out the old one.
		Run ("press UIManager EquipToSlot1", "wait 0.3");
		// The third weapon, which had no slot, takes slot 1. The old slot-1 weapon drops to 0 and
		// the slot-2 weapon keeps its slot.
		Assert.Equal (new [] { 0, 2, 1 }, GM.inventoryWeaponList.Select (w => w.equippedSlot));
		// Crew: one may be equipped at captain LV 1.
		Run ("press UIManager SwitchInvenoryMainPanel 1", "wait 0.2", "press CrewItem:2 ShowCrewDetail", "wait 0.2");
		// The cover shows no second crew fits, and pressing leaves the new crew unequipped.
		// Unequipping the first crew frees the place for it.
		Assert.True (Find ("CrewEquipButtonCover").activeSelf);
		Run ("press CrewEquipButton EquipButton");
		Assert.Equal (0, GM.inventoryCrewList [1].equippedSlot);
		Run ("press CrewItem:1 ShowCrewDetail", "wait 0.2", "press CrewEquipButton EquipButton", "wait 0.3");
		Assert.Equal (0, GM.inventoryCrewList [0].equippedSlot);
		Run ("press CrewItem:2 ShowCrewDetail", "wait 0.2", "press CrewEquipButton EquipButton", "wait 0.3");
		Assert.Equal (1, GM.inventoryCrewList [1].equippedSlot);
		// Selling by holding for a second pays a tenth of the price.
		var sold = GM.inventoryCrewList [0];
		Run ("press CrewItem:1 ShowCrewDetail", "wait 0.2", "press CrewSellButton ButtonDown", "wait 1.1");
		Assert.DoesNotContain (sold, GM.inventoryCrewList);
		// With no other gold, the balance after the sale equals a tenth of the price, compared to
		// six decimals.
		Assert.Equal (System.Math.Round (sold.price / 10d, 6), System.Math.Round (GM.GoldValue (), 6));
		// Sorting by level puts the LV 3 weapon first, by new the newest.
		Run ("press UIManager InventoryWeaponSortByLV", "wait 0.2");
		// The third weapon is both the only LV 3 one and the newest, so both sorts put it first.
		Assert.Same (third, GM.inventoryWeaponList [0]);
		Run ("press UIManager InventoryWeaponSortByNew", "wait 0.2");
		Assert.Same (third, GM.inventoryWeaponList [0]);
		// Expanding by 10 for gold.
		GM.GetGold (1e4);
		Run ("press UIManager SwitchInvenoryMainPanel 0", "wait 0.2", "press ExpandPanel ShowExpandMenu", "wait 0.2");
		// With 10000 gold the expansion costs 707 and raises capacity to 20; four items remain
		// after the sale.
		Assert.Equal ("707", TextOf ("ExpandPrice"));
		Run ("press ExpandBuyButton", "wait 0.2");
		Assert.Equal (20, GM.InventoryCapaInt ());
		Assert.Equal ("4/20", TextOf ("InventoryCapacity"));
	}

	[Fact]
	public void GemShopSellsTopRarityItemsGoldAndRewardsAVideo ()
	{
		Run ("press UIManager DispalyIndivisualMenuDirect 6", "wait 0.3");
		// Without gems the random weapon is off; the reward video pays 3 gems, which turns it on.
		Assert.False (Get<Button> ("RandomWeaponButton").interactable);
		Assert.True (Get<Button> ("RewardButton").interactable);
		Run ("press RewardButton");
		Assert.Equal (3, GM.GemInt ());
		Assert.True (Get<Button> ("RandomWeaponButton").interactable);
		Run ("press RandomWeaponButton", "wait 0.6", "press ShopMenu ClosePanel", "press RandomCrewButton", "wait 0.6");
		Assert.Equal (4, GM.inventoryWeaponList.Last ().rarity);
		Assert.Equal (4, GM.inventoryCrewList.Last ().rarity);
		Assert.Equal ("LV 1", TextOf ("ShopResultLV"));
		Run ("press GoldExchangeButton");
		// The weapon, crew and exchange purchases spend all 3 gems, and the exchange adds 250 gold
		// and then turns itself off.
		Assert.Equal (0, GM.GemInt ());
		Assert.Equal (250d, GM.GoldValue ());
		Assert.False (Get<Button> ("GoldExchangeButton").interactable);
	}

	[Fact]
	public void SettingsPickALanguagePayTheSocialGemsOnceAndKeepMusicAndSound ()
	{
		Run ("press UIManager DispalyIndivisualMenuDirect 7", "wait 0.3", "press SettingsMenu DisplayCreditPanel", "wait 0.2");
		Assert.True (Find ("Credits").activeSelf);
		// Language button 9 selects ja and closes both panels.
		Run ("press SettingsMenu CloseCreditPanel", "press SettingsMenu DisplayLanguagePanel", "wait 0.2", "press SettingsMenu LanugageButton 9", "wait 0.2");
		Assert.False (Find ("Credits").activeSelf);
		Assert.False (Find ("Languages").activeSelf);
		Assert.Equal ("ja", I2.Loc.LocalizationManager.CurrentLanguageCode);
		Run ("press SettingsMenu TwitterButton", "press SettingsMenu TwitterButton", "press SettingsMenu FacebookButton", "press SettingsMenu RateButton");
		// The double Twitter press opens the link twice, and the three social buttons bring gems
		// to 6; after a restart another press leaves it at 6.
		Assert.Equal (6, GM.GemInt ());
		Assert.Equal (2, printed.Count (l => l.StartsWith ("open: https://twitter.com")));
		Assert.Contains (printed, l => l.StartsWith ("open: market://"));
		Assert.False (Find ("TwitterGem").activeSelf);
		Run ("press SettingsMenu MusicButton", "press SettingsMenu SoundButton");
		// Music and sound off outlast a restart: the title music stays silent, and pressing sound
		// again unmutes.
		Assert.False (Get<AudioSource> ("Music").isPlaying);
		Assert.True (DarkTonic.MasterAudio.MasterAudio.IsMuted);
		Program.Start ();
		Run ("wait 0.1");
		Assert.False (Get<AudioSource> ("TitleMusic").isPlaying);
		ToTown ();
		Assert.False (Get<AudioSource> ("Music").isPlaying);
		Run ("press UIManager DispalyIndivisualMenuDirect 7", "wait 0.3", "press SettingsMenu TwitterButton", "press SettingsMenu SoundButton");
		Assert.Equal (6, GM.GemInt ());
		Assert.False (DarkTonic.MasterAudio.MasterAudio.IsMuted);
	}

	[Fact]
	public void MerchantPresentPaysForTheTimeSinceTheLastOne ()
	{
		GM.GetGold (1000);
		GM.UnlockMerchantShip ();
		GM.GetGold (-1000);
		// Ten seconds of waiting give a present of 9.9 to 10.2 gold, and no gem.
		Run ("wait 10", "press Present", "wait 1");
		Assert.InRange (GM.GoldValue (), 9.9, 10.2);
		Assert.Equal (0, GM.GemInt ());
		Assert.False (Find ("Present").activeSelf);
		// Timers saved before a restart make the next present pay 300 to 302 gold and one gem.
		ES2.Save<float> (1000, "MerchantTimerGold");
		ES2.Save<float> (1200, "MerchantTimerGem");
		Program.Start ();
		ToTown ();
		double before = GM.GoldValue ();
		Run ("press Present", "wait 1");
		Assert.InRange (GM.GoldValue () - before, 300, 302);
		Assert.Equal (1, GM.GemInt ());
	}

	[Fact]
	public void StageSelectShowsUnlockedStagesAndLoadsTheBattle ()
	{
		PlayerPrefs.SetInt ("StageUnlock", 3);
		Program.Start ();
		ToTown ();
		Run ("press UIManager DispalyIndivisualMenuDirect 5", "wait 0.3");
		// StageUnlock 3 shows exactly three of the sixteen stage buttons. Stage3 is still fading
		// in Main at 0.5 seconds and in Battle by 1.1, at stage 3, wave 1 of 5.
		Assert.Equal (3, Enumerable.Range (1, 16).Count (i => Find ("Stage" + i).activeSelf));
		Run ("press Stage3 StageStart", "wait 0.5");
		Assert.Equal ("Main", Engine.SceneName);
		Run ("wait 0.6");
		Assert.Equal ("Battle", Engine.SceneName);
		Assert.Equal (3, PlayerPrefs.GetInt ("Stage"));
		Assert.Equal ("1/5", TextOf ("WaveText"));
	}

	[Fact]
	public void AdsManagerSetsItsStartOfVideoHandlerOnTheAdObject ()
	{
		// The ad utility's start-of-video handler is a delegate whose Target is the AdsManager
		// instance, and that manager is active.
		var handler = Get<AdfurikunMovieRewardUtility> ("AdfurikunMovieRewardUtility").onStartPlaying;
		Assert.IsType<AdsManager> (handler.Target);
		Assert.True (Find ("AdsManager").activeInHierarchy);
	}
}
