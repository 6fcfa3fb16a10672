/*
 * Checks in-level scripts: the pause button, the end message, the text layer and the light slider.
 * Each is built on an empty engine and run for one frame.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Scene {

	[Fact]
	public void PauseButtonClicksPausesShowsThePanelAndBlocksTheItems () {
		SoundCont.ClickSoundGlobal = new AudioClip { name = "Click" };
		Camera cam = Make<Camera>("UiCam");
		InitallizeGame game = Make<InitallizeGame>("Game");
		game.ItemsParent = new GameObject("Items");
		Collider2D item = Make<Collider2D>("Key", game.ItemsParent);
		// A 3D Collider is hit by the camera's ray, whose origin is the click. At (9, 9) its 1 by
		// 1 box cannot catch clicks meant for the item at the origin.
		GamePause pause = Make<Collider>("Pause").gameObject.AddComponent<GamePause>();
		pause.transform.position = new Vector3(9, 9, 0);
		pause.gameObject.AddComponent<AudioSource>();
		pause.UiCam = cam;
		pause.PauseObject = new GameObject("PausePanel");
		pause.PauseObject.SetActive(false);
		Frames(1);
		Assert.False(AppCount.PauseGame);
		// One click is expected to play the global click sound, pause, show the panel and disable
		// the item's collider.
		Click(pause);
		AudioSource click = pause.GetComponent<AudioSource>();
		Assert.True(click.isPlaying);
		Assert.Same(SoundCont.ClickSoundGlobal, click.clip);
		Assert.True(AppCount.PauseGame);
		Assert.True(pause.PauseObject.activeSelf);
		Assert.False(item.enabled);
	}

	[Theory]
	[InlineData(true, "Congratulation")]
	[InlineData(false, "Try Again")]
	public void EndMessageTellsWhetherTheGameWasPassed (bool passed, string message) {
		// True expects "Congratulation" and false expects "Try Again".
		AppCount.GamePass = passed;
		UILabel label = Make<UILabel>("Message");
		label.gameObject.AddComponent<EndGameMessage>();
		Frames(1);
		Assert.Equal(message, label.text);
	}

	[Fact]
	public void TextLayerGoesToTheTextMeshsRenderer () {
		// The Renderer is added to the TextMesh's object, where LayerCont is expected to set its
		// sorting layer and order.
		LayerCont layer = Make<TextMesh>("Text").gameObject.AddComponent<LayerCont>();
		layer.gameObject.AddComponent<Renderer>();
		layer.LayerNameSet = "Foreground";
		layer.LayerIdSet = 5;
		Frames(1);
		Assert.Equal("Foreground", layer.GetComponent<Renderer>().sortingLayerName);
		Assert.Equal(5, layer.GetComponent<Renderer>().sortingOrder);
	}

	[Fact]
	public void LightSliderSetsTheAmbientGrey () {
		Make<LightCont>("Light").GammaCorrection = 0.4f;
		Frames(1);
		// A GammaCorrection of 0.4 is expected to give r = g = b = 0.4 with alpha 1.
		Assert.Equal(new Color(0.4f, 0.4f, 0.4f, 1), RenderSettings.ambientLight);
	}
}
