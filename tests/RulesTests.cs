/*
 * Pins down the game's numeric and state rules one at a time: number formatting, weapon creation,
 * slot swapping, button gating, damage and gold arithmetic, status-effect windows, survival wave
 * scaling and item drops. Most tests call GameManager, ship or enemy methods directly rather than
 * pressing UI buttons. Private fields are written with Set and read with Field. A random part of a
 * result is either forced by setting a chance to -1 or 1 or checked against a range around the
 * expected value.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on, where a fault would hide.</summary>
public class RulesTests : Game
{
	/// <summary>
	/// Below 1000 the value is shown whole with the fraction dropped, so 999.9 gives 999. From
	/// there each factor of 1000 moves to the next suffix with two decimals: 999990 is 999.99 K and
	/// 2e63 is 2.00 V.
	/// </summary>
	[Fact]
	public void FormatNumberDoubleSwitchesUnitAtEachThousand ()
	{
		ToTown ();
		Assert.Equal ("999", GM.FormatNumberDouble (999.9));
		Assert.Equal ("1.00 K", GM.FormatNumberDouble (1000));
		Assert.Equal ("999.99 K", GM.FormatNumberDouble (999990));
		Assert.Equal ("1.00 M", GM.FormatNumberDouble (1e6));
		Assert.Equal ("1.50 B", GM.FormatNumberDouble (1.5e9));
		Assert.Equal ("1.00 T", GM.FormatNumberDouble (1e12));
		Assert.Equal ("1.00 q", GM.FormatNumberDouble (1e15));
		Assert.Equal ("1.00 Q", GM.FormatNumberDouble (1e18));
		Assert.Equal ("2.00 V", GM.FormatNumberDouble (2e63));
	}

	[Fact]
	public void CreatedWeaponsHaveOneSkillMorePerRaritySortedById ()
	{
		ToTown ();
		for (int rarity = 0; rarity < 5; rarity++) {
			// For rarities 0 to 4 a weapon has rarity + 1 skill ids other than 100, in ascending
			// order, and keeps the type and graphic passed in. The true argument gives rarity 4.
			var w = GM.CreateNewWeapon (5, false, rarity, 2, 3, 0);
			int[] ids = { w.skill1ID, w.skill2ID, w.skill3ID, w.skill4ID, w.skill5ID };
			Assert.Equal (rarity + 1, ids.Count (id => id != 100));
			Assert.Equal (ids.OrderBy (id => id), ids);
			Assert.Equal (Weapon.WeaponType.Swivel, w.weaponType);
			Assert.Equal (3, w.graphicID);
		}
		Assert.Equal (4, GM.CreateNewWeapon (1, true).rarity);
	}

	[Fact]
	public void EquippingIntoTheOtherSlotSwapsTheTwo ()
	{
		ToTown ();
		GM.GetWeapon (GM.CreateNewWeapon (1, false));
		// Putting the second weapon into slot 1 turns 1, 2, 0 into 2, 1, 0. The weapon that held
		// the target slot takes the mover's old slot, or 0 if the mover had none, and the result
		// survives a restart.
		GM.EquipWeaponSlot1 (1);
		Assert.Equal (new [] { 2, 1, 0 }, GM.inventoryWeaponList.Select (w => w.equippedSlot));
		GM.EquipWeaponSlot2 (2);
		Assert.Equal (new [] { 0, 1, 2 }, GM.inventoryWeaponList.Select (w => w.equippedSlot));
		Program.Start ();
		ToTown ();
		Assert.Equal (new [] { 0, 1, 2 }, GM.inventoryWeaponList.Select (w => w.equippedSlot));
	}

	[Fact]
	public void AClickDoesNothingWhileItsButtonIsOff ()
	{
		// The start button is pressed before its delay has passed, so the scene stays Title. In
		// town, the buy and exchange presses without funds leave gold, gems and the two starting
		// weapons unchanged, and the refused click is printed.
		Run ("press StartButton", "wait 2");
		Assert.Equal ("Title", Engine.SceneName);
		ToTown ();
		Run ("press UIManager DispalyIndivisualMenuDirect 1", "wait 0.3", "press WeaponItem:1 ShowDetail", "press WeaponBuyButton");
		Run ("press UIManager DispalyIndivisualMenuDirect 6", "wait 0.3", "press GoldExchangeButton");
		Assert.Equal (0d, GM.GoldValue ());
		Assert.Equal (0, GM.GemInt ());
		Assert.Equal (2, GM.inventoryWeaponList.Count);
		Assert.Contains ("GoldExchangeButton is not interactable", printed);
	}

	[Fact]
	public void UnlockingAShipNeedsItsGold ()
	{
		ToTown ();
		// Without gold the unlock press does nothing. The button is refreshed by
		// CheckShipPanelRequiredGold: at 499 gold it is still off, at 500 it turns on, while the
		// merchant unlock stays off.
		Run ("press UIManager DispalyIndivisualMenuDirect 0", "wait 0.3", "press FollowerShipUnlock Unlock");
		Assert.False (Get<Button> ("FollowerShipUnlock").interactable);
		Assert.False (Find ("FollowerShip").activeSelf);
		GM.GetGold (499);
		GM.CheckShipPanelRequiredGold ();
		Assert.False (Get<Button> ("FollowerShipUnlock").interactable);
		GM.GetGold (1);
		GM.CheckShipPanelRequiredGold ();
		Assert.True (Get<Button> ("FollowerShipUnlock").interactable);
		Assert.False (Get<Button> ("MerchantShipUnlock").interactable);
	}

	/// <summary>
	/// A default level-1 weapon with its damage overwritten, so blows differ only in damage.
	/// </summary>
	static Weapon Blow (double damage)
	{
		var w = GM.CreateNewWeapon (1, false);
		w.damage = damage;
		return w;
	}

	/// <summary>
	/// Resets the enemy to 1e6 of 1e6 HP, runs the hit and returns the HP taken, so each blow is
	/// measured from the same full start.
	/// </summary>
	static double Loss (EnemyShip enemy, System.Action hit)
	{
		Set (enemy, "curHP", 1e6);
		Set (enemy, "maxHP", 1e6);
		hit ();
		return 1e6 - Field<double> (enemy, "curHP");
	}

	static void Set (object target, string field, object value) => Build.Set (target, field, value);

	[Fact]
	public void EnemyDamageCritsPaysEliteBonusAndGoldRushAndSinksOnce ()
	{
		ToBattle ();
		var enemy = Enemies [0];
		// A criticalChance of -1 rules crits out and 1 forces them. A 100 blow then takes 95 to
		// 105, or 150 ±5% (142.5 to 157.5), and vsEliteDamage 1 against an elite doubles the plain
		// blow to 190 to 210.
		GM.criticalChance = -1f;
		Assert.InRange (Loss (enemy, () => enemy.Damaged (Blow (100), 0, 0f, 0)), 95, 105);
		GM.criticalChance = 1f;
		Assert.InRange (Loss (enemy, () => enemy.Damaged (Blow (100), 0, 0f, 0)), 142.5, 157.5);
		GM.criticalChance = -1f;
		enemy.elite = true;
		GM.vsEliteDamage = 1f;
		Assert.InRange (Loss (enemy, () => enemy.Damaged (Blow (100), 0, 0f, 0)), 190, 210);
		enemy.elite = false;
		GM.skillGoldRush = true;
		enemy.shipGold = 1e6;
		double gold = GM.GoldValue ();
		double loss = Loss (enemy, () => enemy.Damaged (Blow (1000), 0, 0f, 0));
		// With gold rush the gold gained matches the HP taken, rounded down, within 1.
		Assert.InRange (GM.GoldValue () - gold, System.Math.Floor (loss) - 1, System.Math.Floor (loss));
		GM.skillGoldRush = false;
		// Sinking pays the ship's gold once, and a killing ball that stuns and burns leaves the
		// wreck sunk and unburnt; later balls pass through it.
		enemy.shipGold = 50;
		gold = GM.GoldValue ();
		int left = GM.enemyObjList.Count;
		var burning = Blow (2e6);
		burning.burn = burning.stun = 1f;
		// A 2e6 ball exceeds the enemy's remaining HP of about 1e6, and it is launched from 0.04
		// units above the enemy toward it, so it hits within the 0.1-second wait.
		Object.Instantiate (GM.cannonBallPrefab, enemy.transform.position + new Vector3 (0f, 0.04f, 0f), Quaternion.identity).GetComponent<CannonBall> ().Launch (burning, enemy.transform.position, 1f, false);
		Run ("wait 0.1");
		Assert.Equal (gold + 50, GM.GoldValue ());
		Assert.Equal (left - 1, GM.enemyObjList.Count);
		Assert.Equal (EnemyShip.State.Dead, enemy.currentState);
		Assert.False (enemy.statusEffectBurn);
		// This second ball gets a weapon but no Launch. After 0.1 seconds on the wreck, gold and
		// the enemy count are unchanged and its CannonBall is still there.
		var ball = Object.Instantiate (GM.cannonBallPrefab, enemy.transform.position + new Vector3 (0f, 0.04f, 0f), Quaternion.identity);
		ball.GetComponent<CannonBall> ().weapon = Blow (100);
		Run ("wait 0.1");
		Assert.Equal (gold + 50, GM.GoldValue ());
		Assert.Equal (left - 1, GM.enemyObjList.Count);
		Assert.NotNull (ball.GetComponent<CannonBall> ());
	}

	[Fact]
	public void PlayerDamageIsLessItsDefHalvedByTheDefenceSkillAndNeverNegative ()
	{
		ToBattle ();
		// With block off and DEF 20, a 120 blow takes 120 - 20 = 100 (±5%). Skill 5 halves that to
		// 47.5 to 52.5, and a 10 blow, under the DEF, takes nothing rather than adding HP.
		Set (Player, "blockChance", 0f);
		Player.shipDEF = 20;
		double before = Player.curHP = 1e6;
		Player.Damaged (Blow (120), 0f, false, 0);
		Assert.InRange (before - Player.curHP, 95, 105);
		Player.StartSkill (5);
		before = Player.curHP;
		Player.Damaged (Blow (120), 0f, false, 0);
		Assert.InRange (before - Player.curHP, 47.5, 52.5);
		before = Player.curHP;
		Player.Damaged (Blow (10), 0f, false, 0);
		Assert.Equal (before, Player.curHP);
	}

	[Fact]
	public void AStatusEffectDoesNotTakeAgainInsideItsResistanceWindow ()
	{
		ToBattle ();
		var enemy = Enemies [0];
		// A 5-second burn has ended after 5.1 seconds, a new burn right away is refused, and after
		// ten more seconds it takes again. A 1-second stun behaves the same way: it idles the
		// enemy, Attack returns, and an immediate second stun is refused.
		enemy.Burn (5f, 1);
		Assert.True (enemy.statusEffectBurn);
		Run ("wait 5.1");
		Assert.False (enemy.statusEffectBurn);
		enemy.Burn (5f, 1);
		Assert.False (enemy.statusEffectBurn);
		Run ("wait 10");
		enemy.Burn (5f, 1);
		Assert.True (enemy.statusEffectBurn);
		enemy.StunStart (1f);
		Assert.Equal (EnemyShip.State.Idle, enemy.currentState);
		Run ("wait 1.1");
		Assert.Equal (EnemyShip.State.Attack, enemy.currentState);
		enemy.StunStart (1f);
		Assert.Equal (EnemyShip.State.Attack, enemy.currentState);
	}

	[Fact]
	public void SurvivalWavesPast100RepeatTheFirstHundredAtHigherLevels ()
	{
		PlayerPrefs.SetInt ("Survival", 101);
		// The wave text shows the survival number as it is past 100. Wave 101 has three enemies,
		// all at level 176, and wave 200 has twelve, the first at level 272.
		ToBattle (16, 1);
		Assert.Equal ("101", TextOf ("WaveText"));
		Assert.Equal (new [] { 176, 176, 176 }, Enemies.Select (e => Field<int> (e, "enemyLV")));
		PlayerPrefs.SetInt ("Survival", 200);
		ToBattle (16, 1);
		Assert.Equal (12, Enemies.Length);
		Assert.Equal (272, Field<int> (Enemies [0], "enemyLV"));
	}

	[Fact]
	public void ASunkEnemyMayDropAnItemThatIsSaved ()
	{
		ToBattle ();
		// An itemDrop of 1 makes the drop certain. The new weapon or crew is in the inventory and
		// already in the saved lists, and one SkillImage object is in the hierarchy.
		GM.itemDrop = 1f;
		int items = GM.inventoryWeaponList.Count + GM.inventoryCrewList.Count;
		Enemies [0].Damaged (null, 1e9, 0f, 0);
		Assert.Equal (items + 1, GM.inventoryWeaponList.Count + GM.inventoryCrewList.Count);
		Assert.Equal (items + 1, ES2.LoadList<Weapon> ("InventoryWeapon").Count + ES2.LoadList<Crew> ("InventoryCrew").Count);
		Assert.Equal (1, Program.Hierarchy ().Count (g => g.name == "SkillImage"));
	}
}
