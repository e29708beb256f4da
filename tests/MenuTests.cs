using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	int Wallet
	{
		get { return PlayerPrefs.GetInt("totalCoinleft"); }
	}

	[Fact]
	public void TheStatsScreenShowsTheSavedTotals()
	{
		Launch();
		StartRun();
		Run(3f);
		Tap("AddCoin", 2);
		Run(0.1f);
		Tap("setifzantingtrue");
		Tap("TapBeginBegin");
		string distance = game.text_Distance.Text;
		Tap("Tapmainmenu");
		Tap("TapYes");
		Run(3.5f);
		Tap("TapStarts");
		Assert.True(game.iconStarts.active && game.button_Back.active);
		Assert.Equal("1", game.text_totalGames.Text);
		Assert.Equal("1", game.text_totalCoins.Text);
		Assert.Equal("1", game.text_totalCoinleft.Text);
		Assert.Equal(distance, game.text_longestRun.Text);
		Assert.Equal(distance, game.text_totalDistance.Text);
		Assert.NotEqual("0", game.text_highestScore.Text);
	}

	[Fact]
	public void TheObjectivesScreenMarksTheAchievementsWon()
	{
		PlayerPrefs.SetInt("achivement_pocketChange", 1);
		Launch();
		Tap("TapObjectives");
		Assert.True(game.listGameObject.active && game.iconObjectives.active && game.button_Back.active);
		Assert.True(game.mydate.marks[1].active);
		Assert.Equal(1, game.mydate.marks.Count(mark => mark.active));
	}

	[Fact]
	public void TheStoreOpensFromTheTitleAndFromGameOverAndBackReturnsToEach()
	{
		Launch(300);
		Run(1f);
		Tap("TapStore");
		Assert.True(game.iconStore.active && game.store_list_GameObject.active && game.button_getMoreCoins.active);
		Assert.Equal("300", game.text_storeAllcoin.Text);
		Assert.Equal("250", game.lifeMoney.Text);
		Run(0.5f);
		Tap("back");
		Run(0.5f);
		Assert.True(game.button_Play.active && !game.store_list_GameObject.active);
		StartRun();
		Tap("AddCoin", 2);
		Tap("death");
		Run(1.2f);
		Tap("TapStore2");
		Assert.True(game.store_list_GameObject.active && !game.button_runagain.active);
		Tap("back");
		Assert.True(game.button_runagain.active && game.iconscore.active && game.deadtext.active);
		Assert.False(game.store_list_GameObject.active);
		Assert.Equal(300, Wallet);
		Assert.Equal(2, Count("TapjoyAndroid.showDisplayAd"));
	}

	[Fact]
	public void AnUpgradeCostsItsPriceAndAShortWalletOffersMoreCoins()
	{
		Launch(2000);
		Tap("TapStore");
		Tap("Buycircle");
		Assert.Equal("2000", game.circle_num.Text);
		Assert.Equal(0.2f, game.shop_circle_bar.Value);
		Assert.Equal("500", game.text_storeAllcoin.Text);
		Assert.Equal(1, PlayerPrefs.GetInt("shop_circle"));
		Tap("Buycircle");
		Assert.True(game.dialogBox.active);
		Assert.Equal("Not Enough Coins!", game.text1.Text);
		Assert.Equal(500, Wallet);
		Tap("TapYes");
		Assert.False(game.dialogBox.active);
		Assert.Equal(1, Count("TapjoyAndroid.showOffers"));
		// The level bought stays bought at the next launch.
		Launch(2000);
		Tap("TapStore");
		Assert.Equal("2000", game.circle_num.Text);
		Assert.Equal(0.2f, game.shop_circle_bar.Value);
		Tap("Buycircle");
		Assert.Equal(0, Wallet);
		Assert.Equal(2, PlayerPrefs.GetInt("shop_circle"));
	}

	[Fact]
	public void EachUpgradeClimbsFivePricesToMax()
	{
		Launch(4 * 13000);
		Tap("TapStore");
		int[] prices = { 1500, 2000, 2500, 3000, 4000 };
		string[] labels = { "2000", "2500", "3000", "4000", "Max" };
		foreach (var (buy, label, bar, key) in new[] {
			("Buycircle", game.circle_num, game.shop_circle_bar, "shop_circle"),
			("Buytieshi", game.tieshi_num, game.shop_tieshi_bar, "shop_tieshi"),
			("Buywudi", game.wudi_num, game.shop_wudi_bar, "shop_wudi"),
			("Buywudijiasu", game.wudijiasu_num, game.shop_wudijiasu_bar, "shop_wudijiasu") })
		{
			for (int level = 1; level <= 6; level++)
			{
				int wallet = Wallet;
				Tap(buy);
				Assert.Equal(level <= 5 ? wallet - prices[level - 1] : wallet, Wallet);
				Assert.Equal(labels[System.Math.Min(level, 5) - 1], label.Text);
				Assert.Equal(System.Math.Min(level, 5) * 0.2f, bar.Value, 4);
				Assert.Equal(System.Math.Min(level, 5), PlayerPrefs.GetInt(key));
			}
		}
		Assert.Equal("0", game.text_storeAllcoin.Text);
		Assert.False(game.dialogBox.active);
	}

	[Fact]
	public void ASpareLifeCostsItsPrice()
	{
		Launch(1000);
		Tap("TapStore");
		Tap("BuyLife");
		Assert.Equal("1", game.lifeNumText.Text);
		Assert.Equal("600", game.lifeMoney.Text);
		Assert.Equal(750, Wallet);
		Assert.Equal(1, PlayerPrefs.GetInt("liftNum"));
	}

	[Fact]
	public void LivesClimbTenPricesToTheLimit()
	{
		Launch(0);
		Tap("TapStore");
		Tap("BuyLife");
		Assert.Equal("Not Enough Coins!", game.text1.Text);
		Tap("TapNo");
		PlayerPrefs.SetInt("totalCoinleft", 172350);
		int[] prices = { 250, 600, 1500, 2000, 3000, 5000, 10000, 20000, 50000, 80000 };
		string[] labels = { "600", "1,500", "2,000", "3,000", "5,000", "10,000", "20,000", "50,000", "80,000", "LIMIT" };
		for (int life = 1; life <= 10; life++)
		{
			int wallet = Wallet;
			Tap("BuyLife");
			Assert.Equal(wallet - prices[life - 1], Wallet);
			Assert.Equal(life.ToString(), game.lifeNumText.Text);
			Assert.Equal(labels[life - 1], game.lifeMoney.Text);
			Tap("TapStore");
			Assert.Equal(labels[life - 1], game.lifeMoney.Text);
		}
		Assert.Equal(0, PlayerPrefs.GetInt("achivement_megaBonus"));
		Tap("BuyLife");
		Assert.Equal(1, PlayerPrefs.GetInt("achivement_megaBonus"));
		Assert.Equal("LIMIT", game.lifeMoney.Text);
		Assert.Equal(10, PlayerPrefs.GetInt("liftNum"));
		Assert.False(game.dialogBox.active);
	}

	[Fact]
	public void EitherCharacterCanBeChosenAndRuns()
	{
		Launch();
		Tap("SetPersonTwo");
		Assert.True(game.woman.active && !game.man.active);
		Assert.Equal("\u0008CURRENILY ACTIVE", game.personTwoStatic.Text);
		Assert.Equal(1, PlayerPrefs.GetInt("personID"));
		Tap("SetPersonOne");
		Assert.True(game.man.active && !game.woman.active);
		Assert.Equal(1000f, game.woman.transform.position.y);
		Assert.Equal("\u0008CURRENILY ACTIVE", game.personOneStatic.Text);
		Assert.Equal("\u0008ACTIVE", game.personTwoStatic.Text);
		Assert.Equal(0, PlayerPrefs.GetInt("personID"));
		Assert.False(game.dialogBox.active);
		StartRun();
		Run(3f);
		Tap("Bandao");
		Run(0.5f);
		float z = game.man.transform.position.z;
		Assert.True(z > 0f);
		Assert.InRange(z - game.npc1.transform.position.z, 1f, 2f);
		Assert.InRange(z - GameObject.FindGameObjectWithTag("MainCamera").transform.position.z, 5f, 9f);
	}

	[Fact]
	public void AWagerStakesSlotsPlaysARunAndSettlesAfterIt()
	{
		PlayerPrefs.SetInt("liftNum", 1);
		Launch(1000);
		Tap("gotobet");
		Assert.True(game.myAllBat.active && !game.allbitcoin.active);
		Assert.Equal("1000", game.bitallnum.Text);
		Tap("bet6000");
		Tap("bet6000");
		Assert.Equal("300", game.betnum1.Text);
		Assert.Equal("700", game.bitallnum.Text);
		Assert.True(game.betcoins1_1.active);
		Tap("betPlay");
		Run(3f);
		Assert.True(game.uicrazy.active && game.UIGameObject.active);
		// A spare life carries the run on, and the wager with it.
		Tap("death");
		Run(2.5f);
		Assert.Equal(1000, Wallet);
		Tap("death");
		Run(1.2f);
		Assert.Equal(700, Wallet);
		Assert.Equal("-300", game.crazymodeltest.Text);
		Assert.True(game.bitlost.active && !game.bitwin.active);
		Assert.False(game.button_runagain.active || game.button_store.active);
		// The settled stakes are not played again.
		Tap("Tapmainmenu");
		Tap("TapYes");
		Run(3.5f);
		Tap("gotobet");
		Tap("betPlay");
		Run(3f);
		Assert.False(game.UIGameObject.active);
		Assert.Equal(700, Wallet);
	}

	[Fact]
	public void EachSlotStepsUpToItsCapAndPressesPastItAreFree()
	{
		Launch(84150);
		Tap("gotobet");
		foreach (var (bet, label, presses, step, top) in new[] {
			("bet50000", game.betnum6, 18, 3000, "54k"), ("bet20000", game.betnum5, 10, 1500, "15k"),
			("bet15000", game.betnum4, 7, 1500, "10.5k"), ("bet6000", game.betnum1, 10, 150, "1500"),
			("bet7000", game.betnum2, 10, 150, "1500"), ("bet10000", game.betnum3, 10, 150, "1500") })
		{
			int left = game.bitallnum_num;
			for (int press = 0; press <= presses; press++)
			{
				Tap(bet);
			}
			Assert.Equal(top, label.Text);
			Assert.Equal(left - presses * step, game.bitallnum_num);
			Assert.False(game.dialogBox.active);
		}
		Assert.True(game.betcoins3.active && game.betcoins3_1.active && game.betcoins3_2.active);
		Assert.Equal("150", game.bitallnum.Text);
		Tap("bet50000");
		Assert.Equal("Not Enough Coins!", game.text1.Text);
		Tap("TapYes");
		Assert.False(game.myAllBat.active);
		Assert.Equal(1, Count("TapjoyAndroid.showOffers"));
	}

	int Settle(int steps)
	{
		Launch(10000);
		Tap("gotobet");
		foreach (string slot in new[] { "bet6000", "bet7000", "bet10000", "bet15000", "bet20000", "bet50000" })
		{
			Tap(slot);
		}
		Tap("betPlay");
		Run(3f);
		game.myplayer.GetComponent<player>().AddSpeed(3000f);
		RunTo(steps);
		Tap("zhuangqiang");
		PlayerLoop.Frame();
		Tap("death");
		Run(1.2f);
		return Wallet;
	}

	[Fact]
	public void TheSettlementPaysEachWonSlotItsMultipleAndTakesEachLostStake()
	{
		Assert.Equal(10000 + 150 + 180 + 225 - 1500 - 1500 - 3000, Settle(6000));
		Assert.True(game.bitlost.active && !game.bitwin.active);
		Assert.Equal(10000 + 150 + 180 + 225 + 3000 + 3750 + 9000, Settle(25000));
		Assert.True(game.bitwin.active && !game.bitlost.active);
		Assert.Equal("16305", game.crazymodeltest.Text);
	}

	[Fact]
	public void PlayingTheWagerWithNoStakeDoesNothing()
	{
		Launch(1000);
		Tap("gotobet");
		Tap("betPlay");
		Run(3f);
		Assert.Equal(0, Count("TapjoyAndroid.getTapPoints"));
		Assert.False(game.UIGameObject.active);
	}

	[Fact]
	public void TheOfferWallButtonsOpenTheOfferWall()
	{
		Launch();
		Tap("TapGetMoreCoins");
		Tap("TapGetMoreCoins2");
		Tap("getfree");
		Assert.Equal(3, Count("TapjoyAndroid.showOffers"));
	}
}
