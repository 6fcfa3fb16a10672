/*
 * Holds the game's sound clips and volume settings in static fields so other scripts reach them
 * without a reference. Start copies the inspector clips into the statics; VoiceHovers is not
 * copied. The volume fields are written by other scripts, such as SoundVolCont, and read by
 * players such as GamePause and SoundPlayer.
 */
using UnityEngine;

public class SoundCont : MonoBehaviour {

    public AudioClip MainMenuSFX;
    public AudioClip ClickSound;
    public AudioClip[] VoiceHovers;
    public AudioClip MapOpen;
    public AudioClip MapClose;
    public AudioClip LevelClear;
    public AudioClip CorrectItemFind;
    public AudioClip MainMenuClick;
    public AudioClip NegativeClick;

    /// <summary>
    /// Null until a SoundCont Start runs; with several instances, the last Start to run wins.
    /// </summary>
    public static AudioClip MapOpenGlobal;
    public static AudioClip MapCloseGlobal;
    public static AudioClip LevelClearGlobal;
    public static AudioClip CorrectItemFindGlobal;
    public static AudioClip MainMenuClickGlobal;
    public static AudioClip NegativeClickGlobal;
    public static AudioClip MainMenuSFXGlobal;
    public static AudioClip ClickSoundGlobal;

    /// <summary>
    /// Volumes are 0 until something writes them, so audio set from them before then is silent.
    /// </summary>
    public static float MasterVolume;
    public static float MusicVolume;
    public static float VoiceVolume;
    public static bool RunInBackground;

    // Use this for initialization
    void Start () {
        MainMenuSFXGlobal = MainMenuSFX;
        ClickSoundGlobal = ClickSound;
        MapOpenGlobal = MapOpen;
        MapCloseGlobal = MapClose;
        LevelClearGlobal = LevelClear;
        CorrectItemFindGlobal = CorrectItemFind;
        MainMenuClickGlobal = MainMenuClick;
        NegativeClickGlobal = NegativeClick;

    }

	// Update is called once per frame
	void Update () {

	}
}
