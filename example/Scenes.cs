// The scenes the engine would load, made in code: scene 0 the menu, scenes 1-3 the lanes.
// Art and sound are blank placeholders named after the field they fill.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code for Engine.LoadLevel, which calls Build through
/// Engine.BuildScene after clearing old objects and wakes only what Build made.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Layer numbers for pins and blocks; Lane also turns them into the ball's masks, so 1 &lt;&lt;
	/// 8 is 256 for pins and 1 &lt;&lt; 9 is 512 for blocks.
	/// </summary>
	public const int PinLayer = 8;
	public const int BlockLayer = 9;
	/// <summary>
	/// Templates made during the current Build, kept here because Engine.Prefab takes them out of
	/// Engine.Objects, where the placeholder pass would not reach them.
	/// </summary>
	static List<GameObject> prefabs;

	public static void Build(int scene)
	{
		prefabs = new List<GameObject>();
		if (scene == 0) Menu();
		else Lane(scene);
		// This runs before LoadLevel wakes the new objects, so Awake and OnEnable already see
		// filled fields; kept objects from earlier scenes pass through too, but only null fields
		// change.
		foreach (GameObject go in Engine.Objects.Concat(prefabs))
			foreach (Component c in go.GetComponents(typeof(Component))) Placeholders(c);
	}

	static void Menu()
	{
		GameObject timer = Prefab("Timer");
		timer.AddComponent<Timer>();
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<GameStart>().timer = timer;
		menu.AddComponent<WelcomeGUI>();
		menu.AddComponent<AudioSource>();
		SoundEffect();
	}

	static void Lane(int scene)
	{
		GameObject pin = Prefab("Pin");
		pin.layer = PinLayer;
		// With the scale of 47, sizes below are given divided by 47: 0.45 / 47 times 47 comes back
		// to 0.45, so the box is 0.45 by 1.8 by 0.45 once scaled.
		pin.transform.localScale = new Vector3(47, 47, 47);
		pin.AddComponent<Bottle>();
		Rigidbody pinBody = pin.AddComponent<Rigidbody>();
		pinBody.mass = 4;
		pinBody.centerOfMass = new Vector3(0, -0.1183f / 47, 0);
		pin.AddComponent<BoxCollider>().size = new Vector3(0.45f / 47, 1.8f / 47, 0.45f / 47);

		GameObject bonus = Prefab("Bonus");
		bonus.AddComponent<BonusScript>();
		bonus.AddComponent<Renderer>();
		Trigger(bonus.AddComponent<SphereCollider>()).radius = 0.6f;

		GameObject speedPad = Prefab("SpeedPad");
		speedPad.AddComponent<ExtraSpeed>();
		Trigger(speedPad.AddComponent<BoxCollider>()).size = new Vector3(3, 1, 2);
		speedPad.AddComponent<AudioSource>();

		GameObject emery = Prefab("EmeryStrip");
		emery.AddComponent<RubSmall>().particalPrefab = Prefab("EmeryDust");
		Trigger(emery.AddComponent<BoxCollider>()).size = new Vector3(2, 0.2f, 4);

		GameObject block = Prefab("Block");
		block.layer = BlockLayer;
		block.AddComponent<Rigidbody>().mass = 10;
		block.AddComponent<BoxCollider>().size = new Vector3(1, 3.007f, 1);

		GameObject trail = Prefab("ParticleTrail");
		trail.AddComponent<ParticalSystem>();

		GameObject level = new GameObject("Level");
		GameObject ball = new GameObject("BowlingBall");
		Level rack = level.AddComponent<Level>();
		rack.prefab = pin;
		rack.ix = 0;
		rack.iy = 0.9f;
		rack.iz = 48;
		rack.bottleDistance = 1.4f;
		level.AddComponent<LevelScore>();
		level.AddComponent<Player2Score>();
		LevelBonuses bonuses = level.AddComponent<LevelBonuses>();
		bonuses.bonus = bonus;
		bonuses.theBall = ball;
		bonuses.extraSpeedPrefab = speedPad;
		bonuses.rubSmallPrefab = emery;
		bonuses.blockPrefab = block;
		level.AddComponent<Player2Bonuses>().theBall = ball;
		level.AddComponent<AIScript>();
		level.AddComponent<AudioSource>();

		ball.tag = "Player";
		ball.transform.position = new Vector3(0, 0.56f, -56);
		ball.transform.localScale = new Vector3(60, 60, 60);
		Ball rolling = ball.AddComponent<Ball>();
		rolling.layerMask = 1 << PinLayer;
		rolling.layerMask2 = 1 << BlockLayer;
		rolling.particalPrefab = trail;
		rolling.explosionPrefab = Prefab("Explosion");
		BallControler controler = ball.AddComponent<BallControler>();
		controler.arrow = new GameObject("Arrow").transform;
		controler.brokenLine = new GameObject("BrokenLine").transform;
		ball.AddComponent<Rigidbody>().mass = 20;
		// Times the ball's scale of 60 this radius is 0.558, just under its start height of 0.56,
		// and the floor's top is at y 0.
		ball.AddComponent<SphereCollider>().radius = 0.0093f;
		ball.AddComponent<Renderer>();
		ball.AddComponent<AudioSource>();

		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 2, -60);
		CameraFollow follow = camera.AddComponent<CameraFollow>();
		follow.target = ball.transform;
		follow.level = level;
		camera.AddComponent<MotionBlur>();
		camera.AddComponent<AudioSource>();

		SoundEffect();

		GameObject lane = new GameObject("Lane");
		// Centre y -0.5 and height 1 put the floor's top at y 0; length 116 about z -2 spans z -60
		// to 56, past the ball's start at -56 and the pins at 48.
		BoxCollider floor = lane.AddComponent<BoxCollider>();
		floor.center = new Vector3(0, -0.5f, -2);
		floor.size = new Vector3(6, 1, 116);

		GameObject ambient = new GameObject("Birds");
		ambient.AddComponent<BirdAnimation>();
		ambient.AddComponent<Animation>();
		// Scene 1 gets the balloon, scene 2 the boat and water, and any other lane scene the
		// galaxy and ship.
		if (scene == 1)
		{
			new GameObject("FireBalloon").AddComponent<FireBalloon>();
		}
		else if (scene == 2)
		{
			GameObject boat = new GameObject("Boat");
			boat.transform.position = new Vector3(100, 0, 150);
			boat.AddComponent<BoatMotion>();
			GameObject water = new GameObject("Water");
			water.transform.position = new Vector3(0, -2, -5);
			WaterSpark spark = water.AddComponent<WaterSpark>();
			spark.spark = Prefab("Spark");
			spark.smallSpark = Prefab("SmallSpark");
			Trigger(water.AddComponent<BoxCollider>()).size = new Vector3(30, 2, 100);
			water.AddComponent<AudioSource>();
		}
		else
		{
			new GameObject("Galaxy").AddComponent<Galaxy>();
			GameObject ship = new GameObject("FlyShip");
			ship.transform.position = new Vector3(0, 30, 120);
			ship.AddComponent<FlyShip>();
			GameObject shipCamera = new GameObject("ShipCamera");
			// A child of the ship, so a BroadcastMessage sent to the ship reaches this camera's
			// behaviours too.
			shipCamera.transform.parent = ship.transform;
			shipCamera.AddComponent<FollowCamera>();
		}
	}

	static void SoundEffect()
	{
		GameObject sound = new GameObject("SoundEffect");
		sound.AddComponent<SoundEffect>();
		sound.AddComponent<AudioSource>();
	}

	/// <summary>
	/// Engine.Prefab takes the new object back out of the live list, so it is never woken, updated
	/// or found, only copied; the local list still lets Build fill its placeholders.
	/// </summary>
	static GameObject Prefab(string name)
	{
		GameObject go = new GameObject(name);
		Engine.Prefab(go);
		prefabs.Add(go);
		return go;
	}

	static T Trigger<T>(T collider) where T : Collider
	{
		collider.isTrigger = true;
		return collider;
	}

	/// <summary>Each unset texture, sound and font gets a blank one named after its field.</summary>
	static void Placeholders(Component c)
	{
		// Set before the field loop, so the clip is named after the object, as Level.clip, rather
		// than after its field.
		if (c is AudioSource source && source.clip == null)
			source.clip = new AudioClip { name = c.gameObject.name + ".clip" };
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// The empty-name Blank call only tests whether the element type takes a blank; null
			// elements get field and index, as sounds[2]. A null array stays null, since Blank
			// gives null for array types.
			if (f.FieldType.IsArray && Blank(f.FieldType.GetElementType(), "") != null && f.GetValue(c) is Array array)
			{
				for (int i = 0; i < array.Length; i++)
					if (array.GetValue(i) == null) array.SetValue(Blank(f.FieldType.GetElementType(), f.Name + "[" + i + "]"), i);
			}
			else if (f.GetValue(c) == null)
			{
				UnityEngine.Object blank = Blank(f.FieldType, f.Name);
				if (blank != null) f.SetValue(c, blank);
			}
		}
	}

	static UnityEngine.Object Blank(Type type, string name)
	{
		if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D { name = name };
		if (type == typeof(AudioClip)) return new AudioClip { name = name };
		if (type == typeof(Font)) return new Font { name = name };
		return null;
	}
}
