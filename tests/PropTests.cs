/*
 * Checks the moving props of several levels. Each test loads a level, lets frames pass or shoots
 * named objects, then reads positions, counts, enabled flags and animation states. Named and Count
 * scan every object the engine holds, by name prefix or by exact name, which is how spawned props
 * such as lanterns, fruit and balls are counted. Waits are given in seconds through Frames, so
 * each check marks a point in time after the load or after a shot.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The level props.
public class PropTests : Play
{
	/// <summary>
	/// The prefix match also picks up clones whose names extend the prefix, unlike Count's exact
	/// match.
	/// </summary>
	static List<GameObject> Named(string prefix) { return Engine.All().Where(g => g.name.StartsWith(prefix)).ToList(); }
	static int Count(string name) { return Engine.All().Count(g => g.name == name); }

	[Fact]
	public void LanternsRiseAndGo()
	{
		Load("Level2");
		GameObject lantern = GameObject.Find("Lantern");
		float y = lantern.transform.position.y;
		// A lantern starts at one of four x positions (-9, -3, 3 or 9) and rises while its body
		// moves and plays its float animation.
		Assert.Contains(lantern.transform.position.x, new[] { -9f, -3f, 3f, 9f });
		Vector3 body = Find("Lantern/Body").transform.localPosition;
		Frames(1);
		Assert.True(lantern.transform.position.y > y);
		Assert.NotEqual(body, Find("Lantern/Body").transform.localPosition);
		Assert.True(Find("Lantern/Body").animation.IsPlaying("float"));
		Frames(3);
		// A second lantern exists 4 s after the load; 12 s later the first one has been removed.
		Assert.Equal(2, Count("Lantern"));
		Frames(12);
		Assert.True(lantern == null);
	}

	[Theory]
	[InlineData("Level2", 1)]
	[InlineData("Level5", 2)]
	[InlineData("Level8", 3)]
	public void LanternTypesPerLevel(string level, int types)
	{
		Load(level);
		var seen = new HashSet<int>();
		// rand2Number is sampled once per frame for 100 frames; the number of distinct values must
		// equal the level's lantern types, 1, 2 or 3.
		for (int i = 0; i < 100; i++) { Do("frames 1"); seen.Add(Get<LanternTrigger>("LanternTrigger").rand2Number); }
		Assert.Equal(types, seen.Count);
	}

	[Fact]
	public void CrackersBurstUnderOneParentAndTheWalaChainRuns()
	{
		Load("Level4");
		// Only one CrackerParent root may exist, holding 1 to 4 bursts, each coloured differently
		// from its own child particle.
		Assert.Single(Engine.Roots, r => r.name == "CrackerParent");
		Transform parent = GameObject.Find("CrackerParent").transform;
		Assert.InRange(parent.childCount, 1, 4);
		ParticleSystem burst = parent.GetChild(0).GetComponent<ParticleSystem>();
		Assert.NotEqual(burst.startColor.ToString(), parent.GetChild(0).GetChild(0).GetComponent<ParticleSystem>().startColor.ToString());
		Frames(0.6f);
		Assert.True(burst == null);
		// Each wala side holds 121 to 123 children (129 less 6 to 8), and both sides must match.
		Assert.InRange(Find("WalaLeft").transform.childCount, 129 - 8, 129 - 6);
		Assert.Equal(Find("WalaLeft").transform.childCount, Find("WalaRight").transform.childCount);
	}

	[Fact]
	public void RocketLauncherOpensAndFires()
	{
		Load("Level5");
		Shoot("BodyTarget1", 0.5f);
		// One body target leaves the launcher doors shut; the second opens both doors and enables
		// the launcher's collider.
		Assert.False(Get<ArcRotate>("DoorL").enabled);
		Shoot("BodyTarget2", 0.5f);
		Assert.True(Get<ArcRotate>("DoorL").enabled && Get<ArcRotate>("DoorR").enabled);
		Assert.True(Get<SphereCollider>("AllRocketLauncher").enabled);
		GameObject rocket = Find("Rocket1");
		// Shooting the launcher closes the doors again and frees Rocket1, which climbs above y =
		// 10 within 0.5 s and is gone 3 s later.
		Shoot("AllRocketLauncher", 0.5f);
		Assert.False(Get<ArcRotate>("DoorL").enabled);
		Assert.Null(rocket.transform.parent);
		Assert.True(rocket.GetComponent<RocketMove>().enabled);
		Assert.True(Find("Rocket3/Rocket_Small").renderer.enabled && Find("Rocket3/Rocket_Small/Trail").renderer.enabled);
		Assert.True(rocket.transform.position.y > 10);
		Frames(3);
		Assert.True(rocket == null);
		Assert.False(Find("ThreeShots/3_Shot_Particle_01").activeSelf);
		// The three-shot particle stays off until its target is hit.
		Shoot("ThreeShots", 0.5f);
		Assert.True(Find("ThreeShots/3_Shot_Particle_01").activeSelf);
	}

	[Fact]
	public void FruitCannonFiresOnAnArc()
	{
		Load("Level9");
		// The cannon's fruitNewGo launches from the pipe's FruitShoot point toward the ffp child.
		Assert.Equal(Find("Cannonr/ffp"), Get<fruitNewGo>("Cannonr").targetPos);
		Assert.Equal(Find("Cannonr/CannonPoint/PIPE/FruitShoot"), Get<fruitNewGo>("Cannonr").launchPos);
		GameObject fruit = Get<FruitProjection>("Cannonr").Fruit;
		Assert.StartsWith("Test_Fruit_Test", fruit.name);
		// Timeline from the load: the fruit is above y = 2 at 0.5 s, a second fruit exists by 1.6
		// s, the collider is gone by 2.1 s and the fruit is destroyed by 4.1 s.
		Frames(0.5f);
		Assert.True(fruit.transform.position.y > 2);
		Frames(1.1f);
		Assert.Equal(2, Named("Test_Fruit_Test").Count);
		Frames(0.5f);
		Assert.True(fruit.collider == null);
		Frames(2);
		Assert.True(fruit == null);
		// Key A makes the cannon hold a fresh clone; on Level14 the first fruit is gone within 1.2
		// s.
		Do("key A");
		Assert.Equal("Test_Fruit_Test(Clone)", Get<FruitProjection>("Cannonr").Fruit.name);
		Load("Level14");
		GameObject first = Get<FruitProjection>("Cannonr").Fruit;
		Frames(1.2f);
		Assert.True(first == null);
	}

	[Fact]
	public void EachBallFliesToItsOwnCannonsTarget()
	{
		Load("Level3");
		Frames(4.5f);
		Vector3[] targets = { Find("BallCannon1/ffp").transform.position, Find("BallCannon2/ffp").transform.position };
		List<GameObject> balls = Named("MyBall0");
		Assert.Equal(2, balls.Count);
		// For each cannon's ffp point, some MyBall0 object must lie within 1 unit of it after 4.5
		// s.
		foreach (Vector3 t in targets) Assert.Contains(balls, b => Vector3.Distance(b.transform.position, t) < 1);
	}

	[Fact]
	public void NarakasuraOpensItsDoorsAsTheGroupsClear()
	{
		Load("Level6");
		Animation anim = Find("Narakasura").animation;
		Assert.True(anim.IsPlaying("StayCalm"));
		// Both shield targets stop the shield and start fullAnim; door groups 3, 2 and 1 then open
		// in turn, door 1 turning once group 2 and the rocket target are hit, and the last door
		// lights Big_Fire and ends fullAnim.
		Shoot("ShieldTarget1", 0.5f);
		Shoot("ShieldTarget2", 0.5f);
		Assert.False(Get<PlaneRotate>("ShieldHolder").enabled);
		Assert.True(anim.IsPlaying("fullAnim"));
		Assert.True(Get<RotatePlaneAround>("Door3").enabled);
		Shoot("DoorGroup3/DoorTarget", 0.5f);
		Assert.True(Get<WalaTriggering>("WalaTrigger").enabled && Find("WalaLeft/100_Wala_Particle").activeSelf);
		Assert.True(Get<RotatePlaneAround>("Door2").enabled && !Get<RotatePlaneAround>("Door3").enabled);
		Shoot("DoorGroup2/DoorTarget", 0.5f);
		Shoot("RocketTarget", 0.5f);
		Assert.True(Get<RotatePlaneAround>("Door1").enabled);
		Assert.False(Find("Big_Fire").activeSelf);
		Shoot("DoorGroup1/DoorTarget", 0.5f);
		Assert.False(Get<RotatePlaneAround>("Door1").enabled);
		Assert.True(Find("Big_Fire").activeSelf);
		Assert.False(anim.IsPlaying("fullAnim"));
	}

	[Fact]
	public void RavanasuraGoesThroughItsPhases()
	{
		Load("Level7");
		Animation anim = Find("Raavanasura").animation;
		Assert.True(anim.IsPlaying("Stay"));
		// Each phase starts with one hit: the shield hit leads to HandMove, the bomb hit to Heads,
		// and the head target to the wala trigger.
		Shoot("Shield/ShieldTarget", 0.5f);
		Assert.True(anim.IsPlaying("HandMove"));
		Assert.False(Get<PlaneRotate>("Shield").enabled);
		Shoot("AllBombs/Bomb0", 0.5f);
		Assert.True(anim.IsPlaying("Heads"));
		Shoot("char:polySurface12/HeadTarget", 0.5f);
		Assert.True(Get<WalaTriggering>("WalaTrigger").enabled);
	}

	[Fact]
	public void NineHeadsOpenTheDoorInTurnThenTheHeadsComeBack()
	{
		Load("Level7");
		// i runs from 13 to 21, which is nine heads; each head that is hit is hidden and loses its
		// collider.
		for (int i = 13; i < 22; i++) Shoot("char:polySurface" + i, 0.5f);
		Assert.Equal(9, RavanasuraAnim.HeadCount);
		Assert.False(Find("char:polySurface13").renderer.enabled || Find("char:polySurface13").collider.enabled);
		Do("frames 2");
		FinalDoorOpen door = Get<FinalDoorOpen>("DoorGroup/Door");
		var states = new HashSet<bool>();
		// Six samples 0.5 s apart must see the door both enabled and disabled; after another 18 s
		// the heads return, the count is 0, the door stops and HandMove plays.
		for (int i = 0; i < 6; i++) { Frames(0.5f); states.Add(door.enabled); }
		Assert.Equal(2, states.Count);
		Frames(18);
		Assert.Equal(0, RavanasuraAnim.HeadCount);
		Assert.True(Find("char:polySurface13").renderer.enabled && Find("char:polySurface13").collider.enabled);
		Assert.False(door.enabled);
		Assert.True(Find("Raavanasura").animation.IsPlaying("HandMove"));
	}

	[Fact]
	public void SceneryMoves()
	{
		// The level is loaded without pressing Play, so everything checked here moves while the
		// start popup holds the game.
		Load("Level10", false);
		string[] names = { "PlaneRotate", "RandonRot", "FishStandRotate", "PenduRot", "PenduRotLevel17", "PenduRotLevel17_LR", "ArcRotate",
			"RotatePlaneAround", "FinalDoorOpen", "Translate_Limit_X", "RotateTranslate", "RotateTranslate_New", "UpDownMov_18" };
		var before = names.ToDictionary(n => n, n => Find(n).transform.position.ToString() + Find(n).transform.rotation);
		Frames(1.5f);
		foreach (string n in names) Assert.NotEqual(before[n], Find(n).transform.position.ToString() + Find(n).transform.rotation);
		// Translate_Limit_X must stop between x 3 and 3.11; keys A and S move ShieldMove to x 2
		// and back to 0, each within 2 s.
		Assert.InRange(Find("Translate_Limit_X").transform.position.x, 3f, 3.11f);
		Do("key A");
		Frames(2);
		Assert.Equal(2f, Find("ShieldMove").transform.position.x, 2);
		Do("key S");
		Frames(2);
		Assert.Equal(0f, Find("ShieldMove").transform.position.x, 2);
		Assert.True(Get<Animator>("PendulumFun").bools["Start"]);
		Assert.True(Find("AnimMale").animation.IsPlaying("Dance"));
		Assert.Equal(0.2f, Find("FanRotMov").animation["FanRotAnim"].speed);
		Assert.True(Find("FanRotMov").animation.IsPlaying("FanRotAnim"));
		float light = Get<Light>("IntensityBlink").intensity;
		Frames(0.5f);
		Assert.NotEqual(light, Get<Light>("IntensityBlink").intensity);
		// After Play, a Mouse X axis of 2 shifts the bow to x -0.03; while paused, an axis of -2
		// leaves it there.
		Do("click StartPopup/Window10/PlayButton", "axis Mouse X 2");
		Frames(3);
		Assert.Equal(-0.03f, Find("Bow").transform.localPosition.x, 3);
		Do("click PauseButt", "axis Mouse X -2");
		Frames(1);
		Assert.Equal(-0.03f, Find("Bow").transform.localPosition.x, 3);
	}

	[Fact]
	public void NumberSpriteBoostBarAndCornerHover()
	{
		Load("Level12");
		Assert.True(Get<UISprite>("Number13").enabled && Get<UISprite>("Number13/Number").enabled);
		Assert.False(Get<UISprite>("Number12").enabled);
		// Screen point (1250, 700) is over the pause corner and (600, 300) is not.
		Do("mouse 1250 700", "frames 1");
		Assert.True(GuiEvents.Instance.IsMouseOnPause);
		Do("mouse 600 300", "frames 1");
		Assert.False(GuiEvents.Instance.IsMouseOnPause);
		Load("Level11");
		Assert.Equal("GreenTex", GUI.Drawn.Single().Value.normal.background.name);
		// Level11 draws one bar with GreenTex whose height is -33 × 0.02 × the screen height, so a
		// 720-pixel screen gives -475.2.
		Assert.Equal(-33f * Screen.height * 0.02f, GUI.Drawn.Single().Key.height, 2);
	}
}
