/*
 * Pause button: each frame it tests for a click on its collider through UiCam, then plays the
 * click sound, sets AppCount.PauseGame, shows PauseObject and calls
 * InitallizeGame.BlockColliders(false).
 */
using UnityEngine;

public class GamePause : MonoBehaviour {

    public Camera UiCam;
    int Counter;
    public GameObject PauseObject;

	// Use this for initialization
	void Start () {

        // Both values are read once from SoundCont statics, so a SoundCont Start must already have
        // run for the clip to be set.
        gameObject.GetComponent<AudioSource>().volume = SoundCont.MusicVolume;
        gameObject.GetComponent<AudioSource>().clip = SoundCont.ClickSoundGlobal;

	
	}
	
	// Update is called once per frame
	void Update () {
        if (Utility.On_Click3D_GUICAMERA(gameObject.GetComponent<Collider>(), UiCam))
        {
            gameObject.GetComponent<AudioSource>().Play();

            AppCount.PauseGame = true;
            PauseObject.SetActive(true);
                    InitallizeGame.BlockColliders(false);
        }
	}
}
