using UnityEngine;

public class AppCount : MonoBehaviour {

	public static bool GamePass;
	public static bool PauseGame;
	public static bool FinishTyping;
	public static bool LanguageChanged;
	public static int LanguageSelected;
	public static int GLC;

	// Counts the launch: GLC holds the launches before this one.
	void Start () {
		// A missing key gives 0, so the first launch sees 0 and saves 1.
		GLC = PlayerPrefs.GetInt("GLC");
		PlayerPrefs.SetInt("GLC", GLC + 1);
	}
}
