// The start: does the Unity engine's part for the first two scenes, as their scenes would join the scripts.
using System;
using UnityEngine;

static class Program {

	/// <summary>
	/// Builds an object with the given name, optionally parented, and one component of type T, and
	/// returns that component. A MonoBehaviour added this way is registered with Engine and runs
	/// from the next Engine.Frame.
	/// </summary>
	static T Make<T> (string name, GameObject parent = null) where T : Component, new() {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	static void Main () {
		// Main menu
		Application.LoadLevel(1);
		// Added first, so its Start reads GLC before the later scripts start in the same frame.
		// With fresh PlayerPrefs, GLC is 0, which the tests treat as a first launch.
		Make<AppCount>("AppCount");
		// After a loader of this size runs, the menu tests read saved strings from LANG0 to
		// LANG57.
		Make<LanguageLoader>("Language").IndexSize = 58;
		SoundCont sound = Make<SoundCont>("Sound");
		sound.MainMenuSFX = new AudioClip { name = "MainMenuTheme" };
		sound.ClickSound = new AudioClip { name = "Click" };
		AudioSource music = Make<AudioSource>("Music");
		music.gameObject.AddComponent<SoundPlayer>();
		SoundVolCont volumes = Make<SoundVolCont>("Options");
		volumes.MasterVol = Make<UISlider>("MasterVol").gameObject;
		// On a first launch the tests expect this slider value to become SoundCont.MasterVolume,
		// and the music's volume follows it.
		volumes.MasterVol.GetComponent<UISlider>().value = 0.8f;
		volumes.MusicVol = Make<UISlider>("MusicVol").gameObject;
		volumes.VoiceVol = Make<UISlider>("VoiceVol").gameObject;
		UILabel play = Make<UILabel>("PlayLabel");
		// The menu tests expect index 0 to show "Play".
		play.gameObject.AddComponent<LanguagePlacer>().Index = 0;
		UILabel options = Make<UILabel>("OptionsLabel");
		options.gameObject.AddComponent<LanguagePlacer>().Index = 3;
		Make<InterstitialAddatmainmenu>("Ads").gameObject.AddComponent<NewAddMob>();
		// Each Engine.Frame runs Start for new enabled behaviours on active objects, then Update,
		// then OnGUI, then any due Invokes, and moves Time.time on by 0.1.
		for (int i = 0; i < 3; i++) Engine.Frame();
		Console.WriteLine("Menu: \"" + play.text + "\", \"" + options.text + "\"; music " + music.clip.name + " playing " + music.isPlaying + " at volume " + music.volume);
		// The menu tests expect language 2 to give "Jugar" from the next frame on, with
		// LanguageChanged cleared again.
		AppCount.LanguageSelected = 2;
		AppCount.LanguageChanged = true;
		Engine.Frame();
		Console.WriteLine("Menu in Spanish: \"" + play.text + "\", \"" + options.text + "\"");

		// Map scene: the intro dialog, then a level chosen
		Application.LoadLevel(2);
		// Tagged so that FindWithTag below can find it; FindWithTag returns only active objects.
		Make<Camera>("UiCam").gameObject.tag = "UiCam";
		PlayEndSceneDialog scene = Make<PlayEndSceneDialog>("UiMain");
		scene.IntroDial = new GameObject("IntroDialog");
		scene.IntroDial.SetActive(false);
		// The lines hang under Bar, which sits under the inactive IntroDialog, so none of their
		// behaviours runs until the intro is shown.
		GameObject bar = new GameObject("Bar");
		bar.transform.parent = scene.IntroDial.transform;
		string[] lines = { "The red cape, the white frock and a basket.", "Someone murdered Red Riding Hood.", "EndHere" };
		for (int i = 0; i < lines.Length; i++) {
			UILabel line = Make<UILabel>((i + 1).ToString(), bar);
			line.text = lines[i];
			line.gameObject.AddComponent<TypewriterEffect>();
			// Only the first line starts visible. Children are named 1, 2, 3 in the order they are
			// added, so GetChild(c) is line c + 1.
			line.gameObject.SetActive(i == 0);
		}
		UILabel skip = Make<UILabel>("Skip", scene.IntroDial);
		skip.transform.position = new Vector3(0, -4, 0);
		// A click hits a 1 by 1 box around (0, -4), which stays clear of the levels on y = 0.
		skip.gameObject.AddComponent<Collider2D>();
		skip.gameObject.AddComponent<AudioSource>();
		SkipDialogsLS dialog = skip.gameObject.AddComponent<SkipDialogsLS>();
		dialog.BarObject = bar;
		dialog.UiCam = GameObject.FindWithTag("UiCam").GetComponent<Camera>();
		scene.Map = new GameObject("Map");
		scene.Map.SetActive(false);
		dialog.MapSelect = scene.Map;
		GameObject group = new GameObject("Episode1");
		group.transform.parent = scene.Map.transform;
		for (int i = 1; i <= 2; i++) {
			Collider2D level = Make<Collider2D>("Level" + i, group);
			// The levels sit at x = 3 and x = 6. Their 1-unit boxes are three units apart, so one
			// click hits at most one level.
			level.transform.position = new Vector3(3 * i, 0, 0);
			// The collider and LevelCont both start disabled, and Engine skips disabled
			// behaviours. The dialog tests expect the end of the dialog to enable both.
			level.enabled = false;
			LevelCont choose = level.gameObject.AddComponent<LevelCont>();
			choose.LevelNumber = i;
			choose.enabled = false;
			Make<CheckLevelStauts>("Status", level.gameObject);
		}
		// Only Level1 gets a CheckMap; with fresh PlayerPrefs, no map piece is saved as found.
		group.transform.GetChild(0).gameObject.AddComponent<SpriteRenderer>().gameObject.AddComponent<CheckMap>();
		Engine.Frame();
		// The dialog tests expect the click on the last line to disable this collider, and that
		// ends the loop.
		while (skip.GetComponent<Collider2D>().enabled) {
			// The click applies in the first of the five frames. The dialog tests see a new line
			// reach full alpha within five frames of a click.
			Engine.Click(skip.transform.position);
			for (int i = 0; i < 5; i++) Engine.Frame();
			for (int c = 0; c < bar.transform.childCount; c++)
				if (bar.transform.GetChild(c).gameObject.activeSelf)
					Console.WriteLine("Click: button \"" + skip.text + "\", line \"" + bar.transform.GetChild(c).GetComponent<UILabel>().text + "\"");
		}
		// (6, 0, 0) is Level2's position. The map tests expect a click on a choosable level to
		// save its number and name and load it by name.
		Engine.Click(new Vector3(6, 0, 0));
		Engine.Frame();
		// Only LoadLevel(string) sets loadedLevelName, so it stays empty unless a level was
		// chosen.
		Console.WriteLine("Level loaded: " + Application.loadedLevelName + "; Lastplayedlevel " + PlayerPrefs.GetInt("Lastplayedlevel") + ", Lastplayedlevelname " + PlayerPrefs.GetString("Lastplayedlevelname"));
	}
}
