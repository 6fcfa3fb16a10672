using UnityEngine;
using Xunit;

// The scripts keep their state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its scene's objects as the scene would, on an empty engine, and runs frames and clicks.
public abstract class Scene {

	/// <summary>
	/// xUnit builds a new instance for each test, so each starts on a reset engine.
	/// </summary>
	protected Scene () {
		Engine.Reset();
		// These statics would otherwise carry a typed or paused state into the next test.
		AppCount.FinishTyping = false;
		AppCount.PauseGame = false;
	}

	protected static T Make<T> (string name, GameObject parent = null) where T : Component, new() {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	protected static void Frames (int count) {
		for (int i = 0; i < count; i++) Engine.Frame();
	}

	protected static void Click (Component target) {
		Engine.Click(target.transform.position);
		// One frame lets the scripts' Update see the click.
		Engine.Frame();
	}
}
