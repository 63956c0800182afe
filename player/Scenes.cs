// The scenes this game loads, in build order, each built with just the objects, components, fields,
// tags, clips and resources that its scripts look up. Art is blank: meshes and textures hold no data.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The default position, and the position given to every object a path walk has to make on the
	/// way.
	/// </summary>
	static readonly Vector3 O = Vector3.zero;
	/// <summary>
	/// Prefabs made in Register and read by Level and Level3, so Register must run before any level
	/// is built.
	/// </summary>
	static GameObject arrow, ball;

	static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }

	// Finds or makes the object at a path (from the scene's roots, or under a prefab) and adds components;
	// a position is given to an object when it is made.
	public static GameObject Obj(string path, Vector3 at, params Type[] types) { return Under(null, path, at, types); }
	public static GameObject Obj(string path, params Type[] types) { return Under(null, path, O, types); }

	/// <summary>
	/// Walks the path one name at a time, from the scene roots when from is null and from t's
	/// children otherwise; each missing name is made as a new object, so only the final part gets
	/// at. The types are added on every call, even when the object already existed.
	/// </summary>
	static GameObject Under(Transform from, string path, Vector3 at, params Type[] types)
	{
		string[] parts = path.Split('/');
		Transform t = from;
		for (int i = 0; i < parts.Length; i++)
		{
			// A root is matched by name among Engine.Roots; with two roots of one name the first
			// wins.
			Transform next = t is null ? Engine.Roots.Find(r => r.name == parts[i])?.transform : t.FindChild(parts[i]);
			if (next is null)
			{
				next = new GameObject(parts[i]).transform;
				// A made root has no parent; a made child is parented to t and gets no rotation of
				// its own.
				if (!(t is null)) { next.parent = t; next.localRotation = Quaternion.identity; }
				// For Obj("Players/WeaponCam/Bow/LaunchPosition", V(0, 0, 1)), any of Players,
				// WeaponCam and Bow made here sit at their parent's origin and only LaunchPosition
				// sits at (0, 0, 1).
				next.localPosition = i == parts.Length - 1 ? at : O;
			}
			t = next;
		}
		foreach (Type type in types) t.gameObject.AddComponent(type);
		return t.gameObject;
	}

	static T C<T>(GameObject go) where T : Component { return go.GetComponent<T>(); }

	/// <summary>
	/// Returns the same object so the calls can chain; an object given no tag gets Untagged.
	/// </summary>
	static GameObject Sphere(GameObject go, float radius, string tag = "Untagged", bool trigger = false)
	{
		SphereCollider c = go.AddComponent<SphereCollider>();
		c.radius = radius;
		c.isTrigger = trigger;
		go.tag = tag;
		return go;
	}

	// A shootable target: tag, sphere collider, a rigidbody without gravity until hit, and a mesh.
	static GameObject Target(string path, string tag, Vector3 at, float radius)
	{
		GameObject go = Sphere(Obj(path, at, typeof(MeshRenderer)), radius, tag);
		go.AddComponent<Rigidbody>().useGravity = false;
		return go;
	}

	/// <summary>
	/// Takes name and length pairs and reuses an Animation already on the object: ("Bow_Stretch",
	/// 0.5f, "Bow_Release", 0.3f) gives two clips; an odd count throws at the last name.
	/// </summary>
	static void Clips(GameObject go, params object[] nameAndLength)
	{
		Animation a = C<Animation>(go) ?? go.AddComponent<Animation>();
		for (int i = 0; i < nameAndLength.Length; i += 2) a.clips[(string)nameAndLength[i]] = Convert.ToSingle(nameAndLength[i + 1]);
	}

	/// <summary>
	/// The trigger's onClick calls method by name on target.
	/// </summary>
	static GameObject Button(string path, MonoBehaviour target, string method)
	{
		GameObject go = Obj(path, typeof(UIEventTrigger));
		C<UIEventTrigger>(go).onClick.Add(new EventDelegate(target, method));
		return go;
	}

	/// <summary>
	/// Engine.Prefab takes the object out of the scene roots, so a scene load neither shows nor
	/// destroys it; children are added with Under from its own transform.
	/// </summary>
	static GameObject Prefab(string name, params Type[] types)
	{
		GameObject go = new GameObject(name);
		Engine.Prefab(go);
		foreach (Type type in types) go.AddComponent(type);
		return go;
	}

	/// <summary>
	/// A second resource at one path replaces the first.
	/// </summary>
	static void Resource(string path, UnityEngine.Object o) { Engine.ResourceTable[path] = o; }

	/// <summary>
	/// The position in this list is the build index used by LoadLevel(int) and
	/// Application.loadedLevel.
	/// </summary>
	static void Scene(string name, Action build) { Engine.Scenes.Add(new System.Collections.Generic.KeyValuePair<string, Action>(name, build)); }

	public static void Register()
	{
		// Cleared first so that calling Register again does not append a second copy of every
		// scene.
		Engine.Scenes.Clear();
		// Build order: LevelStartPage 0, HomePage 1, LevelSelectionScreen 2, LoadingScreen 3, then
		// Level0 to Level14 at 4 to 18. LevelPass saves loadedLevel + 1, so finishing Level0 (4)
		// stores 5, which is Level1.
		Scene("LevelStartPage", Menu);
		Scene("HomePage", Menu);
		Scene("LevelSelectionScreen", LevelSelection);
		Scene("LoadingScreen", () => Obj("LoadingScreen", typeof(LoadingScreen)));
		for (int i = 0; i < 15; i++)
		{
			// A copy per pass, since a C# for loop shares one i and every lambda would then see 15
			// when a scene is built.
			int n = i;
			Scene("Level" + n, () => Level(n));
		}

		Resource("AudioBg", Prefab("AudioBg", typeof(AudioSource)));
		Resource("ScorePopUp", Prefab("ScorePopUp", typeof(MeshRenderer), typeof(ScorePopUp)));
		foreach (string tex in new[] { "Textures/500", "Textures/200", "Textures/miss", "GreenTex", "YellowTex", "RedTex" })
			Resource(tex, new Texture2D { name = tex });
		// i = 1 gives the path GreetingsImage/DiwaliDhoom1_11 and a texture named DiwaliDhoom1_11.
		for (int i = 1; i <= 5; i++) Resource("GreetingsImage/DiwaliDhoom1_" + i + "1", new Texture2D { name = "DiwaliDhoom1_" + i + "1" });
		for (int i = 0; i < 3; i++)
		{
			// Each lantern is an AirTarget sphere that floats without gravity, with a Body child
			// whose LanternMoves is set to move along x.
			GameObject lantern = Prefab("Lantern" + i, typeof(LngoMoves), typeof(MeshRenderer));
			Sphere(lantern, 0.8f, "AirTarget").AddComponent<Rigidbody>().useGravity = false;
			GameObject body = Under(lantern.transform, "Body", O, typeof(lantAnim), typeof(LanternMoves));
			Clips(body, "float", 1);
			C<LanternMoves>(body).MyDirection = V(1, 0, 0);
			C<LanternMoves>(body).Sign = 1;
			C<LanternMoves>(body).Dist = 1;
			Resource("Lantern" + i, lantern);
		}
		GameObject cracker = Prefab("One_Shot_Cracker_01", typeof(ParticleSystem), typeof(MeshRenderer));
		Under(cracker.transform, "Sparks", O, typeof(ParticleSystem));
		Resource("One_Shot_Cracker_01", cracker);
		Resource("100_Wala_Particle", Prefab("100_Wala_Particle", typeof(ParticleSystem)));
		foreach (string fruit in new[] { "Test_Fruit_Test", "Test_Fruit_Test0", "Test_Fruit_Test1", "Test_Fruit_Test2" })
		{
			// Fruit prefabs are kinematic: they move only by script, and ParablicBall drives the
			// prefab's own transform.
			GameObject f = Sphere(Prefab(fruit, typeof(MeshRenderer), typeof(ParablicBall)), 0.5f, "Fruit");
			Rigidbody body = f.AddComponent<Rigidbody>();
			body.isKinematic = true;
			body.useGravity = false;
			C<ParablicBall>(f).Projectile = f.transform;
			Resource(fruit, f);
		}

		// The arrow sits on layer 11 and has a RaycastCube child half a unit ahead of it along z.
		arrow = Sphere(Prefab("Arrow", typeof(ArrowShootScript), typeof(ArrowHitScript), typeof(MeshRenderer)), 0.3f);
		arrow.AddComponent<Rigidbody>().useGravity = false;
		arrow.layer = 11;
		Under(arrow.transform, "RaycastCube", V(0, 0, 0.5f));
		ball = Prefab("MyBall", typeof(MeshRenderer), typeof(BallProjectile));
		C<BallProjectile>(ball).Projectile = ball.transform;
	}

	// The NGUI root that GuiEvents looks up, with GuiEvents on it.
	static GuiEvents Ui()
	{
		// Every path in the UI is under this root.
		const string R = "DiwaliNewUI_1/";
		GuiEvents g = C<GuiEvents>(Obj("DiwaliNewUI_1", typeof(GuiEvents)));
		Obj(R + "BgCollider", typeof(UIPanel));
		Obj(R + "Greetings", V(1200, 0, 0), typeof(UIPanel));
		for (int i = 1; i <= 5; i++) Obj(R + "Greetings/HappyDiwali" + i, typeof(UITexture));
		Obj(R + "Greetings/FBShare/Yes", typeof(UIButton));
		Obj(R + "Greetings/FBShare/No", typeof(UIButton));
		Obj(R + "LanternsLeftPanl/Count", typeof(UILabel));
		Obj(R + "Window Panel/Scroll View/UIGrid");
		Obj(R + "Menu", typeof(UIPanel));
		foreach (string b in new[] { "StartButt", "SettingsButt", "LevelsButt", "ContinueButt", "LeaderBoardButt_Menu" })
			Obj(R + "MenuButtons/" + b, typeof(UIEventTrigger));
		Button(R + "MenuButtons/MusicButton", g, "MusicButton");
		Button(R + "MenuButtons/MuteButton", g, "MuteButton");
		// In each string the first name is a panel and the rest are buttons under it:
		// "TimeUp/HomeButt_Time/RetryButt_Time" makes TimeUp at (15, -400, 0) with two buttons,
		// while the other panels sit at (1500, 0, 0).
		foreach (string panel in new[] { "ExitPanel/CancelButt/ExitButt/HomeButt_Exit", "HighScorePanel/NoButt/YesButt/LeaderBoardButt",
			"LevelComplete/NextLevelButt/RetryButt_LC/HomeButt", "PausePanel/HomeButt_Pause/ResumeButt/RestartButt_Pause", "TimeUp/HomeButt_Time/RetryButt_Time" })
		{
			string[] names = panel.Split('/');
			Obj(R + names[0], names[0] == "TimeUp" ? V(15, -400, 0) : V(1500, 0, 0), typeof(UIPanel));
			for (int i = 1; i < names.Length; i++) Obj(R + names[0] + "/" + names[i], typeof(UIEventTrigger));
		}
		Obj(R + "LevelComplete").AddComponent<Animator>();
		foreach (string label in new[] { "Accuracy", "TimeSaved", "Score", "TotalScore" }) Obj(R + "LevelComplete/" + label, typeof(UILabel));
		Obj(R + "InGamePanel", typeof(UIPanel));
		Obj(R + "InGamePanel/PauseButt", typeof(UIEventTrigger), typeof(UISprite));
		Obj(R + "InGamePanel/ScoreDisp", typeof(UILabel));
		Obj(R + "InGamePanel/Timer", typeof(UILabel));
		Obj(R + "StartPopup", V(1200, 0, 0), typeof(UIPanel));
		// One PlayButton under each of Window0 to Window14, one per level.
		for (int i = 0; i < 15; i++) Obj(R + "StartPopup/Window" + i + "/PlayButton", typeof(UIButton));
		Obj(R + "StartPopup/LevelNo", typeof(UILabel));
		return g;
	}

	static void Menu()
	{
		Obj("Main Camera", typeof(Camera), typeof(AudioSource)).tag = "MainCamera";
		// The kept objects are made by the scene the game starts with.
		if (Application.loadedLevelName == "LevelStartPage")
		{
			Obj("AudioBg", typeof(AudioSource));
			Obj("RateUsObj", typeof(RateUsObj));
			Obj("NeverDestroyed", typeof(NeverDestroyed));
		}
		Ui();
		Obj("LevelEntry", typeof(LevelEntry));
		Obj("TitleCornner1", typeof(UISprite));
		Obj("TitleCornner2", typeof(UISprite));
		Obj("MakeHide", typeof(MakeHide));
		XmlTest more = C<XmlTest>(Obj("MoreApps", typeof(XmlTest)));
		// Icon1 to Icon4 each get one clip and an onClick that calls Icon1_Butt to Icon4_Butt on
		// the MoreApps XmlTest.
		for (int i = 1; i <= 4; i++)
		{
			GameObject icon = Obj("MoreApps/Icon" + i, typeof(UIButton));
			Clips(icon, "TestAnim1", 1);
			C<UIButton>(icon).onClick.Add(new EventDelegate(more, "Icon" + i + "_Butt"));
		}
	}

	static void LevelSelection()
	{
		Obj("Main Camera", typeof(Camera), typeof(AudioSource)).tag = "MainCamera";
		GuiEvents g = Ui();
		// Enter_Level0 to Enter_Level14, each calling the GuiEvents method of the same name.
		for (int i = 0; i < 15; i++) Button("LevelButtons/Enter_Level" + i, g, "Enter_Level" + i);
	}

	/// <summary>
	/// Hits needed per level, indexed by level number: Level7 takes 15.
	/// </summary>
	static readonly int[] targets = { 2, 3, 3, 1, 1, 5, 7, 15, 6, 3, 1, 1, 1, 1, 3 };

	static void Level(int n)
	{
		// Set while the scene is built, before Awake, which Engine.Load holds off until the build
		// ends, so LevelPass.Awake copies this count into no_of_Targets.
		C<LevelPass>(Obj("LevelPass", typeof(LevelPass))).targets = targets[n];
		Obj("GameTimer", typeof(GameTimer));
		Ui();
		Obj("DiwaliNewUI_1/LevelComplete/NextNumber", typeof(NumberSelect));
		for (int i = 1; i <= 15; i++)
		{
			// Number1 to Number15 start hidden; from 10 up each also has a hidden child Number.
			C<UISprite>(Obj("DiwaliNewUI_1/LevelComplete/Number" + i, typeof(UISprite))).enabled = false;
			if (i >= 10) C<UISprite>(Obj("DiwaliNewUI_1/LevelComplete/Number" + i + "/Number", typeof(UISprite))).enabled = false;
		}
		Obj("UI Root Diwali", typeof(GuiNewEvents));
		Obj("UI Root Diwali/Nextlevel", typeof(UIEventTrigger));
		Obj("UI Root Diwali/Prevlevel", typeof(UIEventTrigger));

		// Players stands one unit up; the aim command turns this object.
		Obj("Players", V(0, 1, 0));
		Obj("Players/WeaponCam/Main Camera", typeof(Camera), typeof(AudioSource)).tag = "MainCamera";
		GameObject bow = Obj("Players/WeaponCam/Bow", typeof(Baanam), typeof(AudioSource), typeof(Delayeffect));
		Clips(bow, "Bow_Stretch", 0.5f, "Bow_Release", 0.3f);
		Baanam baanam = C<Baanam>(bow);
		baanam.anim = bow;
		// The arrow on the bow is made hidden.
		baanam.arrowGO = Obj("Players/WeaponCam/Bow/arrowGO", typeof(MeshRenderer));
		baanam.arrowGO.renderer.enabled = false;
		baanam.launchPosition = Obj("Players/WeaponCam/Bow/LaunchPosition", V(0, 0, 1));
		baanam.arrowPrefab = arrow;
		baanam.soundFire = new AudioClip { name = "soundFire" };
		// Every level has this ground target.
		Target("GroundTarget", "GroundTarget", V(-20, 1, 15), 1);

		// Lanterns in levels 2, 5 and 8.
		if (n == 2 || n == 5 || n == 8) Lanterns();
		Obj("DiwaliNewUI_1/FruitCount", typeof(UILabel), typeof(FruitCountLevel8));
		Obj("DiwaliNewUI_1/FruitsLeft", typeof(UILabel));
		// Levels 2 and 13 have no case, so they hold only the shared objects, plus lanterns for
		// level 2.
		switch (n)
		{
			case 0: Level0(); break;
			case 1: Level1(); break;
			case 3: Level3(); break;
			case 4: Level4(); break;
			case 5: Level5(); break;
			case 6: Level6(); break;
			case 7: Level7(); break;
			case 8:
				// Fruit1 to Fruit3 at x -4, 0 and 4.
				for (int i = 0; i < 3; i++) Fruit("Fruit" + (i + 1), V(-4 + 4 * i, 1, 20));
				break;
			case 9:
				FruitCannon();
				Sphere(Obj("Ground", V(-8, 0, 40)), 1);
				break;
			case 10: Scenery(); break;
			case 11: C<BoostBar4Score>(Obj("BoostBar", typeof(BoostBar4Score))).BoostBar = new GUIStyle(); break;
			case 12: Obj("ForallTest", typeof(ForallTest)); break;
			case 14:
				FruitCannon();
				Sphere(Obj("FruitZone", V(0, 5, 40), typeof(fruitGo)), 1, "Untagged", true);
				break;
		}
	}

	/// <summary>
	/// Three rings are stacked: 500 at y 1.5, 200 at 0 and 000 at -1.5, each with a hidden Face 0.7
	/// units toward negative z.
	/// </summary>
	static void Board(string name, Vector3 at)
	{
		Obj(name, at);
		foreach (var ring in new[] { "500", "200", "000" })
		{
			Sphere(Obj(name + "/" + ring, V(0, ring == "500" ? 1.5f : ring == "200" ? 0 : -1.5f, 0)), 0.6f);
			Obj(name + "/" + ring + "/Face", V(0, 0, -0.7f), typeof(MeshRenderer)).renderer.enabled = false;
		}
	}

	static void Level0()
	{
		// Board1 to Board6 at x -12.5, -7.5, -2.5, 2.5, 7.5 and 12.5, 25 units ahead.
		for (int i = 0; i < 6; i++) Board("Board" + (i + 1), V(-12.5f + 5 * i, 1, 25));
		Obj("AirGroup", V(20, 4, 15));
		Target("AirGroup/AirTarget", "AirTarget", O, 1);
		Sphere(Obj("Wall", V(0, 1, -20)), 2, "Wall");
		Sphere(Obj("Water", V(20, 1, 0)), 2, "Water");
	}

	static void Fruit(string path, Vector3 at)
	{
		GameObject f = Sphere(Obj(path, at, typeof(MeshRenderer)), 0.5f, "Fruit");
		f.AddComponent<Rigidbody>().isKinematic = true;
	}

	/// <summary>
	/// The cannon gets its components, a FruitShoot point under CannonPoint/PIPE and a target point
	/// named targetName, each placed relative to the cannon.
	/// </summary>
	static GameObject Cannon(string name, Vector3 at, Vector3 shoot, Vector3 target, string targetName, params Type[] types)
	{
		GameObject cannon = Obj(name, at, types);
		Obj(name + "/CannonPoint/PIPE/FruitShoot", shoot);
		Obj(name + "/" + targetName, target);
		return cannon;
	}

	static void FruitCannon()
	{
		// Cannonr has both aim points, ffpr and ffp, at the same spot (-8, 1, 0).
		Cannon("Cannonr", V(0, 0, 40), V(8, 1, 0), V(-8, 1, 0), "ffpr", typeof(FruitProjection), typeof(fruitNewGo));
		Obj("Cannonr/ffp", V(-8, 1, 0));
	}

	static void Level1()
	{
		Obj("Wheel", V(-8, 1, 20));
		Sphere(Obj("Wheel/WHEEL_Target", typeof(MeshRenderer)), 1, "WheelTarget");
		Sphere(Obj("Wheel/WHEEL_Target/Hub"), 0.3f);
		Sphere(Obj("Starget", V(0, 1, 20)), 1, "SmallTarget");
		Obj("Starget/Base", typeof(MeshRenderer));
		Obj("Starget/Prize", typeof(MeshRenderer)).renderer.enabled = false;
		Sphere(Obj("Window", V(8, 1, 20), typeof(mov)), 1, "Window");
		// This cannon's FruitProjection is off; the next line makes a separate Cannonr root
		// holding only its ffpr point.
		C<FruitProjection>(Cannon("Fruty_Spawn", V(15, 0, 30), V(0, 1, 0), V(0, 1, 0), "ffp", typeof(FruitProjection))).enabled = false;
		Obj("Cannonr/ffpr", V(-15, 1, 30));
		Sphere(Obj("Ground", V(-15, 0, 30)), 1);
	}

	static void Lanterns()
	{
		Obj("LanternTrigger", typeof(LanternTrigger));
		// LSS1 to LSS4 at x -9, -3, 3 and 9, three units below ground.
		for (int i = 0; i < 4; i++) Obj("LSS" + (i + 1), V(-9 + 6 * i, -3, 35));
	}

	static void Level3()
	{
		Clips(Obj("Wire", V(0, 8, 25)), "String_Fall", 1);
		GameObject ballTarget = Sphere(Obj("A_Pendulum/ThreadBall", V(0, 1, 25), typeof(PenduRot)), 1, "PendulumTarget");
		C<PenduRot>(ballTarget).speed = 2;
		// The pendulum ball starts still, with its PenduRot off.
		C<PenduRot>(ballTarget).enabled = false;
		C<BallInstanciation>(Cannon("BallCannon1", V(-20, 0, 40), V(0, 1, 0), V(-10, 1, 0), "ffp", typeof(BallInstanciation))).MyBall = ball;
		C<BallInstanciation>(Cannon("BallCannon2", V(20, 0, 40), V(0, 1, 0), V(10, 1, 0), "ffp", typeof(BallInstanciation))).MyBall = ball;
	}

	static void Wala()
	{
		foreach (string side in new[] { "WalaLeft", "WalaRight" })
		{
			Obj(side, V(side == "WalaLeft" ? -15 : 15, 0, 45));
			Obj(side + "/100_Wala_Particle", typeof(ParticleSystem));
			// BombPair0 to BombPair127 stacked 0.1 apart, the top one at y 12.7.
			for (int i = 0; i < 128; i++) Obj(side + "/BombPair" + i, V(0, i * 0.1f, 0));
		}
	}

	static void Level4()
	{
		Obj("CrackTrigger1", typeof(CrackTrigger));
		Obj("CrackTrigger2", typeof(CrackTrigger));
		// OSS1 to OSS12 at x -11 to 11, two apart.
		for (int i = 0; i < 12; i++) Obj("OSS" + (i + 1), V(-11 + 2 * i, 10, 40));
		Wala();
		Obj("WalaTrigger", typeof(WalaTriggering));
	}

	static void Level5()
	{
		Obj("RocketLauncher", V(0, 0, 25), typeof(allrocketstrigger));
		foreach (string door in new[] { "DoorL", "DoorR" })
		{
			// DoorL at x -2 and DoorR at x 2, each set to swing 45 degrees about y once its
			// ArcRotate is turned on.
			ArcRotate arc = C<ArcRotate>(Obj("RocketLauncher/" + door, V(door == "DoorL" ? -2 : 2, 3, 0), typeof(ArcRotate)));
			arc.rotSpeed = 2;
			arc.rotAngle = 45;
			arc.MyDirection = V(0, 1, 0);
			arc.enabled = false;
		}
		Target("RocketLauncher/Body/BodyTarget1", "AirTarget", V(-2, 1, 0), 0.7f);
		Target("RocketLauncher/Body/BodyTarget2", "AirTarget", V(2, 1, 0), 0.7f);
		GameObject sphere = Sphere(Obj("RocketLauncher/AllRocketLauncher", V(0, 3, 0), typeof(Allmove)), 1, "Wall");
		// The launcher sphere is tagged Wall but starts with its collider off.
		C<SphereCollider>(sphere).enabled = false;
		Allmove all = C<Allmove>(sphere);
		all.RoketOneTim = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			GameObject rocket = Obj("RocketLauncher/Rockets/Rocket" + (i + 1), V(-1 + i, 5, 0), typeof(RocketMove));
			C<RocketMove>(rocket).enabled = false;
			GameObject small = Obj("RocketLauncher/Rockets/Rocket" + (i + 1) + "/Rocket_Small", typeof(ParticleSystem), typeof(MeshRenderer));
			small.renderer.enabled = false;
			Obj("RocketLauncher/Rockets/Rocket" + (i + 1) + "/Rocket_Small/Trail", typeof(ParticleSystem), typeof(MeshRenderer)).renderer.enabled = false;
			// Rocket1 to Rocket3 at x -1, 0 and 1, with movement off and renderers hidden, listed
			// in the same order in RoketOneTim.
			all.RoketOneTim[i] = rocket;
		}
		foreach (string shots in new[] { "ThreeShots/3_Shot_Particle_01", "SevenShots/7_Shot_Particle_01" })
		{
			string name = shots.Split('/')[0];
			// ThreeShots stands left at x -15 and SevenShots right at x 15, each a GroundTarget
			// with a particleEnabler and a particle child.
			Target(name, "GroundTarget", V(name == "ThreeShots" ? -15 : 15, 1, 25), 1).AddComponent<particleEnabler>();
			Obj(shots, typeof(ParticleSystem));
		}
	}

	static void Level6()
	{
		Clips(Obj("Narakasura", V(0, 0, 30), typeof(RavanAnim)), "StayCalm", 2, "fullAnim", 3);
		Obj("Big_Fire", V(0, 10, 30), typeof(ParticleSystem));
		Wala();
		// Here the WalaTrigger starts off, unlike in Level4.
		C<WalaTriggering>(Obj("WalaTrigger", typeof(WalaTriggering))).enabled = false;
		PlaneRotate spin = C<PlaneRotate>(Obj("ShieldHolder", V(0, 2, 28), typeof(PlaneRotate)));
		spin.rotDirection = V(0, 0, 1);
		spin.rotSpeed = 10;
		Obj("ShieldHolder/Shield/Core");
		Target("ShieldHolder/Shield/ShieldTarget1", "AirTarget", V(-1.5f, 0, 0), 0.7f);
		Target("ShieldHolder/Shield/ShieldTarget2", "AirTarget", V(1.5f, 0, 0), 0.7f);
		Obj("char:polySurface1", V(0, 9, 28));
		Target("char:polySurface1/char:polySurface6/RocketTarget", "AirTarget", O, 0.7f);
		for (int i = 1; i <= 3; i++)
		{
			// DoorGroup1 to DoorGroup3 at x -6, 0 and 6, each with a door that starts off and a
			// target beside it.
			Obj("DoorGroup" + i, V(-12 + 6 * i, 5.5f, 28));
			RotatePlaneAround door = C<RotatePlaneAround>(Obj("DoorGroup" + i + "/Door" + i, V(0, 1.5f, 0), typeof(RotatePlaneAround)));
			door.MyDirection = V(1, 0, 0);
			door.enabled = false;
			Target("DoorGroup" + i + "/DoorTarget", "AirTarget", O, 0.7f);
		}
	}

	static void Level7()
	{
		Clips(Obj("Raavanasura", V(0, 0, 30), typeof(RavanasuraAnim)), "Stay", 2, "HandMove", 2, "Heads", 2);
		Obj("Raavanasura/Big_Fire", V(0, 10, 0), typeof(ParticleSystem));
		Wala();
		C<WalaTriggering>(Obj("WalaTrigger", typeof(WalaTriggering))).enabled = false;
		PlaneRotate spin = C<PlaneRotate>(Obj("Shield", V(0, 2, 27), typeof(PlaneRotate)));
		spin.rotDirection = V(0, 0, 1);
		spin.rotSpeed = 10;
		Obj("Shield/Core");
		Target("Shield/ShieldTarget", "AirTarget", V(1.5f, 0, 0), 0.7f);
		Obj("AllBombs", V(0, 4.5f, 28));
		// Bomb0 to Bomb10 at x -5 to 5 in a row.
		for (int i = 0; i < 11; i++) Target("AllBombs/Bomb" + i, "AirTarget", V(-5 + i, 0, 0), 0.45f);
		Obj("DoorGroup", V(8, 2, 28));
		FinalDoorOpen door = C<FinalDoorOpen>(Obj("DoorGroup/Door", V(0, 1.5f, 0), typeof(FinalDoorOpen)));
		door.MyDirection = V(1, 0, 0);
		door.rotSpeed = 3;
		door.rotAngle = 30;
		door.enabled = false;
		Target("DoorGroup/DoorTarget", "AirTarget", O, 0.7f);
		Obj("char:polySurface12", V(-8, 2, 28));
		Obj("char:polySurface12/Core");
		Target("char:polySurface12/HeadTarget", "AirTarget", O, 0.7f);
		// char:polySurface13 to char:polySurface21 under HeadsGroup: nine heads at x -8 to 8, two
		// apart.
		for (int i = 13; i < 22; i++) Sphere(Obj("HeadsGroup/char:polySurface" + i, V(-8 + 2 * (i - 13), 7, 28), typeof(MeshRenderer)), 0.5f, "Head");
	}

	static void Scenery()
	{
		// Each moving script sits on its own object at the origin with its fields set.
		PlaneRotate plane = C<PlaneRotate>(Obj("PlaneRotate", typeof(PlaneRotate)));
		plane.rotDirection = V(0, 1, 0);
		plane.rotSpeed = 45;
		Obj("RandonRot", typeof(RandonRot));
		C<FishStandRotate>(Obj("FishStandRotate", typeof(FishStandRotate))).Speed = 90;
		C<PenduRot>(Obj("PenduRot", typeof(PenduRot))).speed = 2;
		C<PenduRotLevel17>(Obj("PenduRotLevel17", typeof(PenduRotLevel17))).speed = 2;
		C<PenduRotLevel17_LR>(Obj("PenduRotLevel17_LR", typeof(PenduRotLevel17_LR))).speed = 2;
		ArcRotate arc = C<ArcRotate>(Obj("ArcRotate", typeof(ArcRotate)));
		arc.rotSpeed = 2;
		arc.rotAngle = 30;
		arc.MyDirection = V(0, 1, 0);
		C<RotatePlaneAround>(Obj("RotatePlaneAround", typeof(RotatePlaneAround))).MyDirection = V(1, 0, 0);
		FinalDoorOpen door = C<FinalDoorOpen>(Obj("FinalDoorOpen", typeof(FinalDoorOpen)));
		door.MyDirection = V(1, 0, 0);
		door.rotSpeed = 2;
		door.rotAngle = 30;
		Translate_Limit_X slide = C<Translate_Limit_X>(Obj("Translate_Limit_X", typeof(Translate_Limit_X)));
		slide.speed = 0.1f;
		slide.x_limit = 3;
		RotateTranslate rt = C<RotateTranslate>(Obj("RotateTranslate", typeof(RotateTranslate)));
		rt.YR = 90;
		rt.ZT = 1;
		RotateTranslate_New rtn = C<RotateTranslate_New>(Obj("RotateTranslate_New", typeof(RotateTranslate_New)));
		rtn.speed = 0.1f;
		rtn.z_limit = 2;
		UpDownMov_18 updown = C<UpDownMov_18>(Obj("UpDownMov_18", typeof(UpDownMov_18)));
		updown.speed = 2;
		updown.hightDiv = 10;
		updown.Dir = 1;
		Obj("ShieldMove", typeof(ShieldMove));
		IntensityBlink blink = C<IntensityBlink>(Obj("IntensityBlink", typeof(Light), typeof(IntensityBlink)));
		blink.inten_value1 = 1;
		blink.inten_value2 = 0.2f;
		blink.changeTime = 0.5f;
		C<PendulumFun>(Obj("PendulumFun", typeof(Animator), typeof(PendulumFun))).startTime = 1;
		Clips(Obj("AnimMale", typeof(AnimMale)), "Dance", 2);
		GameObject fan = Obj("FanRotMov", typeof(FanRotMov));
		Clips(fan, "FanRotAnim", 1);
		// The fan's default clip, which its Animation plays by itself, looping.
		fan.animation.Play("FanRotAnim");
		// The loop mode is set on the clip's state after Play, through the Animation's indexer.
		fan.animation["FanRotAnim"].wrapMode = WrapMode.Loop;
	}
}
