/*
 * Runs the house ad, leaderboard and in-app store scripts against an AdServer, using the stub
 * engine's real WWW downloads, and checks what shows, what is logged and what is opened. HouseAd
 * builds the ad as one object carrying the loader, both image scripts and the link script, then
 * runs a frame. Tests then wait a few tenths of a second for the ad. The leaderboard tests compare
 * the listener's log lines, and the shop tests seed StoreCatalogue prices and watch the price
 * labels.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class OnlineTests : GameTest
{
	/// <summary>
	/// One server for the class, and every ad URL is built from its Address.
	/// </summary>
	static readonly AdServer server = new AdServer();

	/// <summary>The house ad as its scene holds it: the scripts on one object, the ads and close buttons found by name.</summary>
	static LoadAdverts HouseAd(bool portrait)
	{
		var adverts = Add<LoadAdverts>("Adverts");
		adverts.IsLandscape = !portrait;
		adverts.IsPortrait = portrait;
		var landscape = adverts.gameObject.AddComponent<ChangePNGLandscape>();
		var portraitImage = adverts.gameObject.AddComponent<ChangePNGPortrait>();
		adverts.gameObject.AddComponent<GooglePlayLink>().url = server.Address + "Adverts/URL.txt";
		landscape.url = server.Address + "Adverts/LandscapeAd.png";
		// The 2-by-2 textures are what the downloads load into, so a later size change shows that
		// an image arrived.
		landscape.Downloaded = new Texture2D(2, 2);
		landscape.LandScapeButton = Add<RawImage>("LandscapeAd");
		portraitImage.url = server.Address + "Adverts/PortraitAd.png";
		portraitImage.DownloadedP = new Texture2D(2, 2);
		portraitImage.LandScapeButton = Add<RawImage>("PortraitAd");
		// Both close buttons start disabled, so the test can see the loader enable the right one.
		Add<Image>("CloseAdLandscape").enabled = false;
		Add<Image>("CloseAdPortrait").enabled = false;
		PlayerLoop.Run(0);
		return adverts;
	}

	[Fact]
	public void TheHouseAdShowsOnceImageAndLinkAreInAndAClickOpensTheLink()
	{
		var adverts = HouseAd(portrait: false);
		Assert.False(adverts.LandscapeAd.activeSelf);
		PlayerLoop.Run(0.4f);
		Assert.True(adverts.LandscapeAd.activeSelf);
		Assert.False(adverts.PortraitAd.activeSelf);
		Assert.True(adverts.LandscapeClose.GetComponent<Image>().enabled);
		var texture = adverts.LandscapeAd.GetComponent<RawImage>().texture;
		// The served image's header gives 64 by 32, replacing the 2-by-2 size.
		Assert.Equal((64, 32), (texture.width, texture.height));
		// SendMessage calls OnMouseDown on the object's scripts, as a click on the ad would.
		adverts.gameObject.SendMessage("OnMouseDown");
		Assert.Contains("OpenURL: https://example.com/house-ad", Log);
		adverts.CloseLandscapeAd();
		PlayerLoop.Run(0.1f);
		Assert.False(adverts.LandscapeAd.activeSelf);
	}

	[Fact]
	public void APortraitAdShowsItsOwnImageAndAnAdClosedBeforeItIsInNeverShows()
	{
		var adverts = HouseAd(portrait: true);
		PlayerLoop.Run(0.4f);
		Assert.True(adverts.PortraitAd.activeSelf && adverts.PortraitClose.GetComponent<Image>().enabled);
		Assert.Equal(64, adverts.PortraitAd.GetComponent<RawImage>().texture.height);
		Assert.False(adverts.LandscapeAd.activeSelf);

		// The second half runs in a fresh scene and checks that an ad closed before its downloads
		// land stays hidden.
		Load("MainMenu");
		adverts = HouseAd(portrait: false);
		adverts.CloseLandscapeAd();
		PlayerLoop.Run(0.4f);
		Assert.False(adverts.LandscapeAd.activeSelf);
	}

	[Fact]
	public void AnImageOrLinkThatFailsToDownloadKeepsTheAdHidden()
	{
		var adverts = HouseAd(portrait: false);
		// With a missing image, GotLandScape must stay false and the ad hidden.
		adverts.GetComponent<ChangePNGLandscape>().url = server.Address + "Adverts/Missing.png";
		PlayerLoop.Run(0.4f);
		Assert.False(LinkGlobal.GotLandScape || adverts.LandscapeAd.activeSelf);

		Load("MainMenu");
		adverts = HouseAd(portrait: false);
		adverts.GetComponent<GooglePlayLink>().url = server.Address + "Adverts/Missing.txt";
		PlayerLoop.Run(0.4f);
		Assert.False(LinkGlobal.GotURL || adverts.LandscapeAd.activeSelf);
		// With no link downloaded, a click must open nothing.
		adverts.gameObject.SendMessage("OnMouseDown");
		Assert.DoesNotContain("OpenURL", Log);
	}

	[Fact]
	public void TheLeaderboardLogsInSubmitsTheBestScoreAndShowsTheBoard()
	{
		// Debug mode makes the listener log each callback, which the expected log below depends
		// on.
		GoogleGPGSAgent.DebugMode = true;
		var listener = new GameObject("Listener");
		listener.AddComponent<GoogleGPGSListener>();
		new GameObject("Listener").AddComponent<GoogleGPGSListener>();
		PlayerLoop.Run(0);
		// The second listener gives way to the first. The first is found under the name
		// GoogleGPGSListener although it was created as Listener, and it survives the Title load.
		Assert.Same(listener, GameObject.Find("GoogleGPGSListener"));
		Load("Title");
		Assert.Same(listener, GameObject.Find("GoogleGPGSListener"));
		PlayerPrefs.SetInt("BestScore", 4200);
		Add<TitleManager>("TitleManager").Leaderboard();
		// The log is compared from the first login line on, with carriage returns removed, so
		// earlier lines and the platform's line ending do not matter.
		Assert.Equal(
			"GoogleGPGSListener - OnUserLoggedIn() Fired.\n" +
			"GoogleGPGSListener - OnScoreSubmitted() Fired. leaderboardId: YOUR_LEADERBOARD_ID\n" +
			"Leaderboard YOUR_LEADERBOARD_ID: best score 4200\n" +
			"GoogleGPGSListener - OnLeaderboardsDismissed() Fired.\n",
			Log.Replace("\r", "").Substring(Log.Replace("\r", "").IndexOf("GoogleGPGSListener - OnUserLoggedIn")));
	}

	[Fact]
	public void AListenerOutOfDebugModeLogsNothing()
	{
		new GameObject("Listener").AddComponent<GoogleGPGSListener>();
		PlayerLoop.Run(0);
		Add<TitleManager>("TitleManager").Leaderboard();
		// Without DebugMode the same calls leave no listener lines.
		Assert.DoesNotContain("GoogleGPGSListener", Log);
	}

	static ShopManager Shop(params string[] productIds)
	{
		var shop = Add<ShopManager>("ShopManager");
		shop.IAPListener = new GameObject("IAPListener");
		shop.IAPListener.AddComponent<MyIAPManager>().productIds = productIds;
		shop.ProductPrices = new GameObject[5];
		for (int i = 0; i < 5; i++) shop.ProductPrices[i] = Add<Text>("Price" + i).gameObject;
		return shop;
	}

	[Fact]
	public void ShopLabelsShowTheStorePricesOnceItReportsThem()
	{
		string[] prices = { "$0.99", "$1.99", "$4.99", "$9.99", "$19.99" };
		for (int i = 0; i < 5; i++) StoreCatalogue.Prices["coins" + i] = prices[i];
		// The ids are given in reverse, so label 0 should get coins4's $19.99 and label 4 coins0's
		// $0.99.
		var shop = Shop("coins4", "coins3", "coins2", "coins1", "coins0");
		PlayerLoop.Run(0);
		// After one frame the store has not reported yet, and the label holds null rather than the
		// stub Text's default empty string.
		Assert.Null(shop.ProductPrices[0].GetComponent<Text>().text);
		PlayerLoop.Run(0);
		for (int i = 0; i < 5; i++) Assert.Equal(prices[4 - i], shop.ProductPrices[i].GetComponent<Text>().text);
	}

	[Fact]
	public void AProductTheStoreDoesNotHoldLeavesThePricesUnsetAndIsLogged()
	{
		StoreCatalogue.Prices["coins0"] = "$0.99";
		var shop = Shop("coins0", "unknown");
		// The unknown id fails the whole initialisation: even the known coins0 price is not
		// written, and the failure reason is logged.
		PlayerLoop.Run(0.1f);
		Assert.Null(shop.ProductPrices[0].GetComponent<Text>().text);
		Assert.Contains("IAP initialization failed: NoProductsAvailable", Log);
	}
}
