/*
 * Drives the level select screen through the shared Play helpers and checks what it shows and
 * saves. Each test starts from a fresh save via Launch, presses named buttons on the host, then
 * reads labelled screen state, PlayerPrefs keys and printed ad or link lines. The save keys
 * unlockLevel, StarScore<n> and Level carry progress between the select screen and the game scene.
 */
using UnityEngine;
using Xunit;
using static Play;

public class LevelSelectTests
{
	[Fact]
	public void LevelSelectUnlocksLevelOneOnFirstLaunchAndShowsEarnedStars()
	{
		// Output captures the console text written during Launch, which is where ad calls appear.
		string printed = Output(() => Launch());
		Assert.Contains("ad: hide banner", printed);
		Assert.Equal(1, PlayerPrefs.GetInt("unlockLevel"));
		Assert.Equal("hidden", Screen("Level_1 lock"));
		Assert.Equal("lock", Screen("Level_2 lock"));

		// Editing the save directly and relaunching shows that the screen reads unlockLevel and
		// StarScore1 on start: a score of 2 lights the first two of three star icons.
		PlayerPrefs.SetInt("unlockLevel", 2);
		PlayerPrefs.SetInt("StarScore1", 2);
		Host.Launch();
		Assert.Equal("hidden", Screen("Level_2 lock"));
		Assert.Equal("lock", Screen("Level_3 lock"));
		Assert.Equal("star", Screen("Level_1 star 1"));
		Assert.Equal("star", Screen("Level_1 star 2"));
		Assert.Equal("no star", Screen("Level_1 star 3"));
	}

	[Fact]
	public void ChoosingAnUnlockedLevelClicksSavesItAndLoadsTheGame()
	{
		Launch();
		AudioSource click = GameObject.Find("ForSound/ForSound.BTClick").GetComponent<AudioSource>();
		Host.Press("Level_1");
		Assert.True(click.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Main", Screen("scene"));
		Assert.Equal("0 : 59", Screen("Timer"));
	}

	[Fact]
	public void ALockedLevelStaysOnTheLevelSelect()
	{
		Launch();
		GameObject select = GameObject.Find("LevelSelect");
		Host.Press("Level_2");
		// Half a second gives any delayed scene load time to happen, yet the same select object
		// must still exist.
		Host.Wait(0.5f);
		Assert.Equal("Splash", Screen("scene"));
		// A Unity object converts to false once destroyed, so this shows the screen was not
		// reloaded.
		Assert.True(select);
	}

	[Fact]
	public void ChoosingLevelEightPlaysLevelEight()
	{
		Launch(8);
		// Setting Level to 1 first means the level 8 goal and timer checked below can only come
		// from the press.
		PlayerPrefs.SetInt("Level", 1);
		Level(8);
		Assert.Equal("58", Screen("KillGoal"));
		Assert.Equal("1 : 29", Screen("Timer"));
	}

	[Fact]
	public void RightAndLeftPageTheLevelPanels()
	{
		Launch();
		Animation first = GameObject.Find("Levels 1-15").GetComponent<Animation>();
		Animation second = GameObject.Find("Levels 16-30").GetComponent<Animation>();
		Host.Press("LeftBT");
		Assert.False(first.IsPlaying("L1_15Open"));
		Host.Press("RightBT");
		Assert.True(first.IsPlaying("L1_15Close") && second.IsPlaying("L16_30Open"));
		Assert.Equal("disabled", Screen("RightBT"));
		Assert.Equal("enabled", Screen("LeftBT"));
		Host.Press("LeftBT");
		Assert.True(first.IsPlaying("L1_15Open") && second.IsPlaying("L16_30Close"));
		Assert.Equal("enabled", Screen("RightBT"));
		Assert.Equal("disabled", Screen("LeftBT"));
	}

	[Fact]
	public void BackReloadsTheLevelSelectWithAnAdAndMoreGamesOpensTheDeveloperPage()
	{
		Launch();
		GameObject select = GameObject.Find("LevelSelect");
		Assert.Contains("ad: show interstitial", Output(() => Host.Press("BackBT")));
		Assert.False(select);
		Assert.Equal("Splash", Screen("scene"));
		Assert.Contains("open https://play.google.com/store/apps/developer?id=DALNEMEX+GAMES", Output(() => Host.Press("MoreGames")));
	}

	[Fact]
	public void QuickPlaySkipsLoadingAndBackReturns()
	{
		Launch();
		Host.Press("LevelSceneHandle.Level_1");
		Assert.Equal("Main", Screen("scene"));

		Launch();
		GameObject select = GameObject.Find("LevelSelect");
		Host.Press("LevelSceneHandle.BackBT");
		Assert.False(select);
		Assert.Equal("Splash", Screen("scene"));
	}
}
