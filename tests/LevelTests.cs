/*
 * Plays levels end to end through the Play helpers, then checks the static LevelPass counters and
 * scene objects after each step. Most tests load a level, which also presses its Play button, and
 * then aim and shoot with Shoot. Shoot's 26-frame draw is what gets an arrow out at all. Arrows
 * are found by the names Arrow0, Arrow1 and so on, in firing order, so a check on a given name
 * depends on how many shots came before it. Score, hit and arrow counts are static, so every test
 * relies on Load calling Player.Start first.
 */
using UnityEngine;
using Xunit;

// Playing a level.
public class LevelTests : Play
{
	[Fact]
	public void BowFiresAnArrowOnceStretched()
	{
		Load("Level0");
		// Aim measures from the eye point (0, 1, 0), so (0, 1, -20) gives d = (0, 0, -20): yaw is
		// atan2(0, -20) = 180 degrees and pitch is 0.
		Aim(new Vector3(0, 1, -20));
		Do("mouse down");
		GameObject bow = Find("Players/WeaponCam/Bow");
		Assert.True(bow.animation.IsPlaying("Bow_Stretch"));
		Assert.True(Find("Bow/arrowGO").renderer.enabled);
		// A 26-frame hold is the same draw Shoot uses; the release spawns the first arrow, hides
		// the arrow on the bow and plays the fire sound.
		Do("frames 26", "mouse up");
		Assert.NotNull(GameObject.Find("Arrow0"));
		Assert.Equal(1, LevelPass.no_of_Arrows);
		Assert.True(bow.animation.IsPlaying("Bow_Release"));
		Assert.False(Find("Bow/arrowGO").renderer.enabled);
		Assert.Equal("soundFire", bow.GetComponent<AudioSource>().clip.name);
		Assert.True(bow.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ReleaseDuringStretchFiresNothing()
	{
		Load("Level0");
		// Releasing after only 5 frames, then waiting 30, must leave no arrow and an arrow count
		// of zero.
		Do("mouse down", "frames 5", "mouse up", "frames 30");
		Assert.Null(GameObject.Find("Arrow0"));
		Assert.Equal(0, LevelPass.no_of_Arrows);
	}

	[Theory]
	[InlineData("pause")]
	[InlineData("exit")]
	[InlineData("gameover")]
	[InlineData("passed")]
	public void BowIsBlocked(string state)
	{
		Load("Level0");
		// Each state is reached as a player would reach it: the pause button, Escape for the exit
		// popup, or key Insert plus a frame, which other tests show completes the level; game over
		// is set directly.
		if (state == "pause") Do("click PauseButt");
		if (state == "exit") Do("key Escape");
		if (state == "gameover") LevelPass.Gameover = true;
		if (state == "passed") Do("key Insert", "frames 1");
		Do("mouse down", "frames 30", "mouse up", "frames 2");
		Assert.False(Find("Bow").animation.IsPlaying("Bow_Stretch"));
		Assert.Null(GameObject.Find("Arrow0"));
	}

	[Fact]
	public void ArrowFliesAndDropsThenIsRemoved()
	{
		Load("Level0");
		Do("aim 150 0", "mouse down", "frames 26", "mouse up", "frames 2");
		Transform arrow = GameObject.Find("Arrow0").transform;
		Vector3 a = arrow.position;
		Do("frames 25");
		Vector3 b = arrow.position;
		// Only the horizontal distance (x and z) is measured here; 30 units in 25 frames is about
		// 1.2 units per frame, while y may drop only 0.1 to 0.5.
		float flat = Mathf.Sqrt((b.x - a.x) * (b.x - a.x) + (b.z - a.z) * (b.z - a.z));
		Assert.InRange(flat, 29.5f, 30.5f);
		Assert.InRange(a.y - b.y, 0.1f, 0.5f);
		Assert.True(arrow.forward.y < 0);
		Frames(2.5f);
		Assert.Null(GameObject.Find("Arrow0"));
	}

	[Fact]
	public void FiveHundredBoardScoresOnce()
	{
		Load("Level0");
		GameObject face = Find("Board1/500/Face");
		Shoot("Board1/500", 0.6f);
		Assert.Equal(500f, LevelPass.score);
		Assert.Equal("Textures/500", face.renderer.material.mainTexture.name);
		Assert.NotNull(face.GetComponent<ScorePopUp>());
		// Once the 500 face is hit, the 200 ring's collider is off, so the next arrow at it adds
		// nothing and the score stays 500.
		Assert.False(Get<Collider>("Board1/200").enabled);
		Shoot("Board1/200", 0.6f);
		Assert.Equal(500f, LevelPass.score);
		Frames(2);
		// A destroyed Unity object compares equal to null only through its overloaded ==, which
		// Assert.Null does not use.
		Assert.True(face == null);
	}

	[Fact]
	public void BoardRunDoublesTheFourthFiveHundredAndResetsOnTwoHundred()
	{
		Load("Level0");
		// Four 500 hits in a row make 2500: 500 × 3, plus 1000 for the fourth, which is doubled.
		for (int i = 1; i <= 4; i++) Shoot("Board" + i + "/500", 0.6f);
		Assert.Equal(2500f, LevelPass.score);
		// A 200 hit adds 200 (2700) and zeroes the run counter; a 000 hit adds nothing, yet it
		// still pops up a score and keeps its collider on.
		Shoot("Board5/200", 0.6f);
		Assert.Equal(2700f, LevelPass.score);
		Assert.Equal(0, LevelPass.fivehundscorebonus);
		Shoot("Board6/000", 0.6f);
		Assert.Equal(2700f, LevelPass.score);
		Assert.NotNull(GameObject.Find("ScorePopUp"));
		Assert.True(Get<Collider>("Board6/000").enabled);
	}

	[Fact]
	public void AnArrowScoresWithItsOwnRayWhileAnotherFlies()
	{
		Load("Level0");
		// The first arrow goes upward at pitch -30 and is still flying when Shoot fires a second
		// one; the 500 must come from the second arrow's own line of fire.
		Do("aim 0 -30", "mouse down", "frames 26", "mouse up");
		Shoot("Board1/500", 0.6f);
		Assert.Equal(500f, LevelPass.score);
	}

	[Fact]
	public void GroundTargetFallsAndTheCameraBacksOff()
	{
		Load("Level0");
		// A hit untags the target, parents the arrow to it and takes the main camera off its
		// parent; one frame later the target has fallen and the camera is back under Players at
		// the WeaponCam position.
		Shoot("GroundTarget", 0.5f);
		Assert.Equal(1, LevelPass.no_of_Hitted_Targets);
		GameObject target = GameObject.Find("GroundTarget");
		Assert.Equal("Untagged", target.tag);
		Assert.Equal(target.transform, GameObject.Find("Arrow0").transform.parent);
		Assert.Null(Find("Main Camera").transform.parent);
		float y = target.transform.position.y;
		Frames(1);
		Assert.True(target.transform.position.y < y);
		Assert.Equal(Find("Players").transform, Find("Main Camera").transform.parent);
		Assert.True(Vector3.Distance(Find("WeaponCam").transform.position, Find("Main Camera").transform.position) < 0.01f);
		Frames(4);
		Assert.True(target == null);
		// A hit later than 1.5 s after the shot: the arrow's own 2.5 s end before the zoom's 1 s.
		Load("Level0");
		target = Find("GroundTarget");
		// A flight of 0 returns right after the release; lifting the target 50 units makes the
		// arrow miss, and after 1.6 s the target is placed 2 units ahead of the arrow so the hit
		// lands late.
		Shoot("GroundTarget", 0);
		target.transform.position += new Vector3(0, 50, 0);
		Frames(1.6f);
		Transform arrow = GameObject.Find("Arrow0").transform;
		target.transform.position = arrow.position + arrow.forward * 2;
		Frames(1.2f);
		Assert.Equal(Find("Players").transform, Find("Main Camera").transform.parent);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void AirTargetWallAndWater()
	{
		Load("Level0");
		// The first hit knocks the air target out of its group and turns its gravity on; only
		// after the second hit is the hit count checked at 1.
		Shoot("AirGroup/AirTarget", 0.5f);
		GameObject air = GameObject.Find("AirTarget");
		Assert.Null(air.transform.parent);
		Assert.True(air.rigidbody.useGravity);
		Shoot("AirTarget", 0.5f);
		Assert.Equal(1, LevelPass.no_of_Hitted_Targets);
		Frames(2);
		Assert.True(air == null);
		// Arrows are numbered in firing order, so the wall shot is Arrow2 and stays parented to
		// the wall, while the water shot's Arrow3 is already gone; neither shot adds hits or
		// score.
		Shoot("Wall", 0.4f);
		Assert.Equal("Wall", GameObject.Find("Arrow2").transform.parent.gameObject.name);
		Shoot("Water", 0.4f);
		Assert.Null(GameObject.Find("Arrow3"));
		Assert.Equal(1, LevelPass.no_of_Hitted_Targets);
		Assert.Equal(0f, LevelPass.score);
	}

	[Fact]
	public void FruitHitScoresAndCountsDown()
	{
		// Level8 shows the fruit counter, which one fruit hit lowers to 14; the same hit scores
		// 500 and counts as a target hit, while Level0 keeps its fruit label off.
		Load("Level8");
		Assert.True(Get<UILabel>("FruitCount").enabled);
		GameObject fruit = Find("Fruit2");
		Shoot("Fruit2", 0.4f);
		Assert.Equal(500f, LevelPass.score);
		Assert.Equal(1, LevelPass.no_of_Hitted_Targets);
		Assert.Equal("14", Get<UILabel>("FruitCount").text);
		Assert.True(fruit.rigidbody.useGravity && !fruit.rigidbody.isKinematic);
		Frames(2);
		Assert.True(fruit == null);
		Load("Level0");
		Assert.False(Get<UILabel>("FruitsLeft").enabled);
	}

	[Fact]
	public void WheelHitSpinsTheWheel()
	{
		Load("Level1");
		// Hitting the wheel target adds a Podium_Rotate to the wheel, whose y angle then changes
		// over 10 frames, and reveals the prize.
		Shoot("Wheel/WHEEL_Target", 0.4f);
		Quaternion r = Find("Wheel").transform.rotation;
		Assert.NotNull(Find("Wheel").GetComponent<Podium_Rotate>());
		Do("frames 10");
		Assert.NotEqual(r.eulerAngles.y, Find("Wheel").transform.rotation.eulerAngles.y);
		Assert.True(Find("Starget/Prize").renderer.enabled);
	}

	[Fact]
	public void SmallTargetTipsAndStartsTheFruitSpawner()
	{
		Load("Level1");
		Shoot("Starget", 0.4f);
		Assert.Equal(1, LevelPass.no_of_Hitted_Targets);
		Assert.Equal(90f, Find("Starget").transform.rotation.eulerAngles.x, 1);
		Assert.True(Get<FruitProjection>("Fruty_Spawn").enabled);
		Assert.NotNull(Get<FruitProjection>("Fruty_Spawn").Fruit);
	}

	[Fact]
	public void WindowSlidesOpen()
	{
		Load("Level1");
		float x = Find("Window").transform.position.x;
		// The long 2 s flight lets the window finish sliding 2 units along x.
		Shoot("Window", 2);
		Assert.True(Get<mov>("Window").x);
		Assert.Equal(x + 2, Find("Window").transform.position.x, 1);
	}

	[Fact]
	public void PendulumHitDropsTheString()
	{
		Load("Level3");
		Shoot("A_Pendulum/ThreadBall", 0.5f);
		Assert.True(Find("Wire").animation.IsPlaying("String_Fall"));
		Assert.True(Get<PenduRot>("ThreadBall").enabled);
		Frames(3);
		Assert.True(Find("Wire").animation.IsPlaying("String_Fall"));
	}

	[Fact]
	public void AllTargetsHitCompletesTheLevel()
	{
		Load("Level0");
		Shoot("GroundTarget", 0.5f);
		Shoot("AirGroup/AirTarget", 0.5f);
		// Hitting the ground and air targets completes Level0 one frame later.
		Do("frames 1");
		Assert.True(LevelPass.LevelComplete && LevelPass.levelPassed);
		Assert.Equal(1000f, LevelPass.accuracyScore);
		// The time bonus is 10 per second left on the timer, so "45" gives 450; the final score
		// adds it to the hit and accuracy scores.
		Assert.Equal(10f * int.Parse(GameTimer.timetext), LevelPass.timeBonusScore);
		Assert.Equal(LevelPass.score + LevelPass.accuracyScore + LevelPass.timeBonusScore, LevelPass.finalScore);
		Assert.True(LevelPass.IsHighScore);
		Assert.Equal(5, PlayerPrefs.GetInt("LevelsComplete"));
		Assert.Contains("Impact", Get<Animator>("LevelComplete").triggers);
		Frames(2);
		Assert.Equal(Vector3.zero, Find("LevelComplete").transform.localPosition);
	}

	[Fact]
	public void NoHighScoreBelowTheSavedOne()
	{
		Load("Level0");
		// A saved best of 1000000 is above anything this run scores, so completing the level with
		// key Insert must not flag a high score.
		PlayerPrefs.SetInt("HighScore0", 1000000);
		Do("key Insert", "frames 1");
		Assert.True(LevelPass.LevelComplete);
		Assert.False(LevelPass.IsHighScore);
	}

	[Fact]
	public void TimerHoldsWhilePausedAndEndsTheGameAtZero()
	{
		Load("Level0");
		string t = GameTimer.timetext;
		Do("click PauseButt");
		// Three paused seconds leave the timer text unchanged; after resuming, 61 s run it down to
		// 0 and end the game.
		Frames(3);
		Assert.Equal(t, GameTimer.timetext);
		Do("click ResumeButt");
		Frames(61);
		Assert.Equal("0", GameTimer.timetext);
		Assert.True(LevelPass.Gameover);
	}
}
