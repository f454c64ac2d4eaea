/*
 * Plays the main menu, title, map, event-select, music, loading-wheel, share, rate and free-coins
 * scripts through the stub engine and checks what the player would see. Each test seeds
 * PlayerPrefs, builds objects with Add, a scene builder or EventSelect, then runs frames with
 * PlayerLoop.Run. A handler, called directly or by reflection from its InlineData name, only asks
 * for a scene, and the next frame makes that scene active. Private fields are read by reflection.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Theory]
	[InlineData("GoToRace", "ConeRace")]
	[InlineData("GoToCarShop", "CarShop")]
	[InlineData("GoToMap", "MapScreen")]
	[InlineData("GoToMenu", "MainMenu")]
	public void TheMainMenuShowsTheCashAndLoadsEachSceneBehindTheLoadingPanel(string button, string scene)
	{
		PlayerPrefs.SetInt("Cash", 2500);
		Load("MainMenu");
		var menu = MainMenuScene.Build();
		PlayerLoop.Run(0);
		// After one frame, the label shows the Cash pref seeded above, 2500.
		Assert.Equal("= $2500", menu.Manager.GameMoneyTotal.text);
		typeof(MainMenuManager).GetMethod(button).Invoke(menu.Manager, null);
		// The loading panel is up while the load is still pending, and the next frame switches the
		// scene.
		Assert.True(menu.LoadingPanel.activeSelf);
		PlayerLoop.Run(0);
		Assert.Equal(scene, SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void ResetPrefsWipesTheSaves()
	{
		PlayerPrefs.SetInt("Cash", 2500);
		PlayerPrefs.SetString("MedalTrack1", "Gold");
		var menu = MainMenuScene.Build();
		// The next frame reads the flag, and the cash label then shows = $0 because a missing int
		// reads 0.
		menu.Manager.ResetPrefs = true;
		PlayerLoop.Run(0);
		Assert.Equal("= $0", menu.Manager.GameMoneyTotal.text);
		Assert.False(PlayerPrefs.HasKey("MedalTrack1"));
	}

	[Fact]
	public void TheTitleShowsTheCoinsSeededAtZeroAndTheShopButtonLoadsTheShop()
	{
		var title = Add<TitleManager>("TitleManager");
		title.coinsText = Add<Text>("Coins");
		PlayerLoop.Run(0);
		// The first frame seeds a Coins key when none is saved, so the label shows 0.
		Assert.Equal("0", title.coinsText.text);
		Assert.True(PlayerPrefs.HasKey("Coins"));
		title.ShopButton();
		PlayerLoop.Run(0);
		Assert.Equal("Shop", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void TheMapShowsEachSavedMedal()
	{
		var map = Add<MapManager>("MapManager");
		map.GoldMedal = new Sprite { name = "Gold" };
		map.SilverMedal = new Sprite { name = "Silver" };
		map.BronzeMedal = new Sprite { name = "Bronze" };
		map.NoMedal = new Sprite { name = "NoMedal" };
		// Every public field that starts with Award is a medal image. Its sixth character picks
		// the series and its seventh the number, so a field named AwardT1 reads the pref
		// MedalTrack1.
		var awards = typeof(MapManager).GetFields().Where(f => f.Name.StartsWith("Award")).ToList();
		// Medals cycle by field index, and an empty saved medal should show the NoMedal sprite.
		string[] medals = { "Gold", "Silver", "Bronze", "" };
		var series = new System.Collections.Generic.Dictionary<char, string> { ['T'] = "Track", ['C'] = "Challenge", ['R'] = "Race" };
		for (int i = 0; i < awards.Count; i++)
		{
			awards[i].SetValue(map, Add<Image>(awards[i].Name));
			PlayerPrefs.SetString("Medal" + series[awards[i].Name[5]] + awards[i].Name[6], medals[i % 4]);
		}
		PlayerLoop.Run(0);
		Assert.Equal(21, awards.Count);
		// Each sprite name is paired with its field name, so a failure says which award is wrong.
		for (int i = 0; i < awards.Count; i++)
			Assert.Equal((awards[i].Name, medals[i % 4] == "" ? "NoMedal" : medals[i % 4]), (awards[i].Name, ((Image)awards[i].GetValue(map)).sprite.name));
	}

	static RaceButtonsManager EventSelect()
	{
		var events = Add<RaceButtonsManager>("RaceButtonsManager");
		foreach (var field in typeof(RaceButtonsManager).GetFields())
			field.SetValue(events, field.FieldType == typeof(Text) ? Add<Text>(field.Name) : (object)new GameObject(field.Name));
		// Both panels start hidden, so the asserts show that the handlers opened them.
		events.RaceSelectPanel.SetActive(false);
		events.LoadingScreenPanel.SetActive(false);
		return events;
	}

	[Fact]
	public void EntriesUnlockInSequenceAndAnEntryFillsThePanelAndLoadsItsScene()
	{
		PlayerPrefs.SetInt("LevelCompletedTrack1", 1);
		PlayerPrefs.SetInt("BestMinutesRace1", 1);
		PlayerPrefs.SetInt("BestSecondsRace1", 5);
		PlayerPrefs.SetInt("BestMillisecondsRace1", 3);
		PlayerPrefs.SetInt("PositionRace1", 1);
		var events = EventSelect();
		PlayerLoop.Run(0);
		// Finishing Track1 opens only the next time trial. Challenge1 and Race1 are shown, but
		// their second entries are not.
		Assert.True(events.TimeTrial2.activeSelf);
		Assert.False(events.TimeTrial3.activeSelf || events.Challenge2.activeSelf || events.Race2.activeSelf);
		Assert.True(events.Challenge1.activeSelf && events.Race1.activeSelf);
		events.RaceButton1();
		Assert.True(events.RaceSelectPanel.activeSelf);
		// Minutes, two-digit seconds and tenths from the Race1 prefs: 1, 5 and 3 give 1:05:3, and
		// position 1 reads 1st.
		Assert.Equal("Previous Best: 1:05:3", events.PreviousBest.text);
		Assert.Equal("Best Position: 1st", events.PositionText.text);
		events.ConfirmButton();
		Assert.True(events.LoadingScreenPanel.activeSelf);
		PlayerLoop.Run(0);
		Assert.Equal("AirportRace", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void ThePanelShowsNoResultOrTheSavedTenthsAndClosesOrLeadsBackToTheMap()
	{
		PlayerPrefs.SetInt("BestMinutesChallenge2", 0);
		PlayerPrefs.SetInt("BestSecondsChallenge2", 48);
		PlayerPrefs.SetInt("BestMillisecondsChallenge2", 7);
		var events = EventSelect();
		PlayerLoop.Run(0);
		events.ChallengeButton2();
		// The prefs 0, 48 and 7 give 0:48:7, and Challenge3 has nothing saved, so it shows No
		// Result.
		Assert.Equal("Previous Best: 0:48:7", events.PreviousBest.text);
		events.ChallengeButton3();
		Assert.Equal("Previous Best: No Result", events.PreviousBest.text);
		events.CancelRacePanel();
		Assert.False(events.RaceSelectPanel.activeSelf);
		// The fourth race entry reads Coming Soon, and confirming it returns to the map.
		events.RaceButton4();
		Assert.Equal("Coming Soon", events.RaceHeaderText.text);
		events.ConfirmButton();
		PlayerLoop.Run(0);
		Assert.Equal("MapScreen", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void OneMusicPlayerPlaysAcrossScenes()
	{
		var music = new GameObject("Music") { tag = "Music" };
		music.AddComponent<MusicLoop>();
		// The first player must outlive the scene load. After the next frame the copy is gone,
		// leaving exactly one Music-tagged object.
		Load("MapScreen");
		var copy = new GameObject("Music") { tag = "Music" };
		copy.AddComponent<MusicLoop>();
		PlayerLoop.Run(0);
		Assert.Same(music, GameObject.FindGameObjectsWithTag("Music").Single());
	}

	[Fact]
	public void TheLoadingWheelTurnsAtItsSpeed()
	{
		var wheel = Add<RotateLoadingWheel>("LoadingWheel");
		wheel.speed = 90;
		PlayerLoop.Run(1);
		// The wheel turns at 90 degrees a second for one second. 270 matches a -90-degree turn
		// wrapped into 0 to 360 by Quaternion.Euler, and the last argument is the decimal
		// precision.
		Assert.Equal(270, wheel.transform.rotation.eulerAngles.z, 2);
	}

	[Fact]
	public void ATouchOnTheShareButtonHidesItAndTheShareButtonStartsTheShare()
	{
		var share = Add<ShareAndRate>("Share");
		var button = share.gameObject.AddComponent<GUITexture>();
		// The button covers x from 10 to 110 and y from 10 to 60, so the touch at (200, 20) misses
		// it and the one at (50, 20) lands on it.
		button.pixelInset = new Rect(10, 10, 100, 50);
		Input.touches = new[] { new Touch { position = new Vector2(200, 20), phase = TouchPhase.Began } };
		PlayerLoop.Run(0);
		Assert.True(button.enabled);
		Input.touches = new[] { new Touch { position = new Vector2(50, 20), phase = TouchPhase.Began } };
		PlayerLoop.Run(0);
		Assert.False(button.enabled);
		Input.touches = new Touch[0];
		var processing = typeof(ShareAndRate).GetField("isProcessing", BindingFlags.NonPublic | BindingFlags.Instance);
		share.ShareButton();
		Assert.True((bool)processing.GetValue(share));
		// ShareButton sets isProcessing at once, and one frame later it is cleared again.
		PlayerLoop.Run(0);
		Assert.False((bool)processing.GetValue(share));
	}

	[Fact]
	public void TweetAndRateOpenTheirAddresses()
	{
		Add<TweetMe>("Tweet").Sharetweet();
		Add<RateMe>("Rate").RateButton();
		// EscapeURL encodes form-style, so the apostrophe becomes %27 and spaces become +.
		Assert.StartsWith("OpenURL: http://twitter.com/intent/tweet?text=I%27m+Playing+", Log);
		// Carriage returns are dropped so the check holds whichever line ending Console.WriteLine
		// writes.
		Assert.Contains("&url=%09&related=%09&lang=en\n", Log.Replace("\r", ""));
		Assert.Contains("OpenURL: market://details?id=", Log);
	}

	[Fact]
	public void TheFreeCoinsPanelOpensAndCloses()
	{
		var coins = Add<FreeCoinsManager>("FreeCoins");
		coins.FreeCoinsPanel = Scenes.Panel("FreeCoinsPanel", false);
		coins.OpenFreeCoinsPanel();
		Assert.True(coins.FreeCoinsPanel.activeSelf);
		coins.CloseFreeCoinsPanel();
		Assert.False(coins.FreeCoinsPanel.activeSelf);
	}
}
