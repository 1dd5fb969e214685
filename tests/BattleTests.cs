/*
 * Drives battles end to end through the shared Game harness. Each test loads a stage and wave with
 * ToBattle, which restarts the program, walks through the title into town and then loads the
 * Battle scene. It then advances frames with typed commands such as wait, touch and press. Player,
 * Enemies and GM are looked up in the hierarchy again on every access, so a test always sees the
 * current objects, and private values such as curHP are read through Field by reflection. Save
 * keys are set before ToBattle, and the loaded battle is expected to reflect them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 14-23: the battle.</summary>
public class BattleTests : Game
{
	[Fact]
	public void StageAndWaveSpawnTheirEnemiesSurvivalResumesAndTheTreasureShipJoins ()
	{
		// Stage 1 wave 5 shows the wave as 5/5, with five enemies and exactly one elite among
		// them.
		ToBattle (1, 5);
		Assert.Equal ("5/5", TextOf ("WaveText"));
		Assert.Equal (5, Enemies.Length);
		Assert.Single (Enemies, e => e.elite);
		// Survival 10 and a TreasureShipTimer of 300, saved before loading stage 16, switch the
		// wave text to the bare number and add one ship beyond the seven enemies. That extra ship
		// is checked as the last entry of the list.
		PlayerPrefs.SetInt ("Survival", 10);
		ES2.Save<float> (300, "TreasureShipTimer");
		ToBattle (16, 1);
		Assert.Equal ("10", TextOf ("WaveText"));
		Assert.Equal (7 + 1, Enemies.Length);
		Assert.Equal (37, Field<int> (Enemies.Last (), "enemyID"));
		// With Alive set, the saved SurvivalWave of 12 is shown instead of the Survival value, and
		// that wave has four enemies.
		PlayerPrefs.SetInt ("Alive", 1);
		PlayerPrefs.SetInt ("SurvivalWave", 12);
		ToBattle (16, 1);
		Assert.Equal ("12", TextOf ("WaveText"));
		Assert.Equal (4, Enemies.Length);
	}

	/// <summary>
	/// Counts hierarchy objects by exact name; the firing and skill checks use it to tell how many
	/// balls, areas, panels or ships a step has produced.
	/// </summary>
	static int Count (string name) => Program.Hierarchy ().Count (g => g.name == name);

	/// <summary>Equips a weapon of the given type in each slot, aimed true.</summary>
	static void Arm (int type1, int type2)
	{
		// Both weapons are made with the same arguments except the type, so the two slots differ
		// by weapon type alone.
		var first = GM.CreateNewWeapon (1, false, 0, type1, 0, 15);
		var second = GM.CreateNewWeapon (1, false, 0, type2, 0, 15);
		first.equippedSlot = 1;
		second.equippedSlot = 2;
		first.accuracy = second.accuracy = 100;
		// Replacing the whole inventory with just these two makes them the only weapons holding a
		// slot before EquipWeapon is called.
		GM.inventoryWeaponList = new System.Collections.Generic.List<Weapon> { first, second };
		Player.EquipWeapon ();
	}

	/// <summary>Holds the enemies still and silent, the first one just in front of the player.</summary>
	static EnemyShip EnemyInFront ()
	{
		// Idle state and zero velocity on every enemy keep each ship where the test places it.
		foreach (var enemy in Enemies) {
			enemy.currentState = EnemyShip.State.Idle;
			enemy.GetComponent<Rigidbody2D> ().velocity = new Vector2 (0f, 0f);
		}
		var target = Enemies [0];
		// The target sits 0.8 units to the player's right, and the others are parked together at
		// (5, 2), out of the way of shots aimed at it.
		target.transform.position = Player.transform.position + new Vector3 (0.8f, 0f, 0f);
		foreach (var other in Enemies.Skip (1)) other.transform.position = new Vector3 (5f, 2f, 0f);
		return target;
	}

	[Fact]
	public void ATouchFiresTheCurrentWeaponWhoseBallsDamageAnEnemy ()
	{
		ToBattle ();
		Arm (0, 3);
		// The 1.2-second wait lets the battle finish starting before the first shot.
		Run ("wait 1.2");
		var target = EnemyInFront ();
		// ScreenOf turns the target's world position into the pixel the touch command takes, using
		// the main camera's position and orthographic size.
		Run ("touch " + ScreenOf (target.transform.position));
		Assert.Equal (1, Count ("CannonBall"));
		// One ball is already gone, so the full load is the ammo left plus one, and the HUD reads
		// left/full: with 4 left, max is 5 and the text is 4/5.
		int max = Player.currentAmmo [0] + 1;
		Assert.Equal ((max - 1) + "/" + max, TextOf ("Weapon1Ammo"));
		// Damage comes when the ball lands, not at the touch, so up to two seconds of frames (120
		// steps) run until curHP drops below maxHP.
		Assert.True (WaitUntil (() => Field<double> (target, "curHP") < Field<double> (target, "maxHP"), 2));
		// Firing every ball reloads the weapon.
		while (Player.currentAmmo [0] > 0) Run ("wait 0.6", "touch " + ScreenOf (target.transform.position));
		// Reloading is already set right after the last ball; the up-to-six-second wait covers the
		// reload, after which the ammo is back at the full load.
		Assert.True (Player.weaponReloading [0]);
		Assert.True (WaitUntil (() => !Player.weaponReloading [0], 6));
		Assert.Equal (max, Player.currentAmmo [0]);
		// The falconet fires six balls, the mortar three balls and one area.
		Run ("press Player WeaponSwitch", "wait 1");
		Run ("touch " + ScreenOf (target.transform.position));
		// The switch has moved the current weapon to index 1, the second slot.
		Assert.Equal (1, Player.currentWeapon);
		Assert.Equal (6, Count ("FalconetBall"));
		// Re-arming changes what the slots hold, and a further switch selects the mortar before
		// its balls and area are counted.
		Arm (1, 3);
		Run ("press Player WeaponSwitch", "wait 1");
		Run ("touch " + ScreenOf (target.transform.position));
		Assert.Equal (3, Count ("MortarBall"));
		Assert.Equal (1, Count ("MortarArea"));
	}

	[Fact]
	public void EnemiesWaitThenSailAndShootAndTheirBallsHurtThePlayer ()
	{
		ToBattle ();
		var enemy = Enemies [0];
		var start = enemy.transform.position;
		// The 0.9 and 0.2 waits bracket the moment an enemy leaves Idle, so the switch to Attack
		// falls between the two checks.
		Run ("wait 0.9");
		Assert.Equal (EnemyShip.State.Idle, enemy.currentState);
		Run ("wait 0.2");
		Assert.Equal (EnemyShip.State.Attack, enemy.currentState);
		double lowest = Player.maxHP;
		// lowest keeps the smallest HP seen on any frame, so a hit still counts if regeneration
		// has raised curHP again by the next check. Up to 60 seconds are allowed for a loss of
		// more than 1 HP.
		Assert.True (WaitUntil (() => (lowest = System.Math.Min (lowest, Player.curHP)) < Player.maxHP - 1, 60));
		Assert.NotEqual (start, enemy.transform.position);
		// The HP bar is a private Image; a fillAmount below 1 shows the loss reached the HUD.
		Assert.True (Field<Image> (Player, "hpBar").fillAmount < 1f);
		// Once the balls in flight have landed, the player regenerates.
		foreach (var e in Enemies) e.currentState = EnemyShip.State.Idle;
		Run ("wait 3");
		double hurt = Player.curHP;
		Run ("wait 1");
		// Full or sunk HP is also accepted, since a late ball or a complete regeneration can leave
		// no rise to measure in that last second.
		Assert.True (Player.curHP > hurt || Player.curHP >= Player.maxHP || Player.curHP <= 0);
	}

	[Fact]
	public void SinkingTheLastEnemyPaysGoldShowsVictoryAndWave5UnlocksTheNextStage ()
	{
		ToBattle (1, 5);
		Run ("wait 1");
		// Each enemy is sunk by a 1e9 damage call without a weapon, and gold must rise by exactly
		// that ship's shipGold, to three decimals, each time.
		foreach (var enemy in Enemies) {
			double pay = enemy.shipGold;
			double gold = GM.GoldValue ();
			enemy.Damaged (null, 1e9, 0f, 0);
			Assert.Equal (gold + pay, GM.GoldValue (), 3);
		}
		Assert.Empty (GM.enemyObjList);
		// After the last sinking the victory screen offers Next and not Respawn, and clearing wave
		// 5 of stage 1 sets StageUnlock to 2.
		Assert.True (Find ("VictoryScreen").activeSelf);
		Assert.True (Find ("VictoryTitle").activeSelf);
		Assert.True (Find ("NextButton").activeSelf);
		Assert.False (Find ("RespawnButton").activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("StageUnlock"));
		Run ("wait 2");
		// Two more seconds let the sunk hulls leave the hierarchy altogether.
		Assert.DoesNotContain (Program.Hierarchy (), g => g.name == "EnemyShip");
	}

	[Fact]
	public void ASkillPanelSailedOverStartsItsSkillUntilItsDurationEnds ()
	{
		ToBattle ();
		Run ("wait 1.2");
		foreach (var e in Enemies) e.currentState = EnemyShip.State.Idle;
		// The first skill panel is awaited with the enemies idled. Its skill is then overwritten
		// with skill list entry 4, so the test knows which skill sailing over it starts.
		Assert.True (WaitUntil (() => Count ("SkillPanel") == 1, 6));
		var panel = Find ("SkillPanel");
		panel.GetComponent<SkillPanel> ().skill = GM.skillList [4];
		Run ("wait 2.2");
		Player.transform.position = panel.transform.position;
		Run ("wait 0.1");
		// panel == null shows the panel was removed once the ship reached it.
		Assert.True (panel == null);
		Assert.True (GM.skillFog);
		Assert.True (Find ("Fog").activeSelf);
		// Ten seconds outlast the fog, so skillFog is off again.
		Run ("wait 10");
		Assert.False (GM.skillFog);
		// Upwind shows its wind, and a whirlpool hurts the enemies that touch it until it goes.
		var enemy = Enemies [0];
		enemy.transform.position = Player.transform.position;
		// Starting skills by id bypasses the panels; 11 and 13 are the two checked below, with the
		// enemy moved onto the player first.
		Player.StartSkill (11);
		Player.StartSkill (13);
		Run ("wait 1.1");
		Assert.True (GM.skillUpwind);
		Assert.Equal (1f, Get<SpriteRenderer> ("Wind0").color.a);
		Assert.True (Field<double> (enemy, "curHP") < Field<double> (enemy, "maxHP"));
		Assert.Equal (1, Count ("Whirlpool"));
		// After 21 seconds both have ended: the wind sprite's alpha is back to 0 and no whirlpool
		// remains.
		Run ("wait 21");
		Assert.False (GM.skillUpwind);
		Assert.Equal (0f, Get<SpriteRenderer> ("Wind0").color.a);
		Assert.Equal (0, Count ("Whirlpool"));
		// Every one of the 18 skills starts and ends (the ship kept afloat, away from new panels).
		Player.maxHP = Player.curHP = 1e9;
		Player.transform.position = new Vector3 (0f, -5f, 0f);
		for (int id = 0; id < 18; id++) Player.StartSkill (id);
		// skillisActive is a private array with one flag per skill. Every flag must be set right
		// after the 18 starts and all must be clear within 50 seconds.
		Assert.All (Field<bool[]> (Player, "skillisActive"), Assert.True);
		Run ("wait 50");
		Assert.All (Field<bool[]> (Player, "skillisActive"), Assert.False);
	}

	[Fact]
	public void ThePlayerSinksIntoGameOverAndRespawnsForAGem ()
	{
		ToBattle ();
		// A weapon with 1e9 damage sinks the player in one call, and the game-over screen then
		// offers Respawn and not Next.
		var blow = GM.CreateNewWeapon (1, false);
		blow.damage = 1e9;
		Player.Damaged (blow, 0f, false, 0);
		Assert.True (Find ("GameOverTitle").activeSelf);
		Assert.True (Find ("RespawnButton").activeSelf);
		Assert.False (Find ("NextButton").activeSelf);
		// Pressing Respawn without gems leaves the victory screen up. With one gem the respawn
		// spends it, hides the screen and restores HP to the maximum.
		Run ("wait 1.5", "press RespawnButton");
		Assert.True (Find ("VictoryScreen").activeSelf);
		GM.GetGem (1);
		Run ("press RespawnButton");
		Assert.Equal (0, GM.GemInt ());
		Assert.False (Find ("VictoryScreen").activeSelf);
		Assert.Equal (Player.maxHP, Player.curHP);
	}

	[Fact]
	public void PauseStopsTimeResumeRestartsItAndBackReturnsToTown ()
	{
		ToBattle ();
		// Pausing sets timeScale to 0, so two seconds of frames leave the first enemy exactly
		// where it was.
		Run ("press PauseButton");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Find ("PauseScreen").activeSelf);
		var enemy = Enemies [0].transform.position;
		Run ("wait 2");
		Assert.Equal (enemy, Enemies [0].transform.position);
		Run ("press ResumeButton");
		Assert.Equal (1f, Time.timeScale);
		// PauseBackButton leads back to Main after the 1.2-second transition, with timeScale
		// restored to 1.
		Run ("press PauseButton", "press PauseBackButton", "wait 1.2");
		Assert.Equal ("Main", Engine.SceneName);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void NextGoesToTheNextWaveOrStageAndAgainRepeatsTheWave ()
	{
		// Clearing stage 2 wave 4 and pressing Next gives wave 5 with the boss music. Clearing
		// that moves to stage 3 wave 1 with the normal music, and Again reloads Battle on the same
		// stage and wave.
		ToBattle (2, 4);
		foreach (var enemy in Enemies) enemy.Damaged (null, 1e9, 0f, 0);
		Run ("wait 1.5", "press NextButton", "wait 1.2");
		Assert.Equal ("5/5", TextOf ("WaveText"));
		Assert.Equal ("BossBattle", BattleManager.audioObj.GetComponent<AudioSource> ().clip.name);
		foreach (var enemy in Enemies) enemy.Damaged (null, 1e9, 0f, 0);
		Run ("wait 1.5", "press NextButton", "wait 1.2");
		Assert.Equal (3, PlayerPrefs.GetInt ("Stage"));
		Assert.Equal ("1/5", TextOf ("WaveText"));
		Assert.Equal ("NormalBattle", BattleManager.audioObj.GetComponent<AudioSource> ().clip.name);
		foreach (var enemy in Enemies) enemy.Damaged (null, 1e9, 0f, 0);
		Run ("wait 1.5", "press AgainButton", "wait 1.2");
		Assert.Equal ("Battle", Engine.SceneName);
		Assert.Equal ("1/5", TextOf ("WaveText"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Stage"));
	}

	[Fact]
	public void TheUnlockedFollowerShipFightsTakesHitsAndHealsAndAGhostShipJoinsForAWhile ()
	{
		// FollowerShip saved as 1 before loading puts the follower in the battle, and a player HP
		// of 1e12 keeps the player afloat while it is watched.
		ES2.Save<int> (1, "FollowerShip");
		ToBattle ();
		Player.maxHP = Player.curHP = 1e12;
		var follower = Get<FollowerShip> ("FollowerShip");
		Assert.True (follower.gameObject.activeSelf);
		// A SwivelBall appearing within six seconds, together with the Attack state, is taken as
		// the follower fighting.
		Assert.True (WaitUntil (() => Count ("SwivelBall") > 0, 6));
		Assert.Equal (FollowerShip.State.Attack, follower.currentState);
		var blow = GM.CreateNewWeapon (1, false);
		blow.damage = 1e9;
		follower.Damaged (blow, 0f, false, 0);
		Assert.Equal (FollowerShip.State.Dead, follower.currentState);
		// A sunk follower is back in Attack within 21 seconds, with curHP at maxHP.
		Assert.True (WaitUntil (() => follower.currentState == FollowerShip.State.Attack, 21));
		Assert.Equal (Field<double> (follower, "maxHP"), Field<double> (follower, "curHP"));
		// The start crew's random skill power and duration bonuses are left out.
		GM.boostedSkillPower = GM.boostedSkillDuration = 0f;
		// With the bonuses zeroed, level 2 of skill 17 gives a damage that can be predicted
		// exactly.
		GM.skillList [17].lv = 2;
		Player.StartSkill (17);
		Run ("wait 0.1");
		Assert.Equal (1, Count ("GhostShip"));
		// Its shots carry 10% of the captain's HP, plus 10% of that a skill level.
		Run ("wait 1.5");
		// Worked through, 10% of captainHP times (1 + 0.1 × 2 levels) gives a ratio of 1.2, hence
		// the window of 1.199 to 1.201.
		Assert.InRange (Get<FollowerShip> ("GhostShip").equippedWeapon.damage / (GM.captainHP * 0.1), 1.199, 1.201);
		// About 22 seconds after it was summoned, the ghost ship is gone.
		Run ("wait 20.5");
		Assert.Equal (0, Count ("GhostShip"));
		// The player and the last enemy sink together: after the respawn, the sunk follower stays
		// down until healed, then follows the player. Enemy fire may have sunk it meanwhile.
		Assert.True (WaitUntil (() => follower.currentState != FollowerShip.State.Dead, 21));
		// The follower sinks first, then the player is cut to 1 HP and sunk, then every enemy, so
		// the respawn happens with the follower already down.
		follower.Damaged (blow, 0f, false, 0);
		Player.curHP = 1;
		Player.Damaged (blow, 0f, false, 0);
		foreach (var enemy in Enemies) enemy.Damaged (null, 1e9, 0f, 0);
		// One gem pays for the respawn pressed next.
		GM.GetGem (1);
		Run ("wait 1.5", "press RespawnButton", "wait 1");
		Assert.Equal (FollowerShip.State.Dead, follower.currentState);
		// Within 20 seconds the follower comes back, straight into Following rather than Attack.
		Assert.True (WaitUntil (() => follower.currentState != FollowerShip.State.Dead, 20));
		Assert.Equal (FollowerShip.State.Following, follower.currentState);
		// The last four seconds run frames with the follower following, so any engine error raised
		// there fails the test in Dispose.
		Run ("wait 4");
	}
}
