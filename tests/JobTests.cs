using System.Linq;
using System.Net;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job started through the example's scenes and driven with its taps, waits and frames.
/// </summary>
public class JobTests
{
	public JobTests()
	{
		Engine.Reset();
		GoogleIAB.setPaidForTests(false);
	}

	static int Count(string line) { return Debug.logged.Count(l => l == line); }

	[Fact]
	public void HomeLoadsMenuAfterPointThreeSeconds()
	{
		Host.Start("StorePage");
		Host.Tap("home");
		Host.Wait(0.1f);
		Assert.Equal("StorePage", Application.loadedLevelName);
		Host.Wait(0.1f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void OverlayFadesOutAndBackIn()
	{
		Host.Start("Menu");
		var overlay = Host.Find("BgFade").guiTexture;
		Host.Wait(0.8f);
		Assert.InRange(overlay.color.a, 0.4f, 0.6f);
		Assert.Equal(new Rect(0, 0, 1280, 720), overlay.pixelInset);
		Host.Wait(0.8f);
		Assert.Equal(0, overlay.color.a);
		BgFade.mee.FadeOut();
		Host.Wait(1.6f);
		Assert.Equal(1, overlay.color.a);
	}

	[Fact]
	public void FlowersPlayTheClipOfTheirTag()
	{
		Host.Start("Game");
		Host.Enter("flower1");
		Host.Enter("flower2");
		Host.Enter("rock");
		Assert.Equal(1, Count("flower1 plays flowerBlow1"));
		Assert.Equal(1, Count("flower2 plays flowerBlow2"));
		Assert.DoesNotContain(Debug.logged, l => l.StartsWith("rock plays"));
	}

	[Fact]
	public void MenuCsRescalesShowsButtonsOnTimeAndLoadsOnRelease()
	{
		Host.Start("MenuCs");
		Host.Wait(1f);
		var play = Host.Find("playBtn").guiTexture;
		Assert.Equal(new Rect(540, 360, 200, 100), play.pixelInset);
		Assert.Equal(0, Host.Find("title").guiTexture.pixelInset.x);
		Assert.False(play.enabled);
		Host.Wait(0.2f);
		Assert.True(play.enabled);
		Host.Tap("title");
		Host.Wait(0.2f);
		Assert.Equal("MenuCs", Application.loadedLevelName);
		Host.Tap("playBtn");
		Host.Wait(0.2f);
		Assert.Equal("characterSelection", Application.loadedLevelName);
		Host.Start("MenuCs");
		Host.Wait(0.1f);
		Host.Tap("settingBtn");
		Host.Wait(0.2f);
		Assert.Equal("Settings", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("playBtn", "characterSelection")]
	[InlineData("settingsBtn", "Settings")]
	[InlineData("storeBtn", "StorePage")]
	public void MenuButtonLoadsItsLevel(string button, string level)
	{
		Host.Start("Menu");
		Host.Tap(button);
		Host.Wait(0.1f);
		Assert.Equal(level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("achbtn", "show achievements")]
	[InlineData("lbBtn", "show leaderboard " + GSConfig.LB_1)]
	public void MenuSignsInOnTheFirstTapAndShowsOnTheSecond(string button, string shown)
	{
		Host.Start("Menu");
		Host.Tap(button);
		Host.Wait(0.1f);
		Assert.True(PlayGameServices.isSignedIn());
		Assert.Equal(0, Count(shown));
		Host.Tap(button);
		Host.Wait(0.1f);
		Assert.Equal(1, Count(shown));
	}

	[Fact]
	public void MenuSharesEscapedValuesWithThePictureAsPicture()
	{
		Host.Start("Menu");
		Host.Tap("fbBtn");
		var url = Debug.logged.Single(l => l.StartsWith("open http://www.facebook.com/dialog/feed"));
		Assert.Contains("&name=Run+Kim+Run&", url);
		Assert.Contains("&picture=" + WebUtility.UrlEncode("https://files.example/htmlfiles/images/icons/runkimrun.jpg") + "&", url);
	}

	[Fact]
	public void MenuAdIsShownUntilNoAdsIsBoughtInTheStore()
	{
		Host.Start("Menu");
		Host.Wait(0.1f);
		Assert.Equal(1, Count("ad interstitial " + gameConfigs.MENU_page));
		Engine.Reset();
		GoogleIAB.setPaidForTests(true);
		Host.Start("StorePage");
		Host.Wait(0.6f);
		Host.Tap("btn1");
		Host.Wait(0.5f);
		Assert.False(Host.Find("btn1").activeSelf);
		Host.Tap("home");
		Host.Wait(0.3f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(0, Count("ad interstitial " + gameConfigs.MENU_page));
	}

	[Fact]
	public void StoreUnpaidPurchaseFailsAndTapsWhileOpenAskNothing()
	{
		Host.Start("StorePage");
		Host.Wait(0.6f);
		Host.Tap("btn2");
		Host.Tap("btn3");
		Assert.Single(Debug.logged, l => l.StartsWith("billing purchase com"));
		Host.Wait(0.5f);
		Assert.Equal(1, Count("billing purchase failed: unpaid"));
		Host.Tap("btn3");
		Assert.Equal(1, Count("billing purchase com.daldalor.runkimrun.20k"));
		Assert.Equal(0, PlayerPrefs.GetInt(GameEnums.Coins));
	}

	[Theory]
	[InlineData("btn2", "Coins", 10000)]
	[InlineData("btn3", "Coins", 20000)]
	[InlineData("btn4", "Coins", 30000)]
	[InlineData("btn5", "Coins", 75000)]
	[InlineData("btn6", "Coins", 125000)]
	[InlineData("btn7", "Coins", 200000)]
	[InlineData("btn8", "Keys", 25)]
	[InlineData("btn9", "Keys", 50)]
	public void StorePaidProductAddsItsAmount(string button, string key, int amount)
	{
		GoogleIAB.setPaidForTests(true);
		Host.Start("StorePage");
		Host.Wait(0.6f);
		Host.Tap(button);
		Host.Wait(0.5f);
		Assert.Equal(amount, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void StoreRestoresAnOwnedPurchaseFromTheInventory()
	{
		GoogleIAB.setPaidForTests(true);
		Host.Start("StorePage");
		Host.Wait(0.6f);
		Host.Tap("btn8");
		Host.Wait(0.5f);
		Engine.Reset();
		Host.Start("StorePage");
		Host.Wait(0.6f);
		Assert.Equal(25, PlayerPrefs.GetInt(GameEnums.Keys));
	}

	[Fact]
	public void MultiSetupBackGoesThroughLoadingSceneToMenu()
	{
		Host.Start("MultiSetup");
		Host.Tap("back");
		Host.Wait(0.5f);
		Assert.Equal(1, Count("level LoadingScene"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MultiSetupIgnoresGuardedTapsWhileTheBlurBoardIsActive()
	{
		Host.Start("MultiSetup");
		Host.Tap("invitations");
		Host.Tap("invitations");
		Assert.Equal(1, Count("show invitation inbox"));
		Assert.True(PopupManager.mee.blurBoard.activeSelf);
		Host.Tap("back");
		Host.Tap("runWithFriends");
		Host.Tap("quickRun");
		Host.Tap("singlePlayer");
		Host.Wait(0.5f);
		Assert.Equal("MultiSetup", Application.loadedLevelName);
		Assert.Equal(0, Count("analytics pages / MultiPlayer Race With 2 /  / -1"));
	}

	[Fact]
	public void MultiSetupRunsWithFriendsAfterSignInAndQuickRunKeepsTheCount()
	{
		Host.Start("MultiSetup");
		Host.Tap("runWithFriends4");
		Assert.True(PlayGameServices.isSignedIn());
		Assert.Equal("MultiSetup", Application.loadedLevelName);
		var blur = PopupManager.mee.blurBoard;
		Host.Tap("runWithFriends4");
		Assert.Equal(4, MironoMultiManager.requiredPlayerstoStart);
		Assert.True(blur.activeSelf);
		Assert.Equal("characterSelection", Application.loadedLevelName);
		Assert.Equal(2, Count("analytics pages / MultiPlayer Race With 4 /  / -1"));
		Host.Start("MultiSetup");
		Host.Tap("quickRun");
		Assert.Equal(4, MironoMultiManager.requiredPlayerstoStart);
		Assert.Equal("characterSelection", Application.loadedLevelName);
		Assert.Equal(1, Count("analytics pages / MultiPlayer Quick Race /  / -1"));
	}
}
