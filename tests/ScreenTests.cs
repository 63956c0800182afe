/*
 * Drives the level overlays that GuiEvents handles: the start popup, the pause and exit panels,
 * the end-of-level and time-up screens, the audio buttons and the debug keys. Each test loads a
 * level and issues clicks, keys and frame waits, then checks panel positions, LevelPass flags,
 * PlayerPrefs and the loaded scene name. Panels are judged shown or hidden by their local
 * position, and many checks come after 50 frames so that a slide can finish.
 */
using UnityEngine;
using Xunit;

// The level screens that GuiEvents drives.
public class ScreenTests : Play
{
	[Fact]
	public void StartPopupShowsThisLevelAndHoldsPlay()
	{
		Load("Level3", false);
		Assert.True(Find("StartPopup/Window3").activeInHierarchy);
		Assert.False(Find("StartPopup/Window2").activeInHierarchy);
		// The level number label is one above the scene's index, so Level3 shows 4.
		Assert.Equal("4", Get<UILabel>("LevelNo").text);
		Assert.True(LevelPass.isPaused);
		// The game stays paused for the first 20 frames after Play and is running by frame 26,
		// while the popup slides off past x = 1000.
		Do("click StartPopup/Window3/PlayButton", "frames 20");
		Assert.True(LevelPass.isPaused);
		Do("frames 6");
		Assert.False(LevelPass.isPaused);
		Assert.True(Find("StartPopup").transform.localPosition.x > 1000);
	}

	[Fact]
	public void PauseResumeBackgroundAndHover()
	{
		Load("Level0");
		Do("click PauseButt", "frames 50");
		Assert.True(LevelPass.isPaused);
		Assert.Equal(Vector3.zero, Find("PausePanel").transform.localPosition);
		Do("click ResumeButt", "frames 50");
		Assert.False(LevelPass.isPaused);
		Assert.Equal(1500f, Find("PausePanel").transform.localPosition.x);
		// Going to the background pauses the game; IsMouseOnPause is set only while the pause
		// button is hovered.
		Do("background on");
		Assert.True(LevelPass.isPaused);
		Do("hover PauseButt on");
		Assert.True(GuiEvents.Instance.IsMouseOnPause);
		Do("hover PauseButt off");
		Assert.False(GuiEvents.Instance.IsMouseOnPause);
	}

	[Fact]
	public void EscapeOpensAndClosesTheExitPopup()
	{
		Load("Level0");
		Do("key Escape", "frames 50");
		Assert.True(GuiEvents.IsExitPopUp && LevelPass.ExitPopUp);
		Assert.Equal(-10.44f, Find("ExitPanel").transform.localPosition.y, 2);
		// After a second Escape the popup is still up at 10 frames and has closed by 16.
		Do("key Escape", "frames 10");
		Assert.True(LevelPass.ExitPopUp);
		Do("frames 6");
		Assert.False(GuiEvents.IsExitPopUp || LevelPass.ExitPopUp);
		Do("key Escape", "click CancelButt", "frames 16");
		Assert.False(LevelPass.ExitPopUp);
		// ExitButt quits, and the quit shows up as printed output.
		Assert.Contains("Application.Quit()", Printed(() => Do("key Escape", "click ExitButt")));
	}

	[Fact]
	public void EscapeIsIgnoredDuringTheStartPopupOrAPause()
	{
		Load("Level0", false);
		// Escape is ignored both before Play and while the game is paused.
		Do("key Escape");
		Assert.False(GuiEvents.IsExitPopUp);
		Do("click StartPopup/Window0/PlayButton", "frames 30", "click PauseButt", "key Escape");
		Assert.False(GuiEvents.IsExitPopUp);
	}

	[Fact]
	public void NextLevelGoesThroughTheLoadingScreen()
	{
		Load("Level0");
		Do("key Insert", "click NextLevelButt", "frames 1");
		// Next level saves index 1 in LevelNumbLoad, shows LoadingScreen for one frame and then
		// opens Level1; retry reloads it with the arrow count back at 0.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNumbLoad"));
		Assert.Equal("LoadingScreen", Application.loadedLevelName);
		Do("frames 1");
		Assert.Equal("Level1", Application.loadedLevelName);
		Do("click RetryButt_LC", "frames 1");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(0, LevelPass.no_of_Arrows);
		Do("click HomeButt", "frames 1");
		Assert.Equal("HomePage", Application.loadedLevelName);
	}

	[Fact]
	public void NextLevelFromTheLastLevelGoesHome()
	{
		Load("Level14");
		Do("key Insert", "click NextLevelButt", "frames 1");
		// From Level14 the next-level button leads home instead.
		Assert.Equal("HomePage", Application.loadedLevelName);
	}

	[Fact]
	public void HighScorePopupSavesTheRoundedScore()
	{
		Load("Level0");
		// 1234.6 makes a score above the saved best; the popup stays away at 3.4 s and is centred
		// by 4.4 s, and Yes stores the final score rounded to an int.
		LevelPass.score = 1234.6f;
		Do("key Insert", "frames 1");
		Assert.True(LevelPass.IsHighScore);
		Frames(3.4f);
		Assert.Equal(1500f, Find("HighScorePanel").transform.localPosition.x);
		Frames(1);
		Assert.Equal(Vector3.zero, Find("HighScorePanel").transform.localPosition);
		Do("click YesButt", "frames 50");
		Assert.Equal((int)System.Math.Round(LevelPass.finalScore), PlayerPrefs.GetInt("HighScore0"));
		Assert.Equal(1500f, Find("HighScorePanel").transform.localPosition.x);
	}

	[Fact]
	public void TimeUpShowsThePanelAndOneAd()
	{
		Load("Level0");
		// Time-up must show exactly one more ad than before, hide the pause button and put TimeUp
		// at (15, 0, 0); retry then clears Gameover.
		int shown = AndroidGoogleAdsExample.Instance.Shown;
		Frames(61);
		Assert.True(LevelPass.Gameover);
		Assert.Equal(new Vector3(15, 0, 0), Find("TimeUp").transform.localPosition);
		Assert.False(Find("PauseButt").activeSelf);
		Assert.Equal(shown + 1, AndroidGoogleAdsExample.Instance.Shown);
		Do("click RetryButt_Time", "frames 2");
		Assert.Equal("Level0", Application.loadedLevelName);
		Assert.False(LevelPass.Gameover);
		Do("click HomeButt_Time", "frames 1");
		Assert.Equal("HomePage", Application.loadedLevelName);
	}

	[Fact]
	public void HudFollowsTheLevel()
	{
		Load("Level2");
		Assert.Equal("3", Get<UILabel>("Count").text);
		Shoot("GroundTarget", 0.5f);
		Assert.Equal(GameTimer.timetext, Get<UILabel>("Timer").text);
		Assert.Equal("2", Get<UILabel>("Count").text);
		// The count label shows the targets left and stops at 0: 3 minus 5 hits reads 0, not -2.
		LevelPass.no_of_Hitted_Targets = 5;
		Do("frames 1");
		Assert.Equal("0", Get<UILabel>("Count").text);
		Do("key Insert", "frames 1");
		Assert.Contains(LevelPass.finalScore.ToString("F0"), Get<UILabel>("TotalScore").text);
		Assert.Contains("%", Get<UILabel>("Accuracy").text);
		Load("Level0");
		Assert.False(Find("LanternsLeftPanl").activeSelf);
	}

	[Fact]
	public void MusicAndSpeakerPrefsMuteAndPersist()
	{
		Load("LevelStartPage");
		// A Music pref of 1 means muted: the background music and camera sources both mute and
		// stay muted in Level0 until MusicButton unmutes the music and plays it.
		Do("click MusicButton", "click MuteButton");
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.True(Get<AudioSource>("AudioBg").mute);
		Assert.True(Get<AudioSource>("Main Camera").mute);
		Do("load Level0", "frames 1");
		Assert.True(Get<AudioSource>("Players/WeaponCam/Main Camera/AudioBg").mute);
		Assert.True(Get<AudioSource>("Main Camera").mute);
		Do("click MusicButton");
		Assert.False(Get<AudioSource>("AudioBg").mute);
		Assert.True(Get<AudioSource>("AudioBg").isPlaying);
	}

	[Fact]
	public void GreetingSlidesInAndAway()
	{
		Load("Level4", false);
		Assert.True(Find("HappyDiwali2").activeSelf);
		Assert.False(Find("HappyDiwali1").activeSelf);
		// The greeting slides to the centre within 1 s and, after No, off to x = 1200.
		Frames(1);
		Assert.Equal(Vector3.zero, Find("Greetings").transform.localPosition);
		Do("click FBShare/No", "frames 50");
		Assert.Equal(1200f, Find("Greetings").transform.localPosition.x);
	}

	[Fact]
	public void DebugKeysAndLevelSteps()
	{
		Load("Level5");
		PlayerPrefs.SetInt("Music", 1);
		// After Delete, H and Z, the Music pref is 0, a high score is flagged and the time-up
		// panel is shown; Insert then completes the level, and the step buttons move one level
		// each way.
		Do("key Delete", "key H", "key Z", "frames 50");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		Assert.True(LevelPass.IsHighScore);
		Assert.Equal(new Vector3(15, 0, 0), Find("TimeUp").transform.localPosition);
		Do("key Insert");
		Assert.True(LevelPass.LevelComplete);
		Do("click Nextlevel", "frames 1");
		Assert.Equal("Level6", Application.loadedLevelName);
		Do("frames 1", "click Prevlevel", "frames 1");
		Assert.Equal("Level5", Application.loadedLevelName);
	}
}
