/*
 * Checks the main menu's scripts: the launch count, language loading and switching, labels
 * following the language, music and volume handling, and when interstitials are asked for.
 * Everything runs on an empty engine, so PlayerPrefs start empty and GLC reads 0 unless a test
 * saves it. PlayerPrefs survive Application.LoadLevel, while the scene's objects do not, which
 * lets one test act out a second launch. Static fields such as AppCount.LanguageSelected and the
 * volumes are also kept across loads, and some tests set them directly to choose a case.
 */
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class MenuTests : Scene {

	[Fact]
	public void AppCountCountsLaunches () {
		Make<AppCount>("AppCount");
		Frames(1);
		Assert.Equal(0, AppCount.GLC);
		// The second AppCount reads the saved count of 1 and saves 2.
		Application.LoadLevel(1);
		Make<AppCount>("AppCount");
		Frames(1);
		Assert.Equal(1, AppCount.GLC);
		Assert.Equal(2, PlayerPrefs.GetInt("GLC"));
	}

	[Fact]
	public void LanguageLoaderSavesEnglishThenSwitchesToSpanish () {
		// A size of 58 makes the loader save LANG0 to LANG57. It also saves dialog strings and
		// counts under their own keys, and records language 1.
		Make<LanguageLoader>("Language").IndexSize = 58;
		Frames(1);
		Assert.Equal("Play", PlayerPrefs.GetString("LANG0"));
		Assert.Equal("Times Up", PlayerPrefs.GetString("LANG56"));
		Assert.Equal("Previous Episode", PlayerPrefs.GetString("LANG57"));
		Assert.StartsWith("The red cape", PlayerPrefs.GetString("1DialogGet0"));
		Assert.Equal(2, PlayerPrefs.GetInt("4CharGet1"));
		Assert.Equal(12, PlayerPrefs.GetInt("GetTotalDialog4"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLanuuage"));

		// Switching to 2 is expected to resave LANG0 in Spanish, record 2 and clear
		// LanguageChanged.
		AppCount.LanguageSelected = 2;
		AppCount.LanguageChanged = true;
		Frames(1);
		Assert.Equal("Jugar", PlayerPrefs.GetString("LANG0"));
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedLanuuage"));
		Assert.False(AppCount.LanguageChanged);
	}

	/// <summary>
	/// A first launch gives English whatever is saved, and a saved 0 also gives English. Saved 2
	/// and 3 give "Jugar" and "Jogar", while the dialog keys stay English.
	/// </summary>
	[Theory]
	[InlineData(0, 2, "Play")]
	[InlineData(1, 0, "Play")]
	[InlineData(1, 2, "Jugar")]
	[InlineData(1, 3, "Jogar")]
	public void LanguageLoaderTakesEnglishOnFirstLaunchOrNoneSavedElseTheSavedOneWithTheDialogs (int launches, int saved, string play) {
		PlayerPrefs.SetInt("GLC", launches);
		PlayerPrefs.SetInt("SelectedLanuuage", saved);
		Make<LanguageLoader>("Language").IndexSize = 58;
		Frames(1);
		Assert.Equal(play, PlayerPrefs.GetString("LANG0"));
		Assert.StartsWith("The red cape", PlayerPrefs.GetString("1DialogGet0"));
		Assert.Equal(2, PlayerPrefs.GetInt("4CharGet1"));
	}

	[Fact]
	public void LanguagePlacerFollowsLanguageChangesOnLevelOneOnly () {
		Application.LoadLevel(1);
		Make<LanguageLoader>("Language").IndexSize = 58;
		UILabel label = Make<UILabel>("PlayLabel");
		label.gameObject.AddComponent<LanguagePlacer>().Index = 0;
		Frames(1);
		Assert.Equal("Play", label.text);
		AppCount.LanguageSelected = 2;
		AppCount.LanguageChanged = true;
		Frames(1);
		Assert.Equal("Jugar", label.text);

		// On level 3 a new loader saves English again, yet after two frames the label is expected
		// to keep "Jugar".
		Application.LoadLevel(3);
		Make<LanguageLoader>("Language").IndexSize = 58;
		label = Make<UILabel>("PlayLabel");
		label.gameObject.AddComponent<LanguagePlacer>().Index = 0;
		Frames(2);
		Assert.Equal("Play", PlayerPrefs.GetString("LANG0"));
		Assert.Equal("Jugar", label.text);
	}

	[Fact]
	public void MenuMusicPlaysAtTheMasterVolumeAndTheScreenNeverSleeps () {
		Screen.sleepTimeout = 0;
		// Set before the first frame to check that the music takes it; lowering it to 0.2 later
		// checks that the volume follows every frame.
		SoundCont.MasterVolume = 0.5f;
		SoundCont sound = Make<SoundCont>("Sound");
		sound.MainMenuSFX = new AudioClip { name = "Theme" };
		AudioSource music = Make<AudioSource>("Music");
		music.gameObject.AddComponent<SoundPlayer>();
		Frames(1);
		Assert.Same(sound.MainMenuSFX, music.clip);
		Assert.True(music.isPlaying);
		Assert.Equal(0.5f, music.volume);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		SoundCont.MasterVolume = 0.2f;
		Frames(1);
		Assert.Equal(0.2f, music.volume);
	}

	/// <summary>
	/// Each slider sits on its own object, and SoundVolCont keeps their GameObjects.
	/// </summary>
	static SoundVolCont Options () {
		SoundVolCont options = Make<SoundVolCont>("Options");
		options.MasterVol = Make<UISlider>("MasterVol").gameObject;
		options.MusicVol = Make<UISlider>("MusicVol").gameObject;
		options.VoiceVol = Make<UISlider>("VoiceVol").gameObject;
		return options;
	}

	[Fact]
	public void VolumeSlidersDriveAndSaveTheVolumesButOnFirstLaunchKeepTheirOwn () {
		// GLC 0 is a first launch, where the saved 0.3 is expected to be ignored and the sliders'
		// own values used and saved.
		AppCount.GLC = 0;
		Application.LoadLevel(1);
		PlayerPrefs.SetFloat("MasterVol", 0.3f);
		SoundVolCont options = Options();
		options.MasterVol.GetComponent<UISlider>().value = 0.9f;
		options.VoiceVol.GetComponent<UISlider>().value = 0.6f;
		Frames(1);
		Assert.Equal(0.9f, SoundCont.MasterVolume);
		Assert.Equal(0.9f, PlayerPrefs.GetFloat("MasterVol"));
		Assert.Equal(0.6f, SoundCont.VoiceVolume);
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("VoiceVol"));
	}

	[Fact]
	public void SavedVolumesComeBackFromTheSecondLaunchVoiceOnlyOnLevelOne () {
		// From the second launch, saved volumes are expected to go back into the sliders and music
		// volume on level 1. On level 2 the voice slider keeps 0 and the saved 0.5 stays.
		AppCount.GLC = 1;
		PlayerPrefs.SetFloat("MasterVol", 0.3f);
		PlayerPrefs.SetFloat("MusicVol", 0.4f);
		PlayerPrefs.SetFloat("VoiceVol", 0.5f);
		Application.LoadLevel(1);
		SoundVolCont options = Options();
		Frames(1);
		Assert.Equal(0.3f, options.MasterVol.GetComponent<UISlider>().value);
		Assert.Equal(0.4f, SoundCont.MusicVolume);
		Assert.Equal(0.5f, options.VoiceVol.GetComponent<UISlider>().value);

		Application.LoadLevel(2);
		options = Options();
		Frames(1);
		Assert.Equal(0.3f, options.MasterVol.GetComponent<UISlider>().value);
		Assert.Equal(0f, options.VoiceVol.GetComponent<UISlider>().value);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("VoiceVol"));
	}

	[Fact]
	public void MainMenuAsksForAnInterstitialOnItsFirstLoadOnlyAndGameplayOnEachStart () {
		// The cached locations are a static set that Engine.Reset leaves alone, so showing uses up
		// any interstitial left by an earlier test.
		Chartboost.showInterstitial(CBLocation.Default);
		InterstitialAddatmainmenu.firstload = true;
		Make<InterstitialAddatmainmenu>("Ads").gameObject.AddComponent<NewAddMob>();
		// The first menu load is expected to cache nothing. The next load caches one, and a
		// gameplay start shows it and leaves showinterstitial false.
		Frames(1);
		Assert.False(Chartboost.hasInterstitial(CBLocation.Default));

		Application.LoadLevel(1);
		Make<InterstitialAddatmainmenu>("Ads").gameObject.AddComponent<NewAddMob>();
		Frames(1);
		Assert.True(Chartboost.hasInterstitial(CBLocation.Default));

		Application.LoadLevel(3);
		Make<Intrerstitialatstart>("Ads").gameObject.AddComponent<NewAddMob>();
		Frames(1);
		Assert.False(Chartboost.hasInterstitial(CBLocation.Default));
		Assert.False(NewAddMob.showinterstitial);
	}
}
