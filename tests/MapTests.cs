/*
 * Checks the map scene's scripts: which view PlayEndSceneDialog opens, choosing a level by click,
 * hiding the last played level's character, and colouring map pieces saved as found. Each test
 * builds only the objects it needs on an empty engine.
 */
using UnityEngine;
using Xunit;

public class MapTests : Scene {

	/// <summary>
	/// With LevelEndingDialog set to {true, false}: Lastplayedlevel 0 expects the intro, 1 the
	/// ending dialog and 2 the map. In each case only that one of the three objects becomes active.
	/// </summary>
	[Theory]
	[InlineData(0, "Intro")]
	[InlineData(1, "Ending")]
	[InlineData(2, "Map")]
	public void MapSceneOpensWithTheIntroTheLastLevelsEndingDialogOrTheMap (int lastLevel, string shown) {
		PlayerPrefs.SetInt("Lastplayedlevel", lastLevel);
		PlayEndSceneDialog scene = Make<PlayEndSceneDialog>("UiMain");
		scene.LevelEndingDialog = new bool[] { true, false };
		scene.IntroDial = new GameObject("Intro");
		scene.LevelBasedDialog = new GameObject("Ending");
		scene.Map = new GameObject("Map");
		foreach (GameObject go in new[] { scene.IntroDial, scene.LevelBasedDialog, scene.Map }) go.SetActive(false);
		Frames(1);
		foreach (GameObject go in new[] { scene.IntroDial, scene.LevelBasedDialog, scene.Map }) Assert.Equal(go.name == shown, go.activeSelf);
	}

	[Fact]
	public void ClickOnAnEnabledLevelSavesItAndLoadsIt () {
		// Loaded first so the test can check that loadedLevel stays 2 until a level is chosen.
		Application.LoadLevel(2);
		Make<Camera>("UiCam").gameObject.tag = "UiCam";
		Collider2D level = Make<Collider2D>("Level3");
		level.transform.position = new Vector3(5, 5, 0);
		level.enabled = false;
		LevelCont choose = level.gameObject.AddComponent<LevelCont>();
		choose.LevelNumber = 3;
		choose.enabled = false;
		Frames(1);
		// While the collider and LevelCont are disabled, a click on the level saves nothing and
		// loads nothing.
		Click(level);
		Assert.Equal(0, PlayerPrefs.GetInt("Lastplayedlevel"));
		Assert.Equal(2, Application.loadedLevel);

		level.enabled = true;
		choose.enabled = true;
		// A frame with the mouse down at the origin, well off the level at (5, 5), lets the
		// enabled LevelCont run without choosing anything.
		Engine.Click(new Vector3(0, 0, 0));
		Frames(1);
		Assert.Equal(2, Application.loadedLevel);
		// The test expects the level's number and object name to be saved, and the level to be
		// loaded by name, so loadedLevel becomes -1.
		Click(level);
		Assert.Equal(3, PlayerPrefs.GetInt("Lastplayedlevel"));
		Assert.Equal("Level3", PlayerPrefs.GetString("Lastplayedlevelname"));
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void LastPlayedLevelsCharacterIsHidden () {
		PlayerPrefs.SetString("Lastplayedlevelname", "Level3");
		// Only the character whose LastPlayedLevel matches the saved Lastplayedlevelname is
		// expected to be hidden.
		RemoveCharacter played = Make<RemoveCharacter>("Wolf");
		played.LastPlayedLevel = "Level3";
		RemoveCharacter other = Make<RemoveCharacter>("Elizabeth");
		other.LastPlayedLevel = "Level4";
		Frames(1);
		Assert.False(played.gameObject.activeSelf);
		Assert.True(other.gameObject.activeSelf);
	}

	[Fact]
	public void FoundMapPiecesAreColouredAtStartAndOnRecheck () {
		// This is the colour the test expects on a piece saved as found; the saved key holds the
		// object's name.
		Color found = new Color(255, 255, 255, 1);
		PlayerPrefs.SetInt("Level_Piece1_MapFound", 1);
		CheckMap first = Make<SpriteRenderer>("Piece1").gameObject.AddComponent<CheckMap>();
		CheckMap second = Make<SpriteRenderer>("Piece2").gameObject.AddComponent<CheckMap>();
		Frames(1);
		Assert.Equal(found, first.GetComponent<SpriteRenderer>().color);
		Assert.NotEqual(found, second.GetComponent<SpriteRenderer>().color);

		PlayerPrefs.SetInt("Level_Piece2_MapFound", 1);
		Frames(1);
		// A piece saved after Start is expected to stay uncoloured until recheckmap is set.
		Assert.NotEqual(found, second.GetComponent<SpriteRenderer>().color);
		second.recheckmap = true;
		Frames(1);
		Assert.Equal(found, second.GetComponent<SpriteRenderer>().color);
	}
}
