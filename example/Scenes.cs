// The host's part of the game: scenes 0, 1 and 2 built as the game's scene files would build them,
// with blank placeholders, named for their fields, for its art and sound.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>Registers the three scenes by build index and loads the main menu.</summary>
	public static void Start ()
	{
		// Engine.Load looks a scene up by its index, so all three are registered before the Load
		// below. Load runs the builder while Engine holds Awake back, so every field set in these
		// builders is in place before any script's Awake.
		Engine.Register (0, "menu", Menu);
		Engine.Register (1, "levels", Levels);
		Engine.Register (2, "round", Round);
		Engine.Load (0);
	}

	static void Menu ()
	{
		// Each name fills customStyles at its position. The GUI records a style's name for every
		// box or button, so these names are what the gui command prints.
		Add<FirstSceneScript> (new GameObject ("Menu")).skin = Skin ("play", "moreGames", "", "quit", "cancel");
		// Commands.Press finds this object by the name Demo to call its Click.
		new GameObject ("Demo").AddComponent<DemoClick> ();
	}

	static void Levels ()
	{
		var menu = new GameObject ("LevelMenu");
		Add<LevelMenu> (menu).skins = Skin ("", "", "", "", "", "", "", "back", "next", "play", "previous");
		menu.AddComponent<AudioSource> ();
	}

	static void Round ()
	{
		GameObject player = Body ("Player", 0, 0, 1, false);
		player.tag = "Player";
		GunHanddle guns = player.AddComponent<GunHanddle> ();
		// Four points parented to the player, so the guns follow it; their order matches
		// GunHanddle's four damage values, which it indexes by its current gun.
		guns.guns = new[] { "Gun1", "Gun2", "Gun3", "Gun4" }.Select (n => Point (n, 0, 0, player)).ToArray ();
		FPSInputController input = player.AddComponent<FPSInputController> ();
		// The move and look commands change the player only while this is enabled.
		input.enabled = false;
		GameObject zone = Body ("AttackZone", 0, 0, 2, true);
		zone.tag = "attack";
		zone.layer = 2;
		// Both sit at the origin and the parent setter keeps world position, so the zone's local
		// position is zero and it moves with the player.
		zone.transform.parent = player.transform;

		var main = new GameObject ("MainGame");
		MainGame game = Add<MainGame> (main);
		game.skin = Skin ("", "", "", "", "", "", "", "gun1", "gun2", "gun3", "gun4", "locked");
		game.m_healthbar = Add<HealthBar> (main);
		game.m_healthbar.sking = Skin ("barBackground", "bar");
		game.radar = main.AddComponent<RadarSystem> ();
		game.gunHanddle = guns;
		game.inputControler = input;
		GeneratePoints spawn = Add<GeneratePoints> (main);
		BombBlast bombs = game.blst = main.AddComponent<BombBlast> ();
		GameObject deer = Body ("Deer", 0, 0, 1, false);
		deer.tag = "stag";
		deer.AddComponent<PatrolBehavior> ();
		deer.AddComponent<Status> ();
		deer.AddComponent<Animation> ();
		// Taken out of the scene before Load's Awake pass, so this deer never wakes, starts or
		// updates and Find never returns it; its Status, PatrolBehavior and Animation come along
		// on each clone.
		Engine.Prefab (deer);
		spawn.generateObject = deer;
		spawn.generatingPoints = new[] { Point ("Spawn1", -20, 20), Point ("Spawn2", 0, 25), Point ("Spawn3", 20, 20), Point ("Spawn4", -25, 10), Point ("Spawn5", 25, 10) }.Select (p => p.transform).ToArray ();
		// Route reads x, z pairs: the first gives (-15, 0, 15) and (15, 0, 15), the second three
		// points ending at (0, 0, 12).
		spawn.patrolPoints = new[] { Route (-15, 15, 15, 15), Route (-10, 25, 10, 30, 0, 12) };
		spawn.walkAnimationList = new[] { new AnimationClip { name = "walk" } };
		spawn.runAnimationList = new[] { new AnimationClip { name = "run" } };
		spawn.secondGenerateObject = new GameObject ("SecondGroup");
		spawn.secondGenerateObject.SetActive (false);
		// Panels start inactive and Find skips inactive objects, so pressing one reports that it
		// is not shown until it is activated.
		game.pn_pause = Panel ("pn_pause");
		game.pn_died = Panel ("pn_died");
		game.pn_next = Panel ("pn_next");
		var bomb = new GameObject ("Bomb");
		Engine.Prefab (bomb);
		// MainGame and BombBlast hold the very same bomb prefab, point array and sound object.
		game.bombexploin = bombs.prefeb = bomb.transform;
		game.bombGeneratePoint = bombs.bombGeneratePoint = new[] { Point ("BombPoint1", -10, -10), Point ("BombPoint2", 10, -10), Point ("BombPoint3", 0, -20) };
		game.other = bombs.other = new GameObject ("BombSound");
		game.other.AddComponent<AudioSource> ().clip = new AudioClip { name = "blast" };

		GameObject soldier = Body ("Soldier", 35, 0, 1, false);
		EnemyController enemy = Add<EnemyController> (soldier);
		enemy.runTowrdsPlayer = true;
		enemy.status = soldier.AddComponent<Status> ();
		soldier.AddComponent<Animation> ();
		EnemyFireControl fire = soldier.AddComponent<EnemyFireControl> ();
		fire.status = enemy.status;
		// Point sets the world position before parenting, and the parent setter keeps it, so these
		// points sit on the soldier at local zero; one object serves as both enemyFire and flame,
		// and the muzzle as both bulletPosition and flamePos.
		fire.enemyFire = enemy.flame = Point ("SoldierFire", 35, 0, soldier);
		enemy.bulletPosition = enemy.flamePos = Point ("Muzzle", 35, 0, soldier).transform;
		enemy.seePlayerFrom = Point ("Eyes", 35, 0, soldier).transform;
		enemy.mask = Physics.DefaultRaycastLayers;
		var bullet = new GameObject ("Bullet");
		bullet.AddComponent<Rigidbody> ();
		Engine.Prefab (bullet);
		enemy.bullet = bullet.transform;

		GameObject attacker = Body ("Attacker", -30, -30, 1.5f, true);
		AttackOnPlayer attack = attacker.AddComponent<AttackOnPlayer> ();
		attack.patrolBehavior = attacker.AddComponent<PatrolBehavior> ();
		// The route starts where the attacker stands, so PatrolBehavior's first Update finds point
		// 0 within one step, snaps to it and heads for (-40, 0, -30).
		attack.patrolBehavior.patrolPoints = Route (-30, -30, -40, -30).points;
		// PatrolBehavior.Start picks a clip at random from this list; with one clip, Random.Range
		// (0, 1) always gives index 0.
		attack.patrolBehavior.patrolWalkAnimationList = new[] { new AnimationClip { name = "attackerWalk" } };
		attack.status = attacker.AddComponent<Status> ();
		attack.attackAnimation = new[] { new AnimationClip { name = "attack1" }, new AnimationClip { name = "attack2" } };
		attacker.AddComponent<Animation> ();
	}

	/// <summary>Adds the script with a named blank placeholder in each art or sound field.</summary>
	static T Add<T> (GameObject g) where T : Component, new()
	{
		T script = g.AddComponent<T> ();
		// GetFields lists public fields only, and the type must match exactly, so arrays such as
		// AnimationClip[] keep their value; each placeholder is named after its field, which is
		// what the gui output shows for a drawn texture.
		foreach (var field in typeof (T).GetFields ()) {
			if (new[] { typeof (Texture), typeof (Texture2D), typeof (Material), typeof (AudioClip), typeof (AnimationClip) }.Contains (field.FieldType)) {
				var placeholder = (UnityEngine.Object)Activator.CreateInstance (field.FieldType);
				placeholder.name = field.Name;
				field.SetValue (script, placeholder);
			}
		}
		return script;
	}

	static GUISkin Skin (params string[] styles) => new GUISkin { name = "skin", customStyles = styles.Select (s => new GUIStyle { name = s }).ToArray () };

	/// <summary>
	/// y is always 0; setting the position before the parent keeps the point at (x, 0, z) in the
	/// world.
	/// </summary>
	static GameObject Point (string name, float x, float z, GameObject parent = null)
	{
		var point = new GameObject (name);
		point.transform.position = new Vector3 (x, 0, z);
		if (parent != null) {
			point.transform.parent = parent.transform;
		}
		return point;
	}

	static GameObject Body (string name, float x, float z, float radius, bool trigger)
	{
		GameObject body = Point (name, x, z);
		Collider collider = body.AddComponent<Collider> ();
		collider.radius = radius;
		collider.isTrigger = trigger;
		return body;
	}

	/// <summary>
	/// An odd count drops its last value, since xz.Length / 2 rounds down; every point is named
	/// RoutePoint and stays in the scene.
	/// </summary>
	static GeneratePoints.PatrolPoints Route (params float[] xz) => new GeneratePoints.PatrolPoints {
		points = Enumerable.Range (0, xz.Length / 2).Select (i => Point ("RoutePoint", xz [2 * i], xz [2 * i + 1]).transform).ToArray ()
	};

	static Transform Panel (string name)
	{
		var panel = new GameObject (name);
		panel.SetActive (false);
		return panel.transform;
	}
}
