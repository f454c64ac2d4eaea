/*
 * Exercises the showroom navigation component in a loaded CarShop scene by calling its public
 * button handlers. Each call is followed by PlayerLoop.Run steps that let slides and fades
 * progress, and the tests then check the camera, button states, texts, sprites, PlayerPrefs, audio
 * and the active scene. Every test calls Build first, because the handlers rely on the fields it
 * wires and on the shared panels array.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ShowroomTests : GameTest
{
	NaviagtionButtons showroom;
	FadeGroup[] panels;

	/// <summary>The CarShop scene: car n costs n * 1000, the camera starts at car 1, a fading panel per car.</summary>
	void Build()
	{
		Load("CarShop");
		showroom = Add<NaviagtionButtons>("Showroom");
		showroom.gameObject.AddComponent<AudioSource>();
		// Each Button, Text, GameObject or Sprite field gets a new object named after the field.
		// Buttons also get an Image, so later sprite asserts such as "NotPurchased" can tell which
		// sprite field was assigned.
		foreach (var field in typeof(NaviagtionButtons).GetFields())
		{
			if (field.FieldType == typeof(Button))
			{
				var button = Add<Button>(field.Name);
				button.gameObject.AddComponent<Image>();
				field.SetValue(showroom, button);
			}
			else if (field.FieldType == typeof(Text)) field.SetValue(showroom, Add<Text>(field.Name));
			else if (field.FieldType == typeof(GameObject)) field.SetValue(showroom, new GameObject(field.Name));
			else if (field.FieldType == typeof(Sprite)) field.SetValue(showroom, new Sprite { name = field.Name });
		}
		showroom.TestDrivePanel.SetActive(false);
		showroom.LoadingPanel.SetActive(false);
		// Indices 0 to 40 give 41 names, so car 40 is the highest number; pressing right there
		// leaves it unchanged.
		showroom.VehicleName = Enumerable.Range(0, 41).Select(n => "Car " + n).ToArray();
		// A car's price is its number times 1000, so car 2 shows "$2000".
		showroom.CarPrices = Enumerable.Range(0, 41).Select(n => n * 1000).ToArray();
		showroom.SoundChoice = new[] { new AudioClip { name = "Buy" }, new AudioClip { name = "Select" } };
		panels = new FadeGroup[2];
		for (int i = 0; i < 2; i++)
		{
			panels[i] = Add<FadeGroup>("CarPanel" + (i + 1));
			panels[i].ThisCarNumber = i + 1;
			// Alpha is 1 - i, so car 1's panel starts fully visible and car 2's starts hidden.
			panels[i].gameObject.AddComponent<CanvasGroup>().alpha = 1 - i;
		}
		// Runs the loop once with no elapsed time before any button is pressed.
		PlayerLoop.Run(0);
	}

	[Fact]
	public void BrowsingSlidesTheCameraAndShowsTheCarsStates()
	{
		Build();
		// At car 1 a left press leaves the number at 1, the lower bound.
		showroom.PressLeftButton();
		Assert.Equal(1, Globals.CarNumber);
		showroom.PressRightButton();
		PlayerLoop.Run(0);
		Assert.Equal(2, Globals.CarNumber);
		// After a zero-time step the camera is at -0.6, partway toward -10. All three navigation
		// buttons stay disabled until it arrives half a second later.
		Assert.Equal(-0.6f, showroom.MainCam.transform.position.x, 3);
		Assert.False(showroom.RightButton.interactable || showroom.LeftButton.interactable || showroom.TestDriveButton.interactable);
		PlayerLoop.Run(0.5f);
		Assert.Equal(-10, showroom.MainCam.transform.position.x);
		Assert.True(showroom.RightButton.interactable && showroom.LeftButton.interactable && showroom.TestDriveButton.interactable);
		Assert.Equal("$2000", showroom.PurchaseCost.text);
		Assert.Equal("'Car 2'", showroom.TestDriveWhat.text);
		Assert.Equal("Current Vehicle: Car 1", showroom.CurrentVehicle.text);
		Assert.Equal("NotPurchased", showroom.BuyCarButton.GetComponent<Image>().sprite.name);
		Assert.False(showroom.BuyCarButton.interactable || showroom.SelectButton.interactable);
		// Halfway through the crossfade both panels sit near 0.5; after another second car 1's
		// panel is at 0 and car 2's at 1.
		Assert.Equal(0.5f, panels[1].GetComponent<CanvasGroup>().alpha, 1);
		Assert.Equal(0.5f, panels[0].GetComponent<CanvasGroup>().alpha, 1);
		PlayerLoop.Run(1);
		Assert.Equal((0f, 1f), (panels[0].GetComponent<CanvasGroup>().alpha, panels[1].GetComponent<CanvasGroup>().alpha));
		Globals.CarNumber = 40;
		showroom.PressRightButton();
		Assert.Equal(40, Globals.CarNumber);
	}

	[Fact]
	public void ACarIsBoughtWithEnoughCashAndThenSelected()
	{
		// With 2500 cash, car 3 (3000) cannot be bought but car 2 (2000) can, leaving 500.
		PlayerPrefs.SetInt("Cash", 2500);
		Build();
		showroom.PressRightButton();
		showroom.PressRightButton();
		PlayerLoop.Run(1);
		Assert.False(showroom.BuyCarButton.interactable);
		showroom.PressLeftButton();
		PlayerLoop.Run(1);
		Assert.True(showroom.BuyCarButton.interactable);
		showroom.BuyThatCar();
		Assert.Equal(500, PlayerPrefs.GetInt("Cash"));
		// Ownership is stored per car under "CarsOwned" followed by the car number.
		Assert.Equal(1, PlayerPrefs.GetInt("CarsOwned2"));
		Assert.Equal("Buy", showroom.GetComponent<AudioSource>().clip.name);
		Assert.True(showroom.GetComponent<AudioSource>().isPlaying);
		PlayerLoop.Run(0);
		Assert.Equal("Purchased", showroom.BuyCarButton.GetComponent<Image>().sprite.name);
		Assert.False(showroom.BuyCarButton.interactable);
		Assert.True(showroom.SelectButton.interactable);
		showroom.SelectTheCarButton();
		Assert.Equal(2, PlayerPrefs.GetInt("CarSelected"));
		Assert.Equal("Select", showroom.GetComponent<AudioSource>().clip.name);
		PlayerLoop.Run(0);
		Assert.Equal("Selected", showroom.SelectButton.GetComponent<Image>().sprite.name);
		Assert.False(showroom.SelectButton.interactable);
		Assert.Equal("Current Vehicle: Car 2", showroom.CurrentVehicle.text);
	}

	[Fact]
	public void ATestDriveTakesTheViewedCarToTheTestTrack()
	{
		Build();
		showroom.PressRightButton();
		PlayerLoop.Run(1);
		showroom.TestDriveThatCarButton();
		Assert.True(showroom.TestDrivePanel.activeSelf);
		Assert.False(showroom.RightButtonObject.activeSelf || showroom.BuyButtonObject.activeSelf || showroom.BackToMenuButton.activeSelf);
		// After 1.1 seconds both car panels have faded fully out behind the test-drive panel.
		PlayerLoop.Run(1.1f);
		Assert.Equal((0f, 0f), (panels[0].GetComponent<CanvasGroup>().alpha, panels[1].GetComponent<CanvasGroup>().alpha));
		showroom.CancelTestDrivePanelButton();
		Assert.False(showroom.TestDrivePanel.activeSelf);
		Assert.True(showroom.RightButtonObject.activeSelf && showroom.BuyButtonObject.activeSelf && showroom.BackToMenuButton.activeSelf);
		showroom.TestDriveThatCarButton();
		showroom.TestDrive();
		Assert.True(showroom.LoadingPanel.activeSelf);
		PlayerLoop.Run(0);
		Assert.Equal("TestTrack", SceneManager.GetActiveScene().name);

		// In TestTrack the picker spawns a clone of the car at index 2, the viewed car, at that
		// prefab's position of x = 7.
		var pick = Add<TestDrivePick>("TestDrivePick");
		pick.TheCars = Enumerable.Range(0, 3).Select(n => PlayerLoop.Prefab("Car" + n)).ToArray();
		pick.TheCars[2].transform.position = new Vector3(7, 0, 1);
		PlayerLoop.Run(0);
		Assert.Equal(7, GameObject.Find("Car2(Clone)").transform.position.x);
	}

	[Theory]
	[InlineData("TempBackToRace", "ConeRace")]
	[InlineData("BackToMap", "MapScreen")]
	[InlineData("BackToMenu", "MainMenu")]
	public void ShowroomExitsResetTheRaceAndLoadTheirScene(string exit, string scene)
	{
		Build();
		Globals.RaceStarted = 2;
		Globals.Lap = 3;
		Globals.NextMarker = 3;
		// Each exit handler is looked up by name. Each one shows the loading panel, resets
		// RaceStarted and Lap to 0 and NextMarker to 1, and loads its scene.
		typeof(NaviagtionButtons).GetMethod(exit).Invoke(showroom, null);
		Assert.True(showroom.LoadingPanel.activeSelf);
		PlayerLoop.Run(0);
		Assert.Equal(scene, SceneManager.GetActiveScene().name);
		Assert.Equal(new[] { 0, 0, 1 }, new[] { Globals.RaceStarted, Globals.Lap, Globals.NextMarker });
	}
}
