// The engine's part for a try of the game: loads one scene of the game's scripts on the stand-ins in
// stubs/, applies each line of standard input as one frame of 0.02 s and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Linq;
using GoogleMobileAds.Api;
using StartApp;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	/// <summary>
	/// Counts frames over the whole run; Load never resets it, so the number in each report keeps
	/// rising across reloads.
	/// </summary>
	static int frame;

	static void Main (string[] args) {
		Load(args);
		string line;
		// Reads until standard input ends; each line is one frame and prints one report line.
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Frame(line));
		// After input ends, prints the saved ints for Level_1 to Level_20, "1" to "8" and
		// Language, for example "Level_1=1 Level_2=0 ... Language=0"; a key never saved prints 0.
		Console.WriteLine(string.Join(" ", Enumerable.Range(1, 20).Select(i => "Level_" + i)
			.Concat(Enumerable.Range(1, 8).Select(i => "" + i)).Append("Language")
			.Select(key => key + "=" + PlayerPrefs.GetInt(key))));
	}

	// The scene, as the editor would have saved it; prefs are KEY=VALUE, saved before it loads.
	public static void Load (params string[] prefs) {
		// An entry without '=' or with a value that is not an integer throws here, before any
		// scene is built.
		foreach (string pref in prefs)
			PlayerPrefs.SetInt(pref.Split('=')[0], int.Parse(pref.Split('=')[1]));
		// Clears the previous scene but objects kept by DontDestroyOnLoad, and clears
		// isLoadingLevel, so a level load recorded by a script ends here.
		Engine.NewScene();
		// Each load plays as level 2; the tests expect retrying to load 2 and going on to load 3.
		Application.loadedLevel = 2;
		Make("Main Camera", null, "MainCamera").AddComponent<CamSmoothFollow>();
		InGameCarChooser chooser = Make("Cars").AddComponent<InGameCarChooser>();
		// Car0 to Car2 sit under Cars, each with a CoM child; the tests expect the camera to
		// target the selected car's CoM.
		for (int i = 0; i < 3; i++) {
			GameObject car = Make("Car" + i, chooser.gameObject);
			Make("CoM", car);
			car.AddComponent<Rigidbody>();
			car.AddComponent<CarControl>();
			car.AddComponent<CarAccident>();
		}
		// Textures are named so that the report can list what OnGUI drew this frame by name.
		GUI_GasBrake pedals = Make("GUI_GasBrake").AddComponent<GUI_GasBrake>();
		pedals.gasTexture = new Texture2D { name = "gas" };
		pedals.brakeTexture = new Texture2D { name = "brake" };
		pedals.gearTextures = new[] { new Texture2D { name = "gearForward" }, new Texture2D { name = "gearReverse" } };
		InGameMenu menu = Make("InGameMenu").AddComponent<InGameMenu>();
		// Tagged and inactive: FindGameObjectWithTag only finds active objects, so these count
		// only after a "show" line.
		Make("win", null, "win").SetActive(false);
		Make("lose", null, "lose").SetActive(false);
		// The panel starts hidden, and its four buttons are its children, so "click" skips them
		// until the panel is shown.
		GameObject panel = Make("PausePanel");
		panel.SetActive(false);
		Button("Devam", menu.Devam, panel);
		Button("AnaMenu", menu.AnaMenu, panel);
		Button("TekrarDene", menu.TekrarDene, panel);
		Button("Cikis", menu.Cikis, panel);
		Button("PauseButton").AddComponent<PauseButton>().pausePanel = panel;
		Button("InGameNextButton").AddComponent<InGameNextButton>();
		Button("InGameRetryButton").AddComponent<InGameRetryButton>();
		Button("InGameMenuButton").AddComponent<InGameMenuButton>();
		Button("NextButton", chooser.NextButton);
		Button("MenuButton", chooser.MenuButton);
		Button("AgainButton", chooser.AgainButton);
		LanguageChange language = Make("LanguageChange").AddComponent<LanguageChange>();
		Button("English", language.LanguageClickEnglish);
		Button("Turkish", language.LanguageClickTurkish);
		GameObject title = Make("Title");
		title.AddComponent<Text>();
		LanguageChanger changer = title.AddComponent<LanguageChanger>();
		changer.langChoser = 1;
		changer.English_Text = "Park the car";
		changer.Turkish_Text = "Arabayi park et";
		Make("GameServicesInitialize").AddComponent<GameServicesInitialize>();
		Make("LevelCreator").AddComponent<LevelCreator>();
		Make("LevelInfo").AddComponent<LevelInfo>();
	}

	static GameObject Make (string name, GameObject parent = null, string tag = null) {
		// The constructor adds the object to Engine.scene, so every object made here is part of
		// the frame loop.
		GameObject g = new GameObject(name) { tag = tag };
		if (parent != null)
			g.transform.SetParent(parent.transform);
		return g;
	}

	// A button; a listener given here is wired in the editor, so it is there from the load.
	static GameObject Button (string name, Action listener = null, GameObject parent = null) {
		GameObject g = Make(name, parent);
		Button button = g.AddComponent<Button>();
		if (listener != null)
			button.onClick.AddListener(listener);
		return g;
	}

	// Applies one line of input, runs its frame and tells what the screen shows.
	public static string Frame (string line) {
		// Tokens are read left to right, and a command takes its arguments with ++i; for example
		// "touch 1160 200 Began 0" makes one touch at (1160, 200), phase Began, finger 0. Unknown
		// words are ignored; a missing argument throws.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		List<Touch> touches = new List<Touch>();
		for (int i = 0; i < w.Length; i++) {
			switch (w[i]) {
			case "touch":
				touches.Add(new Touch { position = new Vector2(float.Parse(w[++i]), float.Parse(w[++i])),
					phase = Enum.Parse<TouchPhase>(w[++i]), fingerId = int.Parse(w[++i]) });
				break;
			case "key":
				Input.keysDown.Add(Enum.Parse<KeyCode>(w[++i]));
				break;
			case "click":
				GameObject clicked = Find(w[++i]);
				// A hidden button, or one under a hidden parent, ignores the click.
				if (clicked.activeInHierarchy)
					clicked.GetComponent<Button>().onClick.Invoke();
				break;
			case "show":
				Find(w[++i]).SetActive(true);
				break;
			case "crash":
				// Reaches every component of the selected car that has OnCollisionEnter, such as
				// CarAccident.
				InGameCarChooser.selectedCar.SendMessage("OnCollisionEnter", new Collision());
				break;
			case "speed":
				InGameCarChooser.selectedCar.rigidbody.velocity = new Vector3(0, 0, float.Parse(w[++i]));
				break;
			}
		}
		// Set after parsing so that all touches of the line count in this frame; Engine.Frame
		// clears touches and keys at its end.
		Input.touches = touches.ToArray();
		Engine.Frame(0.02f);
		// Read after Engine.Frame, so the report shows the state after Update and OnGUI; GUI.drawn
		// holds only this frame's draws.
		CarControl car = InGameCarChooser.selectedCar.GetComponent<CarControl>();
		Transform target = Find("Main Camera").GetComponent<CamSmoothFollow>().target;
		// target.parent must exist, so the camera's target is expected to be a child such as a
		// car's CoM.
		return $"frame {++frame} level {Application.loadedLevel}{(Application.isLoadingLevel ? " (loading)" : "")}"
			+ $" timeScale {Time.timeScale} paused {PauseButton._pauseStatus} car {car.gameObject.name}"
			+ $" motor {car.motor} brake {car.brake} gear {car.gear} drawn [{string.Join(",", GUI.drawn.Select(t => t.name))}]"
			+ $" target {target.parent.gameObject.name}/{target.gameObject.name} title \"{Find("Title").GetComponent<Text>().text}\""
			+ $" ads admob {InterstitialAd.shown} startapp {StartAppWrapper.shown}"
			+ $" achievements {GooglePlayManager.instance.achievementsLoaded} quit {Application.quit}";
	}

	static GameObject Find (string name) {
		// Takes the first match, so a kept object from an earlier load wins over a newer one of
		// the same name; no match throws.
		return Engine.scene.First(g => g.name == name);
	}
}
