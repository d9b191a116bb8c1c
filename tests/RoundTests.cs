/*
 * Plays rounds started from the main menu and checks shared state, scene objects, draws and
 * console lines as time passes: deer spawning and walking, the gun screen, winning and losing,
 * pausing, the soldier, the attacker and falling bombs. Deer are found by their stag tag.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : Play
{
	/// <summary>Plays the level from the main menu: Play, back from the highest unlocked card to its
	/// own, then Play on it.</summary>
	void Round (int level, int unlocked = 0)
	{
		// The larger value keeps the chosen level unlocked; Round (1, 3) stores 3, so the level
		// select opens on card 3.
		PlayerPrefs.SetInt ("unlockLevel", Math.Max (level, unlocked));
		Run ("click 200 280");
		// One back click per card above the target: cards 3 and 2 for Round (1, 3), and none with
		// the default of zero.
		for (int card = unlocked; card > level; card--) {
			Run ("click 200 230");
		}
		Run ("click 400 370");
	}

	static GameObject[] Deer () => GameObject.FindGameObjectsWithTag ("stag");

	/// <summary>
	/// Null while no bar is drawn; SingleOrDefault throws if two draws start that way.
	/// </summary>
	static string Bar () => Engine.Draws.SingleOrDefault (d => d.StartsWith ("box bar "));

	/// <summary>
	/// Invariant formatting keeps the dot as the decimal mark under any culture, giving commands
	/// such as look 1.5 0 2.
	/// </summary>
	static string At (string command, Vector3 point) => FormattableString.Invariant ($"{command} {point.x} {point.y} {point.z}");

	[Fact]
	public void RoundSetsUpByLevelAndSpawnsWalkingDeer ()
	{
		Round (9);
		Run ("wait 1.1");
		Assert.Equal ("skb5", RenderSettings.skybox.name);
		Assert.Equal (59, HealthBar.maxHealth);
		Assert.True (Shown ("SecondGroup"));
		Assert.Empty (Deer ());
		Run ("key F1", "wait 7");
		GameObject deer = Assert.Single (Deer ());
		Vector3 start = deer.transform.position;
		Run ("wait 1");
		Assert.Equal ("walk", deer.GetComponent<Animation> ().playing);
		Assert.NotEqual (start, deer.transform.position);
	}

	[Fact]
	public void SpawningStopsAfterLevelPlusThreeDeerAndSkipsWhilePaused ()
	{
		Round (1);
		Run ("key F1", "wait 2");
		Assert.InRange (HealthBar.maxHealth, 61, 100);
		Vector3 at = Assert.Single (Deer ()).transform.position;
		// While paused, the one deer must hold its position and none may spawn for seven seconds.
		Run ("key Escape", "wait 7");
		Assert.Equal (at, Assert.Single (Deer ()).transform.position);
		Run ("key Escape", "wait 40");
		// Four deer at level 1 is the cap of level plus three.
		Assert.Equal (4, Deer ().Length);
	}

	[Fact]
	public void GunScreenOpensAtStartAndGunOneStartsPlay ()
	{
		Round (1);
		Run ("wait 0.1");
		Assert.Contains ("button gun1 200 168 160 96", Engine.Draws);
		Assert.Contains ("button locked 400 182.4 120 96", Engine.Draws);
		// The locked button spans x 400 to 520 and y 182.4 to 278.4, so this click hits it and the
		// gun screen stays open.
		Run ("click 450 200", "wait 0.1");
		Assert.True (Global.selectGuns);
		Run ("click 250 200");
		Assert.False (Global.selectGuns);
		Assert.True (Shown ("Gun1"));
		Assert.False (Shown ("Gun2"));
		Assert.True (GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled);
	}

	[Theory]
	[InlineData (1, 2)]
	[InlineData (3, 3)]
	public void ThreeKillsAtLevelOneWinAndNextUnlocksLevelTwoButKeepsHigherProgress (int unlocked, int unlockedAfter)
	{
		// Winning level 1 raises unlockLevel from 1 to 2, but a saved 3 must stay 3.
		Round (1, unlocked);
		Run ("key F1", "wait 16");
		Assert.Equal (3, Deer ().Length);
		// The six-shot cap ends the loop if shots keep missing.
		for (int shots = 0; Deer ().Length > 0 && shots < 6; shots++) {
			Run (At ("look", Deer () [0].transform.position), "fire");
		}
		Assert.Equal (3, Global.deadCount);
		Assert.Empty (Deer ());
		Run ("wait 5.5");
		Assert.True (Shown ("pn_next"));
		Run ("press pn_next 3");
		Assert.Equal (1, Application.loadedLevel);
		// Reassigning the path drops the cached values, so the next reads come from the file.
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal (unlockedAfter, PlayerPrefs.GetInt ("unlockLevel"));
		Assert.Equal (2, PlayerPrefs.GetInt ("selectedLevel"));
	}

	[Fact]
	public void EmptyTimerWithDeerLeftLosesTheRound ()
	{
		Round (2);
		Run ("key F1", "wait 2");
		string bar = Bar ();
		Run ("wait 1");
		Assert.NotEqual (bar, Bar ());
		// At 88 seconds the attack flag is set, but the died panel only appears within two more
		// seconds.
		Run ("wait 85");
		Assert.True (Global.attack);
		Assert.False (Shown ("pn_died"));
		Run ("wait 2");
		Assert.True (Shown ("pn_died"));
		Run ("press pn_died 1");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void EscapePausesAndEscapeOrResumeGoesOn ()
	{
		Round (1);
		Run ("key F1", "key Escape");
		Assert.True (Shown ("pn_pause"));
		Assert.False (Shown ("Gun1"));
		Assert.Null (Bar ());
		Assert.False (GameObject.Find ("MainGame").GetComponent<RadarSystem> ().enabled);
		Run ("move 5 0 5", "key Escape", "wait 1");
		Assert.Equal (new Vector3 (0, 0, 0), GameObject.Find ("Player").transform.position);
		Assert.False (Shown ("pn_pause"));
		Assert.True (Shown ("Gun1"));
		string bar = Bar ();
		Run ("wait 1");
		Assert.NotEqual (bar, Bar ());
		Run ("key Escape", "press pn_pause 3", "wait 0.1");
		Assert.False (Shown ("pn_pause"));
		Assert.NotNull (Bar ());
		Run ("key Escape", "press pn_pause 2");
		// One load of scene 2 comes from starting the round, the other from pause button 2.
		Assert.Equal (2, output.Count (l => l == "scene 2 loaded"));
	}

	[Fact]
	public void SoldierRunsInFiresAndFreezesWhilePaused ()
	{
		Round (1);
		GameObject soldier = GameObject.Find ("Soldier");
		Run ("wait 1");
		Assert.Equal ("runAnim", soldier.GetComponent<Animation> ().playing);
		Run ("wait 2.5");
		// After 3.5 seconds the soldier has run to an x between 29.5 and 30 and fired.
		Assert.InRange (soldier.transform.position.x, 29.5f, 30f);
		Assert.Contains (Engine.Live (), g => g.name == "Bullet(Clone)");
		Run ("key F1", "key Escape", "wait 0.1");
		Vector3 at = soldier.transform.position;
		Assert.Equal ("idleAnim", soldier.GetComponent<Animation> ().playing);
		Assert.False (Shown ("SoldierFire"));
		Run ("wait 1");
		Assert.Equal (at, soldier.transform.position);
	}

	[Fact]
	public void SoldierReloadTakesWhatIsLeftOfTheReserve ()
	{
		Round (1);
		EnemyController soldier = GameObject.Find ("Soldier").GetComponent<EnemyController> ();
		soldier.totalBullets = 10;
		// This takes at most 300 steps of 0.1 seconds, until the reserve of 10 is spent; a
		// magazine of 10 then shows the reload took what was left.
		for (int i = 0; soldier.totalBullets > 0 && i < 300; i++) {
			Run ("wait 0.1");
		}
		Assert.Equal (10, soldier.currentBulletsInMagazine);
		Assert.Equal ("reloadAnim", soldier.animation.playing);
	}

	[Fact]
	public void WalkingIntoTheAttackerEndsTheRound ()
	{
		Round (1);
		GameObject attacker = GameObject.Find ("Attacker");
		Run ("key F1", At ("move", attacker.transform.position));
		Assert.Contains ("texture kill-screen-effect 0 0 800 480", Engine.Draws);
		Assert.False (Shown ("Gun1"));
		Assert.StartsWith ("attack", attacker.GetComponent<Animation> ().playing);
		Run ("wait 2.1");
		Assert.True (Shown ("pn_died"));
	}

	[Fact]
	public void BombsFallAtTheBombPointsWithTheirSound ()
	{
		Round (1);
		Run ("key F1", "wait 5");
		var points = new[] { "BombPoint1", "BombPoint2", "BombPoint3" }.Select (n => GameObject.Find (n).transform.position).ToList ();
		var bombs = Engine.Live ().Where (g => g.name == "Bomb(Clone)").ToList ();
		Assert.True (bombs.Count >= 2);
		// Each bomb must sit exactly on a bomb point, with one blast sound per bomb.
		Assert.All (bombs, b => Assert.Contains (b.transform.position, points));
		Assert.Equal (bombs.Count, output.Count (l => l == "sound blast"));
	}
}
