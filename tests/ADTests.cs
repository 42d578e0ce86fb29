/*
 * Tests the ad manager against the stubbed Chartboost and AdMob plugins. They cover setup at
 * Start, preparing and showing interstitials by type, and banners and how long they stay up. They
 * also cover more apps, rewarded videos, the review page and the remote ad rate. Most tests start
 * the manager with a 1 s frame, drive time with Engine.Frame, and read the stubs' cache and ready
 * flags.
 */
using System.Reflection;
using Prime31;
using UnityEngine;
using Xunit;

public class ADTests : GameTest
{
	[Fact]
	public void Start_InTheFreeBuild_SetsUpTheADsOnce()
	{
		KMADManager manager = StartManager();

		Assert.True(manager.isPad);	// the screen is 1136 px high
		Assert.True(Chartboost.hasCachedRewardedVideo("None"));
		Assert.True(Chartboost.hasCachedMoreApps("None"));
		// Showing the more-apps ad uses up the cached one, and a second Init must not cache it
		// again.
		manager.ShowMoreApps();
		manager.Init();
		Assert.False(Chartboost.hasCachedMoreApps("None"));
	}

	[Fact]
	public void Start_InThePaidBuild_SetsUpNothing()
	{
		GlobalVar.isFreeVersion = false;
		KMADManager manager = StartManager();
		manager.adBannerRate = 0;
		// This brings the time to 6 s, when the free build's rate request sets both rates to 100,
		// so the rate must stay 0 here.
		Engine.Frame(5);

		Assert.False(Chartboost.hasCachedMoreApps("None"));
		Assert.False(Chartboost.hasCachedRewardedVideo("None"));
		Assert.Equal(0, manager.adBannerRate);
	}

	[Fact]
	public void InitAD_PreparesTheCurrentType_UnlessTheRateRollFails()
	{
		KMADManager manager = StartManager();
		manager.curADType = KMADType.Chartboost;
		manager.InitAD();
		manager.curADType = KMADType.AdMobFullScreen;
		// A rate of 0 means the roll never passes, so no AdMob interstitial is requested; 100
		// always passes.
		manager.adFullScreenRate = 0;
		manager.InitAD();

		Assert.True(Chartboost.hasCachedInterstitial("default"));
		Assert.False(AdMob.isInterstitalReady());
		manager.adFullScreenRate = 100;
		manager.InitAD();
		Assert.True(AdMob.isInterstitalReady());
	}

	[Fact]
	public void ShowAD_ShowsThePreparedInterstitialAfterTwoSeconds_HidesTheBanners_AndMovesOn()
	{
		KMADManager manager = StartManager();
		// A banner is shown first so that the test can check that showing the interstitial hides
		// it.
		manager.curADType = KMADType.AdMobBanner;
		manager.ShowAD();
		Engine.Frame(0.5f);
		Assert.True(manager.hasDisplayedADBanner);

		manager.InitAD();
		manager.ShowAD();
		// After 1.5 s the interstitial is still ready; the next 0.5 s completes ShowAD's
		// two-second wait and shows it.
		Engine.Frame(1.5f);
		Assert.True(AdMob.isInterstitalReady());
		Engine.Frame(0.5f);
		Assert.False(AdMob.isInterstitalReady());
		Assert.Empty(manager.showedADBanners);
		Assert.Equal(KMADType.Chartboost, manager.curADType);
	}

	[Fact]
	public void ShowAD_WithNoInterstitialReady_ShowsABanner_AndGoesBackToTheFirstTypeAfterTheLast()
	{
		KMADManager manager = StartManager();
		manager.curADType = KMADType.Chartboost;
		// The last index makes the next ShowAD wrap around to adSequence[0]; with no Chartboost
		// interstitial cached, a banner is expected instead.
		manager.curADIndex = KMADManager.adSequence.Length - 1;
		manager.ShowAD();
		Engine.Frame(2);

		Assert.True(manager.hasDisplayedADBanner);
		Assert.Equal(KMADManager.adSequence[0], manager.curADType);
	}

	[Fact]
	public void Banner_ShownWhenTheRollPasses_NeverTwiceAtOnce_AndHiddenAfter45Seconds()
	{
		KMADManager manager = StartManager();
		manager.adBannerRate = 0;
		manager.curADType = KMADType.AdMobBanner;
		manager.ShowAD();
		Engine.Frame(0.5f);
		Assert.False(manager.hasDisplayedADBanner);

		manager.adBannerRate = 100;
		manager.curADType = KMADType.AdMobBanner;
		manager.ShowAD();
		// A second ShowAD while a banner is up must not add another, and curADBannerIndex must
		// reach only 1.
		manager.ShowAD();
		Engine.Frame(0.5f);
		Assert.Single(manager.showedADBanners);
		Assert.Equal(1, manager.curADBannerIndex);

		// The time is 2 s here, and 89 half-second frames bring it to 46.5 s with the banner still
		// up; the frame to 47 s, 45 s on, hides it.
		for (int i = 0; i < 89; i++) Engine.Frame(0.5f);
		Assert.True(manager.hasDisplayedADBanner);
		Engine.Frame(0.5f);
		Assert.False(manager.hasDisplayedADBanner);
		Assert.Empty(manager.showedADBanners);
	}

	[Fact]
	public void RemoveAD_StopsInterstitialsAndBanners()
	{
		KMADManager manager = StartManager();
		// After RemoveAD, neither InitAD nor ShowAD may bring up an ad.
		manager.RemoveAD();
		manager.InitAD();
		manager.curADType = KMADType.AdMobBanner;
		manager.ShowAD();
		Engine.Frame(0.5f);

		Assert.False(AdMob.isInterstitalReady());
		Assert.False(manager.hasDisplayedADBanner);
	}

	[Fact]
	public void ShowMoreApps_ShowsChartboostsWhenCached_ElseOpensTheGamesPage()
	{
		KMADManager manager = StartManager();

		// The first call shows the more-apps ad cached at Start, and the stub drops it from its
		// cache, so the second call falls back to the URL.
		Assert.Contains("Chartboost shows more apps", Output(manager.ShowMoreApps));
		Assert.Contains("Open URL: " + GlobalVar.more108kmGamesUrl, Output(manager.ShowMoreApps));
	}

	[Fact]
	public void ShowRewardVideo_ShowsACachedVideoAndCachesTheNext_ElseReturnsFalse()
	{
		Boot();
		KMADManager manager = KMADManager.Instance;
		// Without a frame, Start has not run, so nothing is cached yet.
		Assert.False(manager.ShowRewardVideo());

		Engine.Frame(1);
		Assert.Contains("Chartboost shows rewarded video", Output(() => Assert.True(manager.ShowRewardVideo())));
		// The stub drops a video from its cache once it is shown, so a cached one here means the
		// manager cached the next.
		Assert.True(Chartboost.hasCachedRewardedVideo("None"));
	}

	[Fact]
	public void ShowReviewPage_OpensTheStorePage()
	{
		Assert.Contains("Open URL: market://details?id=com.zaltevio.GuessThePassword", Output(StartManager().ShowReviewPage));
	}

	[Fact]
	public void RemoteAdRate_SetsBothRatesEveryRequestRate_UntilTheRequestsAreUsedUp()
	{
		KMADManager manager = StartManager();
		manager.adFullScreenRate = manager.adBannerRate = 0;
		// Start ran at 1 s; this frame reaches 5.5 s with the rate still 0, and the next, at 6 s,
		// sets both rates to 100.
		Engine.Frame(4.5f);
		Assert.Equal(0, manager.adBannerRate);
		Engine.Frame(0.5f);
		Assert.Equal(100, manager.adFullScreenRate);
		Assert.Equal(100, manager.adBannerRate);

		// After nine more 5-second frames the private isGetParam, read by reflection, must be
		// true, and later frames leave the rate alone.
		for (int i = 0; i < 9; i++) Engine.Frame(5);
		Assert.True((bool)typeof(KMADManager).GetField("isGetParam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager));
		manager.adBannerRate = 0;
		Engine.Frame(5);
		Assert.Equal(0, manager.adBannerRate);
	}
}
