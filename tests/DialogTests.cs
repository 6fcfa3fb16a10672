/*
 * Drives each dialog's skip button through a whole dialog and checks what the end of the dialog
 * leaves behind. Each test builds numbered line labels under the shared Bar, plus a button with a
 * 1 by 1 collider at (0, -4), then clicks it; each Click runs one frame. In every dialog the last
 * line is "EndHere", and reaching it is expected to end the dialog. The constructor saves LANG50
 * and LANG24, which the intro test sees as the button's "Next" and "Skip" captions.
 */
using UnityEngine;
using Xunit;

public class DialogTests : Scene {

	/// <summary>
	/// Holds only the line labels; the button's parent is passed in separately.
	/// </summary>
	GameObject bar;

	public DialogTests () {
		bar = new GameObject("Bar");
		// Tagged so that FindWithTag can find it while the object is active.
		Make<Camera>("UiCam").gameObject.tag = "UiCam";
		PlayerPrefs.SetString("LANG50", "Next");
		PlayerPrefs.SetString("LANG24", "Skip");
	}

	// Lines named 1, 2, ... typed by a TypewriterEffect, the first one shown; the skip button is made by the caller.
	UILabel Line (int number) { return bar.transform.GetChild(number - 1).GetComponent<UILabel>(); }

	/// <summary>
	/// Lines are added in order and named 1, 2, ..., so Line(n) is child n - 1, and only the first
	/// starts active. The button is added after the lines, and the returned T is the last behaviour
	/// added.
	/// </summary>
	T Dialog<T> (GameObject buttonParent, params string[] lines) where T : MonoBehaviour, new() {
		for (int i = 0; i < lines.Length; i++) {
			UILabel line = Make<UILabel>((i + 1).ToString(), bar);
			line.text = lines[i];
			line.gameObject.AddComponent<TypewriterEffect>();
			line.gameObject.SetActive(i == 0);
		}
		UILabel button = Make<UILabel>("SkipButton", buttonParent);
		button.transform.position = new Vector3(0, -4, 0);
		button.gameObject.AddComponent<Collider2D>();
		button.gameObject.AddComponent<AudioSource>();
		return button.gameObject.AddComponent<T>();
	}

	// One group of one level, not choosable until a dialog ends.
	static GameObject Map () {
		GameObject map = new GameObject("Map");
		GameObject group = new GameObject("Episode1");
		group.transform.parent = map.transform;
		// The level stays at the origin, four units above the button, so clicks on the button
		// never hit it.
		Collider2D level = Make<Collider2D>("Level1", group);
		level.enabled = false;
		level.gameObject.AddComponent<LevelCont>().enabled = false;
		Make<CheckLevelStauts>("Status", level.gameObject);
		return map;
	}

	/// <summary>
	/// Follows map, then group, then level, then its Status child.
	/// </summary>
	static void AssertChoosable (GameObject map) {
		GameObject level = map.transform.GetChild(0).GetChild(0).gameObject;
		Assert.True(level.GetComponent<Collider2D>().enabled);
		Assert.True(level.GetComponent<LevelCont>().enabled);
		Assert.True(level.transform.GetChild(0).GetComponent<CheckLevelStauts>().enablemapselection);
	}

	[Fact]
	public void IntroDialogGoesLineByLineThenMakesTheLevelsChoosable () {
		// At the default 20 chars per second and 0.1 s per frame, typing gives 2 characters a
		// frame, so the first line is far from typed after one frame.
		SkipDialogsLS skip = Dialog<SkipDialogsLS>(null, "The red cape, the white frock and a basket; looks like murder.", "Who?", "EndHere");
		skip.BarObject = bar;
		skip.UiCam = GameObject.FindWithTag("UiCam").GetComponent<Camera>();
		skip.MapSelect = Map();
		skip.MapSelect.SetActive(false);
		UILabel button = skip.GetComponent<UILabel>();
		Frames(1);

		// A click during typing is expected to keep the line and raise the speed to 1000, which is
		// 100 characters a frame.
		Click(button);
		Assert.Equal("Next", button.text);
		Assert.Equal(1000, Line(1).GetComponent<TypewriterEffect>().charsPerSecond);
		Assert.True(Line(1).gameObject.activeSelf);
		Frames(1);

		Click(button);
		Assert.Equal("Skip", button.text);
		Assert.False(Line(1).gameObject.activeSelf);
		Assert.True(Line(2).gameObject.activeSelf);
		Assert.False(skip.MapSelect.activeSelf);
		// "Who?" is 4 characters, 2 per frame. Its alpha is expected to be 0 one frame in and 1
		// three frames later, with the caption back to "Next".
		Frames(1);
		Assert.Equal(0f, Line(2).color.a);
		Frames(3);
		Assert.Equal(1f, Line(2).color.a);
		Assert.Equal("Next", button.text);

		// Clicking onto "EndHere" shows the map, blanks that line to " ", empties the caption and
		// disables the button's collider.
		Click(button);
		Assert.True(skip.MapSelect.activeSelf);
		Assert.Equal(" ", Line(3).text);
		Assert.Equal("", button.text);
		Assert.False(skip.GetComponent<Collider2D>().enabled);
		AssertChoosable(skip.MapSelect);
	}

	[Fact]
	public void EndDialogShowsTheMapOfTheSceneAndMakesItsLevelsChoosable () {
		PlayerPrefs.SetInt("Lastplayedlevel", 1);
		PlayEndSceneDialog scene = Make<PlayEndSceneDialog>("UiMain");
		scene.gameObject.tag = "UiMainGO";
		scene.LevelEndingDialog = new bool[] { true };
		scene.LevelBasedDialog = bar;
		// The button goes under this inactive bar, so it runs only once the scene shows the bar.
		bar.SetActive(false);
		scene.Map = Map();
		scene.Map.SetActive(false);
		// The map is expected to show after one frame, and two clicks to end the dialog and make
		// the level choosable.
		UILabel button = Dialog<SkipEndDialogs>(bar, "Case closed.", "EndHere").GetComponent<UILabel>();
		Frames(1);
		Assert.True(scene.Map.activeSelf);
		Click(button);
		Click(button);
		AssertChoosable(scene.Map);
	}

	[Fact]
	public void InGameDialogEndsByShowingTheBottomBarAndUnpausing () {
		GameObject botBar = new GameObject("BotBar");
		botBar.tag = "BotBar";
		GameObject hint = new GameObject("Hint");
		hint.transform.parent = botBar.transform;
		hint.SetActive(false);
		// Set beforehand so the test can see the end of the dialog clear it.
		AppCount.PauseGame = true;
		UILabel button = Dialog<SkipInGameDialogs>(bar, "Look around.", "EndHere").GetComponent<UILabel>();
		Frames(1);
		Click(button);
		Click(button);
		Assert.True(hint.activeSelf);
		Assert.False(AppCount.PauseGame);
	}

	[Fact]
	public void MapFoundDialogPausesThenShowsTheBottomBarHidesItselfAndUnpauses () {
		// The test expects this dialog to set PauseGame in its first frame, then at its end to
		// show BotBarObject, hide the bar and unpause.
		InitallizeGame game = Make<InitallizeGame>("Game");
		game.BotBarObject = new GameObject("BotBar");
		game.BotBarObject.SetActive(false);
		UILabel button = Dialog<SkipMapFounded>(bar, "A piece of the map!", "EndHere").GetComponent<UILabel>();
		Frames(1);
		Assert.True(AppCount.PauseGame);
		Click(button);
		Click(button);
		Assert.True(game.BotBarObject.activeSelf);
		Assert.False(bar.activeSelf);
		Assert.False(AppCount.PauseGame);
	}
}
