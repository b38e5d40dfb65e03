// The scene is the example's, run by the stand-in's frame loop; each line is one frame of input.
using System.Linq;
using GoogleMobileAds.Api;
using StartApp;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// Touch prefixes at points on the 1280x720 screen; each is completed with a phase and a finger
	/// id.
	/// </summary>
	const string Gas = "touch 1160 200 ", Brake = "touch 950 100 ", Gear = "touch 1140 400 ";

	/// <summary>
	/// xUnit makes a new instance per test, so this resets the static state every test shares; the
	/// assembly attribute runs tests one at a time for the same reason.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		PauseButton._pauseStatus = false;
		Application.quit = false;
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		GameServicesInitialize.loadMe = true;
		GooglePlayManager.instance.achievementsLoaded = 0;
		InterstitialAd.shown = 0;
		StartAppWrapper.shown = 0;
	}

	/// <summary>
	/// Feeds each line as one frame and drops the report.
	/// </summary>
	static void Run (params string[] lines) {
		foreach (string line in lines)
			Host.Frame(line);
	}

	// Loads the scene and runs the 0.1 s until the controls take the selected car.
	static CarControl Drive () {
		Host.Load();
		Run("", "", "", "", "", "");
		return InGameCarChooser.selectedCar.GetComponent<CarControl>();
	}

	static GameObject Find (string name) {
		// Takes the newest match, unlike Host.Find, so after a reload it gets the newly built
		// object.
		return Engine.scene.Last(g => g.name == name);
	}

	[Fact]
	public void PedalsDriveTheSelectedCarUntilItCrashes () {
		CarControl car = Drive();
		// Each input line is followed by an empty frame, so the checks show what the car keeps
		// once touches are gone.
		Run(Gas + "Began 0", "");
		Assert.Equal((1f, 0f), (car.motor, car.brake));
		Run(Brake + "Began 1", "");
		Assert.Equal((0f, 1f), (car.motor, car.brake));
		Run("touch 100 600 Ended 0", ""); // not the tracked finger
		Assert.Equal((0f, 1f), (car.motor, car.brake));
		Run(Brake + "Ended 1", "");
		// Releasing the brake is expected to leave 0.005, not 0.
		Assert.Equal((0f, 0.005f), (car.motor, car.brake));
		// After the crash, a gas touch is expected to leave brake at 1 and motor at 0.
		Run("crash", Gas + "Began 0", "");
		Assert.Equal((0f, 1f), (car.motor, car.brake));
	}

	[Fact]
	public void GearButtonTogglesOnlyAtStandstill () {
		CarControl car = Drive();
		Assert.Equal(1, car.gear);
		// The drawn list is checked in the same frame as the touch, so the new gear is drawn at
		// once.
		Run(Gear + "Began 0");
		Assert.Equal(-1, car.gear);
		Assert.Equal("gearReverse", GUI.drawn.Last().name);
		// Only a Began touch toggles; the Stationary one before it leaves the gear alone.
		Run(Gear + "Stationary 0", Gear + "Began 0");
		Assert.Equal(1, car.gear);
		// The speed line sets a forward velocity of 0.2, and the gear touch in the next frame is
		// expected to leave the gear at 1.
		Run("speed 0.2", Gear + "Began 0");
		Assert.Equal(1, car.gear);
	}

	[Fact]
	public void ControlsShowWhileTheCarTakesInput () {
		Drive();
		// All three textures are drawn in this order while the car takes input; paused, or after a
		// crash, nothing is drawn.
		Assert.Equal(new[] { "brake", "gas", "gearForward" }, GUI.drawn.Select(t => t.name));
		Run("click PauseButton");
		Assert.Empty(GUI.drawn);
		Run("click PauseButton", "crash");
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void CarChooserSelectsTheSavedCarAndItsButtonsLoadLevels () {
		// SelectedCar 2 leaves only Car2 active; the out-of-range value 5 is expected to select
		// Car0.
		Host.Load("SelectedCar=2");
		Run("");
		Assert.Equal(new[] { false, false, true }, new[] { "Car0", "Car1", "Car2" }.Select(n => Find(n).activeSelf));
		Assert.Same(Find("Car2").transform.FindChild("CoM"), Find("Main Camera").GetComponent<CamSmoothFollow>().target);
		Host.Load("SelectedCar=5");
		Run("");
		Assert.Same(Find("Car0"), InGameCarChooser.selectedCar);
		Assert.True(Find("Car0").activeSelf);
		// These listeners are wired at load, so they work in any frame.
		Run("click AgainButton");
		Assert.Equal((2, true), (Application.loadedLevel, Application.isLoadingLevel));
		Run("click NextButton");
		Assert.Equal(3, Application.loadedLevel);
		Run("click MenuButton");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void GameServicesConnectAndLoadAchievementsOnce () {
		Host.Load();
		// Two frames, but achievements must load only once.
		Run("", "");
		Assert.True(GooglePlayConnection.CheckState());
		Assert.Equal(1, GooglePlayManager.instance.achievementsLoaded);
	}

	[Fact]
	public void PauseMenuButtons () {
		Host.Load();
		Run("", "click PauseButton", "click TekrarDene");
		Assert.Equal((2, true, 1f), (Application.loadedLevel, Application.isLoadingLevel, Time.timeScale));
		// Host.Load inside Drive rebuilds the scene that TekrarDene asked for.
		Drive(); // the reloaded level
		Assert.NotEmpty(GUI.drawn);
		Run("click PauseButton", "click Cikis");
		Assert.Equal((1, true), (Application.loadedLevel, Application.quit));
		// Puts the level back to 2 after Cikis set it to 1.
		Application.loadedLevel = 2;
		// Each AnaMenu click is expected to show one interstitial, two in all.
		Run("click AnaMenu", "click AnaMenu");
		Assert.Equal((1, 2), (Application.loadedLevel, InterstitialAd.shown));
		Run("click Devam");
		Assert.Equal((false, 1f, false), (PauseButton._pauseStatus, Time.timeScale, Find("PausePanel").activeSelf));
	}

	[Fact]
	public void BackKeyRetriesOnLoseGoesOnOnWinAndElsePauses () {
		Host.Load();
		Run("key Escape");
		Assert.Equal((true, 0f, true), (PauseButton._pauseStatus, Time.timeScale, Find("PausePanel").activeSelf));
		Run("key Escape");
		Assert.Equal((false, 1f, false), (PauseButton._pauseStatus, Time.timeScale, Find("PausePanel").activeSelf));
		// With lose shown, Escape is expected to retry level 2; after a reload, with win shown, it
		// is expected to load level 3 and show an interstitial.
		Run("show lose", "key Escape");
		Assert.Equal((2, true), (Application.loadedLevel, Application.isLoadingLevel));
		Host.Load();
		Run("show win", "key Escape");
		Assert.Equal((3, 1), (Application.loadedLevel, InterstitialAd.shown));
	}

	[Fact]
	public void PauseButtonPausesAndResumes () {
		Host.Load();
		Run("", "click PauseButton");
		Assert.Equal((true, 0f, true), (PauseButton._pauseStatus, Time.timeScale, Find("PausePanel").activeSelf));
		Run("click PauseButton");
		Assert.Equal((false, 1f, false), (PauseButton._pauseStatus, Time.timeScale, Find("PausePanel").activeSelf));
	}

	[Fact]
	public void InGameButtons () {
		Host.Load();
		// Zero before the first frame; the scene's scripts are expected to set it back to 1 and to
		// load a StartApp ad.
		Time.timeScale = 0;
		Run("");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(StartAppWrapper.loaded);
		Run("click InGameRetryButton");
		Assert.Equal((2, true), (Application.loadedLevel, Application.isLoadingLevel));
		Run("click InGameNextButton");
		Assert.Equal(3, Application.loadedLevel);
		Run("click InGameMenuButton");
		Assert.Equal((1, 1), (Application.loadedLevel, StartAppWrapper.shown));
	}

	[Fact]
	public void LanguageButtonsApplyTheChosenLanguage () {
		Host.Load();
		Run("", "click English");
		Assert.Equal(24, Application.loadedLevel);
		// Prefs survive Host.Load, so each later load reads what earlier clicks saved.
		Host.Load();
		Run("", "click Turkish");
		Assert.Equal("Park the car", Find("Title").GetComponent<Text>().text);
		Host.Load();
		Run("");
		Assert.Equal("Arabayi park et", Find("Title").GetComponent<Text>().text);
	}

	[Fact]
	public void LanguageLabelsFollowTheSavedLanguage () {
		Host.Load("Language=1");
		// Built after Load but before the first frame, so it awakes and starts with the scene's
		// objects.
		GameObject flag = new GameObject("Flag");
		Image image = flag.AddComponent<Image>();
		LanguageChanger changer = flag.AddComponent<LanguageChanger>();
		changer.English = new Sprite();
		changer.Turkish = new Sprite();
		Run("");
		Assert.Same(changer.English, image.sprite);
		Assert.Equal("Park the car", Find("Title").GetComponent<Text>().text);
		// With Language cleared, the next load is expected to show the Turkish text.
		PlayerPrefs.DeleteAll();
		Host.Load();
		Run("");
		Assert.Equal("Arabayi park et", Find("Title").GetComponent<Text>().text);
	}

	[Fact]
	public void LevelKeysAreSeededWithoutOverwritingSavedOnes () {
		// The saved values must survive: Level_5 and "3" stay 1, Level_1 and "1" become 1, and
		// every other key is created as 0.
		Host.Load("Level_5=1", "3=1");
		Run("");
		Assert.Equal(new[] { 1, 0, 0, 0, 1 }, new[] { "Level_1", "Level_2", "Level_20", "Level_4", "Level_5" }.Select(PlayerPrefs.GetInt));
		Assert.True(PlayerPrefs.HasKey("Level_20"));
		Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { "1", "2", "3", "8" }.Select(PlayerPrefs.GetInt));
		Assert.True(PlayerPrefs.HasKey("8"));
	}

	[Fact]
	public void LevelInfoKeepsTheFirstInstance () {
		Host.Load();
		Run("");
		LevelInfo first = LevelInfo.Instance;
		Host.Load();
		Run("");
		Assert.Same(first, LevelInfo.Instance);
		// The scene must end with exactly one LevelInfo object, and it must be the first one.
		Assert.Same(first.gameObject, Engine.scene.Single(g => g.name == "LevelInfo"));
	}
}
