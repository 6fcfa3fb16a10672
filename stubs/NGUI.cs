// Stand-in for NGUI, which can't be had here: its label, slider and typewriter as plain components, no drawing.
using UnityEngine;

public class UILabel : Component {
	public string text = "";
	public Color color;
}

public class UISlider : Component {
	public float value;
}

// Types its label's characters at charsPerSecond each frame; once the label is typed out it sets AppCount.FinishTyping.
public class TypewriterEffect : MonoBehaviour {
	public int charsPerSecond = 20;
	/// <summary>
	/// NGUI fades and delays; this stub ignores both fields.
	/// </summary>
	public float fadeInTime;
	public float delayOnNewLine;
	float typed;
	bool finished;

	void Update () {
		if (finished) return;
		typed += charsPerSecond * Time.deltaTime;
		if (typed >= GetComponent<UILabel>().text.Length) {
			finished = true;
			AppCount.FinishTyping = true;
		}
	}
}
