/*
 * Connects UISlider controls to SoundCont volumes. Start restores saved values into the sliders
 * and statics when AppCount.GLC is above 0; Update then copies slider values into SoundCont and
 * PlayerPrefs each frame. Voice volume is read and saved only in scene index 1.
 */
using UnityEngine;

public class SoundVolCont : MonoBehaviour {

	public GameObject MasterVol;
	public GameObject MusicVol;
	public GameObject VoiceVol;
	public GameObject RunInBackground;

	// Use this for initialization
	void Start () {
        // With GLC at 0 nothing is loaded, so sliders keep their scene values and Update saves
        // those.
        if (AppCount.GLC > 0)
        {
            float Set = PlayerPrefs.GetFloat("MasterVol");
            MasterVol.GetComponent<UISlider>().value = Set;
            SoundCont.MasterVolume = Set;

            Set = PlayerPrefs.GetFloat("MusicVol");
            MusicVol.GetComponent<UISlider>().value = Set;
            SoundCont.MusicVolume = Set;

            if (Application.loadedLevel == 1)
            {
                Set = PlayerPrefs.GetFloat("VoiceVol");
                VoiceVol.GetComponent<UISlider>().value = Set;
                SoundCont.VoiceVolume = Set;
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
		SoundCont.MasterVolume =  MasterVol.GetComponent<UISlider>().value;
		SoundCont.MusicVolume = MusicVol.GetComponent<UISlider>().value;
		if(Application.loadedLevel == 1)
		{
			SoundCont.VoiceVolume = VoiceVol.GetComponent<UISlider>().value;
		}

		// Saved every frame, whether or not a value changed.
		PlayerPrefs.SetFloat("MasterVol", MasterVol.GetComponent<UISlider>().value);
		PlayerPrefs.SetFloat("MusicVol", MusicVol.GetComponent<UISlider>().value);
		if(Application.loadedLevel == 1)
		{
			PlayerPrefs.SetFloat("VoiceVol", VoiceVol.GetComponent<UISlider>().value);
		}
	}
}
