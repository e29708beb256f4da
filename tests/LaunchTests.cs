using System;
using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
	[Fact]
	public void LaunchStartsThePluginsReadsTheSavesAndFadesInTheTitle()
	{
		PlayerPrefs.SetInt("liftNum", 3);
		PlayerPrefs.SetInt("teachId", 1);
		Load();
		game.logo.renderer.material.color = new Color(1f, 0f, 0f, 1f);
		PlayerLoop.Start();

		Assert.Equal(1, Count("TapjoyAndroid.init"));
		Assert.Equal(1, Count("FlurryAndroid.onStartSession"));
		Assert.Equal("3", game.lifeUINumText.Text);
		Assert.True(game.normalRunRoad.active);
		Assert.False(game.allteach.active);
		Assert.Equal(0f, game.button_Play.renderer.material.color.a);
		Run(1.2f);
		Assert.True(game.button_Play.active && game.button_Store.active && game.logo.active);
		Assert.True(game.button_Play.renderer.material.color.a >= 1f);
		// The logo fades in its own colour, not the store button's.
		Color logo = game.logo.renderer.material.color;
		Assert.True(logo.g == 0f && logo.a >= 1f);
		Assert.Equal(100, PlayerPrefs.GetInt("systemTime"));
		Assert.Equal(0, Count("ChartBoostAndroid.showInterstitial"));
	}

	[Fact]
	public void ANewDaysLaunchShowsAnInterstitialAndTheSameDaysDoesNot()
	{
		Launch();
		Launch();
		Assert.Equal(1, Count("ChartBoostAndroid.showInterstitial"));
		Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetInt("systemTime"));
		Launch();
		Assert.Equal(1, Count("ChartBoostAndroid.showInterstitial"));
	}

	[Fact]
	public void ASecondLaunchShowsTheSecondCharacterActive()
	{
		Launch();
		Launch();
		Assert.Equal("\u0008CURRENILY ACTIVE", game.personTwoStatic.Text);
		Assert.Equal("ACTIVE", game.personOneStatic.Text);
		Assert.True(game.woman.active);
		Assert.False(game.man.active);
	}

	[Fact]
	public void TheBackKeyQuits()
	{
		Launch();
		Run(1f);
		Assert.False(PlayerLoop.quit);
		Input.pressed.Add(KeyCode.Escape);
		PlayerLoop.Frame();
		Assert.True(PlayerLoop.quit);
	}

	[Fact]
	public void TheTutorialIdDecidesWhatANewGameHides()
	{
		Launch();
		Assert.False(game.normalRunRoad.active);
		Tap("SetTeachId", 1);
		Tap("TapnewGame");
		Tap("TapYes");
		Assert.False(game.allteach.active);
		Assert.False(game.allteachHand.active);
	}
}
