/*
 * Walks through the menu scenes with Do commands and checks which scene loads, what the home page
 * shows and what gets printed. Scenes change either by clicking buttons or with the load command,
 * and each check comes a frame or two later so the load has taken place.
 */
using UnityEngine;
using Xunit;

// The menus.
public class MenuTests : Play
{
	[Fact]
	public void MenuButtonsEnterTheLevels()
	{
		Load("LevelStartPage");
		Do("frames 5", "key Escape");
		Assert.Equal(0, Engine.Errors);
		// Escape on the start page raises the exit popup without logging errors.
		Assert.True(GuiEvents.IsExitPopUp);
		Do("click StartButt", "frames 2");
		Assert.Equal("Level0", Application.loadedLevelName);
		Do("load LevelStartPage", "click LevelsButt", "frames 2");
		Assert.Equal("LevelSelectionScreen", Application.loadedLevelName);
		Do("click Enter_Level3", "frames 1");
		Assert.Equal("Level3", Application.loadedLevelName);
		// ContinueButt's target depends on the LevelsComplete pref: before it is set the button
		// loads scene index 0, and after it is set to 7 it loads Level3.
		Do("load HomePage", "frames 1", "click ContinueButt", "frames 1");
		Assert.Equal(0, Application.loadedLevel);
		PlayerPrefs.SetInt("LevelsComplete", 7);
		Do("frames 1", "click ContinueButt", "frames 1");
		Assert.Equal("Level3", Application.loadedLevelName);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void HomePageCornersRateUsAndNeverDestroyed()
	{
		Player.Start();
		// A RateRemind of 1 makes the home page show the rate-us popup.
		PlayerPrefs.SetInt("RateRemind", 1);
		Do("frames 1", "load HomePage", "frames 1");
		Assert.True(RateUsObj.isShowRateUs);
		// The title corners take turns: corner 1 is lit at 1.9 s, corner 2 at 2.1 s with corner 1
		// dark, and corner 1 again at 2.4 s.
		Frames(1.9f);
		Assert.Equal(1f, Get<UISprite>("TitleCornner1").alpha);
		Frames(0.2f);
		Assert.Equal(1f, Get<UISprite>("TitleCornner2").alpha);
		Assert.Equal(0f, Get<UISprite>("TitleCornner1").alpha);
		Frames(0.3f);
		Assert.Equal(1f, Get<UISprite>("TitleCornner1").alpha);
		Do("load Level0", "frames 1", "click StartPopup/Window0/PlayButton", "key Insert", "frames 1");
		float level0 = LevelPass.finalScore;
		Do("click NextLevelButt", "frames 3", "click StartPopup/Window1/PlayButton");
		// After several scene changes, exactly one NeverDestroyed component remains, and game over
		// prints an overall score that includes Level0's final score.
		Assert.Single(GameObject.Find("NeverDestroyed").GetComponents<NeverDestroyed>());
		LevelPass.Gameover = true;
		Assert.Contains("Overall Score____" + level0, Printed(() => Do("frames 1")));
	}

	[Fact]
	public void MoreAppsDownloadsTheListAndIcons()
	{
		Load("LevelStartPage");
		// Five frames are enough for the app list to fill DataFrmXml and for the icon textures to
		// load.
		Do("frames 5");
		Assert.Equal("Rangoli Colours", XmlTest.DataFrmXml[1, 0]);
		Assert.Equal("http://apps.example/icon4.png", XmlTest.DataFrmXml[3, 2]);
		UITexture icon = Get<UITexture>("Icon3/UITexture");
		Assert.Equal(4, icon.depth);
		Assert.Equal(180, icon.width);
		Assert.Equal(System.IO.File.ReadAllBytes("../../../../stubs/apps/icon3.png"), icon.material.mainTexture.bytes);
		Assert.Equal(0.3f, Find("Icon1").animation["TestAnim1"].speed);
		Assert.True(Find("Icon1").animation.IsPlaying("TestAnim1"));
		Assert.Contains("Application.OpenURL(" + XmlTest.DataFrmXml[1, 1] + ")", Printed(() => Do("click Icon2")));
		Do("key Return", "frames 3");
		Assert.Equal(2, Find("Icon1").transform.childCount);
	}
}
