/*
 * Drives the running game frame by frame through base-class helpers, tapping named commands and
 * asserting on UI objects, player state, stored PlayerPrefs and counts of platform calls. Four
 * private helpers sit under the Facts: Speed turns one frame of runner movement into units a
 * second, FillCoinBar taps coins until the bar reads zero again, Pause taps the two commands that
 * open the pause menu, and Bridge reports whether the first pooled bridge is shown. Every Fact
 * starts with Launch, and most follow it with StartRun before acting.
 */
using UnityEngine;
using Xunit;

public class RunTests : GameTest
{
	// The runner's speed in units a second, over one frame.
	float Speed()
	{
		float z = RunnerZ;
		PlayerLoop.Frame();
		// Multiplying by 30 assumes 30 frames a second, so a step of 0.2 units in the frame gives
		// 6, the starting speed asserted below.
		return (RunnerZ - z) * 30f;
	}

	void FillCoinBar()
	{
		// The do-while taps at least once, so a bar already at 0 still gets filled; the loop ends
		// only when Value reads exactly 0, and never ends otherwise.
		do
		{
			Tap("AddCoin", 2);
			PlayerLoop.Frame();
		} while (game.CoinBar.Value != 0f);
	}

	void Pause()
	{
		// TapBeginBegin on its own leaves iconPause off in a running game, as
		// APausableRunPausesAndResumes checks, so setifzantingtrue is tapped first.
		Tap("setifzantingtrue");
		Tap("TapBeginBegin");
	}

	bool Bridge
	{
		// Only the first entry of the pool's bridges array is read.
		get { return ObjectPool.self.bridges[0].active; }
	}

	[Fact]
	public void PlayDrawsTheCurtainShowsTheHudAndLocksTheCameraOnTheRunner()
	{
		Launch();
		Tap("TapBegin");
		Run(0.5f);
		// Half a second after the first TapBegin, ban1's x must be under 0.6.
		Assert.True(game.ban1.transform.position.x < 0.6f);
		Tap("TapBegin");
		Run(2.5f);
		// Count reports calls to the named platform method; exactly one is expected here.
		Assert.Equal(1, Count("TapjoyAndroid.getTapPoints"));
		Assert.True(game.UIGameObject.active && game.now_score.gameObject.active);
		Assert.False(game.button_Play.active);
		Assert.True(RunnerZ > 0f);
		Run(3f);
		Vector3 camera = GameObject.FindGameObjectWithTag("MainCamera").transform.position;
		// Three seconds later the camera trails the runner by 5 to 9 units along z.
		Assert.InRange(RunnerZ - camera.z, 5f, 9f);
	}

	[Fact]
	public void ARunCountsTwiceItsStepsAsDistanceAndShowsABannerAt500m()
	{
		Launch();
		StartRun();
		// At two per step, 251 steps is 502, just past the 500 mark, and one frame later the
		// banner reads 500m.
		RunTo(251);
		PlayerLoop.Frame();
		Assert.Equal("500m", game.nowMeter.Text);
		Tap("zhuangqiang");
		PlayerLoop.Frame();
		Tap("TapBeginBegin");
		// Distance is compared with Steps doubled as it reads at assert time.
		Assert.Equal((Steps * 2).ToString(), game.text_Distance.Text);
		Assert.True(int.Parse(game.text_Score.Text) > 0);
	}

	[Fact]
	public void SpeedStepsAt200_500And800StepsAndStartsOverAfterADeath()
	{
		Launch();
		StartRun();
		// Speeds are compared to two decimals: 6 at the start, 7 from step 200, 8 from 500, 9 from
		// 800, and still 9 at 1100.
		Assert.Equal(6f, Speed(), 2);
		RunTo(200);
		Assert.Equal(7f, Speed(), 2);
		RunTo(500);
		Assert.Equal(8f, Speed(), 2);
		RunTo(800);
		Assert.Equal(9f, Speed(), 2);
		RunTo(1100);
		Assert.Equal(9f, Speed(), 2);
		// 1100 steps is 2200 at two per step, and the banner shows 2000m.
		Assert.Equal("2000m", game.nowMeter.Text);
		Tap("directDead");
		Tap("runAgain");
		// After directDead and runAgain the speed is 6 again, and the 200-step threshold applies
		// anew.
		Assert.Equal(6f, Speed(), 2);
		RunTo(251);
		Assert.Equal(7f, Speed(), 2);
		Assert.Equal("500m", game.nowMeter.Text);
	}

	[Fact]
	public void ScoreGrowsEveryFifthFrameByAQuarterOfTheStepsAndFiveAFragment()
	{
		Launch();
		StartRun();
		Run(5f);
		// The coin bar is filled before measuring; the expected gain below holds a flat 5 beside
		// the steps term.
		FillCoinBar();
		Run(0.2f);
		// Stops on a frame count of 4 mod 5, so the next frame is the scoring one.
		while (Time.frameCount % 5 != 4)
		{
			PlayerLoop.Frame();
		}
		int score = int.Parse(game.now_score.Text), steps = Steps;
		PlayerLoop.Frame();
		// With 103 steps, for example, the gain is 5 plus 103 / 4 = 25 by integer division, 30 in
		// all.
		Assert.Equal(score + 5 + steps / 4, int.Parse(game.now_score.Text));
		score = int.Parse(game.now_score.Text);
		// At the 30 frames a second Speed assumes, 4/30 s is four frames, none of them scoring, so
		// the score holds.
		Run(4 / 30f);
		Assert.Equal(score, int.Parse(game.now_score.Text));
	}

	[Fact]
	public void CoinsCountRaiseThePitchFillTheBarAndSpawnTheirEffects()
	{
		Launch();
		StartRun();
		float pitch = game.coinSound.pitch;
		Tap("AddCoin", 0);
		Tap("AddCoin", 1);
		PlayerLoop.Frame();
		Assert.Equal("2", game.now_coin.Text);
		// Two coins add 0.04 to the pitch and 0.02 to the bar, that is 0.02 and 0.01 a coin.
		Assert.Equal(pitch + 0.04f, game.coinSound.pitch, 4);
		Assert.Equal(0.02f, game.CoinBar.Value, 4);
		GameObject red = GameObject.Find("redGamePoolEffect");
		Assert.Equal(64.6f, red.transform.position.y, 3);
		Assert.NotNull(GameObject.Find("blueGamePoolEffect"));
		Run(1.1f);
		Assert.False(red.active);
		// The pitch is compared exactly with 0.65, not with the saved starting pitch.
		Assert.Equal(0.65f, game.coinSound.pitch);
	}

	[Fact]
	public void EachFullBarGrantsTheNextBonusTierAndAStumbleStartsThemOver()
	{
		Launch();
		FillCoinBar();
		// Each full bar turns on the next suipian and num pair: 1 with num50, then 2 with num200,
		// then 3 with num500.
		Assert.True(game.suipian1.active && !game.suipian2.active && game.num50.active);
		FillCoinBar();
		Assert.True(game.suipian2.active && !game.suipian3.active && game.num200.active);
		FillCoinBar();
		Assert.True(game.suipian3.active && game.num500.active);
		FillCoinBar();
		Tap("Bandao");
		FillCoinBar();
		// After a fourth fill, Bandao and a fifth fill, suipian2 and suipian3 are both off again.
		Assert.False(game.suipian2.active || game.suipian3.active);
		Tap("directDead");
		Assert.Equal("1300", game.text_Score.Text);
	}

	[Fact]
	public void APausableRunPausesAndResumes()
	{
		Launch();
		StartRun();
		// TapBeginBegin alone leaves iconPause off; Pause's extra tap is what turns it on.
		Tap("TapBeginBegin");
		Assert.False(game.iconPause.active);
		Pause();
		Assert.True(game.iconPause.active && game.button_resume.active && game.button_newGame.active);
		float z = RunnerZ;
		string score = game.now_score.Text;
		Run(1f);
		// While paused, a second of frames moves neither the runner nor the score text.
		Assert.Equal(z, RunnerZ);
		Assert.Equal(score, game.now_score.Text);
		Tap("Tapresume");
		Run(1f);
		Assert.True(RunnerZ > z && game.UIdown.active && !game.iconPause.active);
		Assert.NotEqual(score, game.now_score.Text);
	}

	[Fact]
	public void NewGameFromPauseAsksAndStartsAFreshRun()
	{
		Launch();
		StartRun();
		RunTo(300);
		Pause();
		Tap("TapnewGame");
		Assert.Equal("New Game", game.text1.Text);
		// TapNo closes the dialog and keeps the run; TapYes below resets Steps to 0 and makes
		// totalGames 1.
		Tap("TapNo");
		Assert.False(game.dialogBox.active);
		Tap("TapnewGame");
		Tap("TapYes");
		Assert.False(game.dialogBox.active || game.iconPause.active);
		Assert.Equal(0, Steps);
		Assert.Equal(1, PlayerPrefs.GetInt("totalGames"));
		Run(1f);
		Assert.True(Steps > 0);
		RunTo(200);
		Assert.Equal(7f, Speed(), 2);
	}

	[Fact]
	public void ExitFromPauseGoesBackToTheTitleThroughTheCurtain()
	{
		Launch();
		StartRun();
		RunTo(300);
		Pause();
		Tap("Tapmainmenu");
		Assert.Equal("Exit Game", game.text1.Text);
		Tap("TapYes");
		// After TapYes the Play button stays hidden for the first second and shows within 3.5.
		Run(1f);
		Assert.False(game.button_Play.active);
		Run(2.5f);
		Assert.True(game.button_Play.active && game.logo1.active && game.beginbackBox.active);
		Assert.False(game.UIGameObject.active);
		Assert.Equal(1, PlayerPrefs.GetInt("totalGames"));
		// Exiting stores a positive longestRun.
		Assert.True(PlayerPrefs.GetInt("longestRun") > 0);
		StartRun();
		RunTo(200);
		Assert.Equal(7f, Speed(), 2);
	}

	[Fact]
	public void DeathWithoutASpareLifeEndsTheRunOnTheGameOverScreen()
	{
		Launch();
		StartRun();
		Run(5f);
		for (int i = 0; i < 100; i++)
		{
			// 100 taps with argument 2 show up as 100 coins and the pocketChange key set to 1.
			Tap("AddCoin", 2);
		}
		Tap("death");
		// 1.2 s after death is the wait every game-over check here uses.
		Run(1.2f);
		Assert.True(game.button_runagain.active && game.button_mainmenu.active && game.button_store.active);
		Assert.True(game.iconscore.active && game.shareButton.active);
		Assert.False(game.UIGameObject.active);
		Assert.Equal("100", game.text_Coins.Text);
		Assert.EndsWith("m", game.text_Distance.Text);
		Assert.Equal(1, PlayerPrefs.GetInt("achivement_pocketChange"));
		Assert.Equal(1, Count("ChartBoostAndroid.showInterstitial"));
		Assert.Equal(1, Count("AdMobAndroid.createBanner"));
	}

	[Fact]
	public void DirectDeadEndsTheRunAtOnceAndRewindsTheTutorial()
	{
		Launch();
		StartRun();
		Tap("directDead");
		Assert.True(game.button_runagain.active && game.deadtext.active);
		GameObject[] pictures = GameObject.Find("teachPic").GetComponent<teachPic>().pictures;
		// directDead sets teachPic's pictures back to the first one only.
		Assert.True(pictures[0].active && !pictures[1].active && !pictures[2].active);
		Assert.Equal(0, Count("AdMobAndroid.createBanner"));
		Tap("directDead");
		// No banner is created on the first directDead, one on the second.
		Assert.Equal(1, Count("AdMobAndroid.createBanner"));
	}

	[Fact]
	public void TheReviewPromptComesAtTheThirdGameOverAndNotAgain()
	{
		Launch();
		for (int i = 1; i <= 9; i++)
		{
			Tap("death");
			Run(1.2f);
			// The review count is 0 after the first two game overs and 1 from the third on.
			Assert.Equal(i < 3 ? 0 : 1, Count("EtceteraAndroid.askForReviewNow"));
		}
		Launch();
		for (int i = 1; i <= 3; i++)
		{
			Tap("death");
			Run(1.2f);
		}
		// A second Launch and three more game overs leave the count at 1.
		Assert.Equal(1, Count("EtceteraAndroid.askForReviewNow"));
	}

	[Fact]
	public void TheShareButtonShowsOnlyAfterARecordRun()
	{
		Launch();
		StartRun();
		Run(5f);
		Tap("death");
		Run(1.2f);
		Assert.True(game.shareButton.active);
		Tap("runAgain");
		Run(1f);
		Tap("death");
		Run(1.2f);
		// The share button showed after the 5-second run but not after this shorter one.
		Assert.False(game.shareButton.active);
	}

	[Fact]
	public void DeathWithASpareLifeUsesItRevivesOnABridgeAndScoringGoesOn()
	{
		PlayerPrefs.SetInt("liftNum", 1);
		Launch();
		StartRun();
		Run(2f);
		Tap("death");
		// With one spare life stored, death spends it: both the shown count and liftNum drop to 0.
		Assert.Equal("0", game.lifeUINumText.Text);
		Assert.Equal(0, PlayerPrefs.GetInt("liftNum"));
		Assert.True(game.showBridge && Bridge);
		string score = game.now_score.Text;
		float z = RunnerZ;
		Run(1f);
		// During the revive the runner moves but the score is frozen.
		Assert.Equal(score, game.now_score.Text);
		Assert.True(RunnerZ > z);
		Run(1.2f);
		// By 2.2 s the bridge is gone, no game over came, and scoring has resumed.
		Assert.False(game.showBridge || Bridge || game.button_runagain.active);
		Assert.NotEqual(score, game.now_score.Text);
	}

	[Fact]
	public void RunAgainAfterAGameOverStartsOneNewRun()
	{
		Launch();
		StartRun();
		Run(3f);
		Tap("death");
		Run(1.2f);
		Tap("runAgain");
		Assert.True(game.UIGameObject.active && !game.button_runagain.active);
		Assert.Equal(0, Steps);
		Assert.Equal(1, PlayerPrefs.GetInt("totalGames"));
		Run(1f);
		Tap("runAgain");
		// A second runAgain while running adds no game, so totalGames stays 1.
		Assert.Equal(1, PlayerPrefs.GetInt("totalGames"));
		Assert.True(Steps > 0);
	}

	[Fact]
	public void AStumbleBringsTheChaserCloseAndASecondOneIsACatch()
	{
		Launch();
		StartRun();
		Tap("Bandao");
		Run(0.5f);
		// After the first Bandao npc1 closes to 1 to 2 units behind the runner.
		Assert.InRange(RunnerZ - game.npc1.transform.position.z, 1f, 2f);
		Tap("Bandao");
		float z = RunnerZ;
		Run(0.5f);
		Assert.Equal(z, RunnerZ);
		Run(0.8f);
		// The second Bandao stops the runner, and by 1.3 s the game-over button shows.
		Assert.True(game.button_runagain.active);
	}

	[Fact]
	public void TheChaserFallsBackFiveSecondsAfterAStumble()
	{
		Launch();
		StartRun();
		Tap("Bandao");
		Run(5.1f);
		float npcZ = game.npc1.transform.position.z;
		Run(1f);
		// From 5.1 s after a stumble npc1 holds its z, and a later Bandao is again a near miss,
		// not a catch.
		Assert.Equal(npcZ, game.npc1.transform.position.z);
		Tap("Bandao");
		Run(1.5f);
		Assert.False(game.button_runagain.active);
		Assert.InRange(RunnerZ - game.npc1.transform.position.z, 1f, 2f);
	}

	[Fact]
	public void AWallHitHandsOverToTheCatchAndAllowsThePause()
	{
		Launch();
		StartRun();
		Tap("zhuangqiang");
		float z = RunnerZ;
		Run(1f);
		// After zhuangqiang the runner stops, and TapBeginBegin alone then turns on iconPause.
		Assert.Equal(z, RunnerZ);
		Tap("TapBeginBegin");
		Assert.True(game.iconPause.active);
	}

	[Fact]
	public void SkillsGiveCoinsAMagnetAndABridgeUntilTheRunEnds()
	{
		Launch();
		StartRun();
		Tap("setSkill1");
		Tap("setSkill2");
		Tap("setSkill3");
		Assert.True(player.magnet && game.showBridge && Bridge);
		Tap("death");
		Run(1.2f);
		// The three skills give 200 coins in all, and magnet, showBridge and Bridge all end with
		// the run.
		Assert.Equal("200", game.text_Coins.Text);
		Assert.False(player.magnet || game.showBridge || Bridge);
	}

	[Fact]
	public void TheBridgeIsKeptAtARunsStartOnlyWhileASkillHoldsIt()
	{
		Launch();
		Assert.True(Bridge);
		StartRun();
		Assert.False(Bridge);
		Tap("setSkill4");
		Tap("directDead");
		Assert.False(Bridge);
		Tap("setSkill3");
		Tap("runAgain");
		// Only setSkill3 before runAgain brings the bridge back at the new run's start; setSkill4
		// did not keep it.
		Assert.True(Bridge);
	}

	[Fact]
	public void FogAndSkyFadeOutAndIn()
	{
		Launch();
		Tap("setNotVisableSky");
		Assert.False(game.wu2.active || game.wu3.active);
		Run(4f);
		Assert.True(game.skyMaterial.color.a <= 0f);
		Tap("setVisableSky");
		Assert.True(game.wu2.active && game.wu3.active);
		Run(4f);
		// Alpha reaches 0 within 4 s of hiding, then fades back to 0.15 to 0.25 after 4 s and 0.37
		// to 0.4 after 8.
		Assert.InRange(game.skyMaterial.color.a, 0.15f, 0.25f);
		Run(4f);
		Assert.InRange(game.skyMaterial.color.a, 0.37f, 0.4f);
	}
}
