using UnityEngine;

public class SoundPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        gameObject.GetComponent<AudioSource>().clip = SoundCont.MainMenuSFXGlobal;
		gameObject.GetComponent<AudioSource>().Play();	
	}
	
	// Update is called once per frame
	void Update () {
        gameObject.GetComponent<AudioSource>().volume = SoundCont.MasterVolume;
        
	}
}
