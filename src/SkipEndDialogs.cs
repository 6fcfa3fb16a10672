using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkipEndDialogs : MonoBehaviour {

	GameObject BarObject;
    GameObject UiMain;
	int counter;
	public int SceneType;
	bool loadnextlevelonend;
	int countset;
	int CounterChangeAction;
    Camera Cam;
    GameObject MapSelect;
	GameObject GO;
	bool checklast;
	Color GetColor;

	// Use this for initialization
	void Start () {
        // FindWithTag returns null when no object has the tag. Objects tagged "UiCam" and
        // "UiMainGO" must exist when this starts.
        Cam = GameObject.FindWithTag("UiCam").GetComponent<Camera>();
        UiMain = GameObject.FindWithTag("UiMainGO");
		// This button is itself a child of the bar, so its name must not equal any counter value.
		BarObject = gameObject.transform.parent.gameObject;
        MapSelect = UiMain.GetComponent<PlayEndSceneDialog>().Map;
        // The map is shown from the start, before any line is advanced.
        MapSelect.SetActive(true);
		counter = 2;
		countset = 1;
		CounterChangeAction = 0;

        gameObject.GetComponent<AudioSource>().volume = SoundCont.MusicVolume;
        gameObject.GetComponent<AudioSource>().clip = SoundCont.ClickSoundGlobal;
    }
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D_CustomCamera (gameObject.GetComponent<Collider2D>(), Cam)) {
            gameObject.GetComponent<AudioSource>().Play();


			// Two-click cycle: state 0 finishes the typing line, and state 1 swaps in the next
			// one. The end of typing also moves to state 1.
			if(CounterChangeAction == 0)
			{
				for (int i = BarObject.transform.childCount, c = 0; c < i; c++) {
					if (BarObject.transform.GetChild(c).gameObject.name == counter.ToString())
					{
						// Child c-1 is the line still typing. The matching child must not be first
						// in the bar, or GetChild(-1) throws.
						BarObject.transform.GetChild(c - 1).gameObject.GetComponent<TypewriterEffect>().charsPerSecond = 10000;
						BarObject.transform.GetChild(c - 1).gameObject.GetComponent<TypewriterEffect>().fadeInTime = 0f;
						BarObject.transform.GetChild(c - 1).gameObject.GetComponent<TypewriterEffect>().delayOnNewLine = 0f;
                        gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG50");
						CounterChangeAction = 1;
					}
				}
				
			}
			else if(CounterChangeAction == 1)
			{
				CounterChangeAction = 0;
				for (int i = BarObject.transform.childCount, c = 0; c < i; c++) {
					if (BarObject.transform.GetChild(c).gameObject.name== counter.ToString ()) {
                        gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG24");
						BarObject.transform.GetChild (c - 1).gameObject.SetActive (false);
						GetColor = BarObject.transform.GetChild (c).gameObject.GetComponent<UILabel> ().color;
						// Zeroing alpha before SetActive keeps the new line invisible until
						// loadnextline runs 0.3 s later.
						BarObject.transform.GetChild (c).gameObject.GetComponent<UILabel> ().color = new Color (GetColor.r, GetColor.g, GetColor.b, 0);
						GO = BarObject.transform.GetChild (c).gameObject;
						// loadnextline reads GO and GetColor when it fires, so another advance
						// within 0.3 s replaces them first.
						Invoke ("loadnextline", 0.3f);
						BarObject.transform.GetChild (c).gameObject.SetActive (true);
						if (BarObject.transform.GetChild (c).gameObject.GetComponent<UILabel> ().text == "EndHere") {
							checklast=true;
							BarObject.transform.GetChild (c).gameObject.GetComponent<UILabel> ().text = " ";
							print(counter.ToString()+" == "+ (i).ToString());
							gameObject.GetComponent<UILabel>().text = string.Empty;
							gameObject.GetComponent<Collider2D> ().enabled=false;
							// Needs a Collider2D and a LevelCont on every grandchild of MapSelect,
							// and a CheckLevelStauts on each of their children.
							for(int k=MapSelect.transform.childCount, j=0; j<k; j++)
							{
								for(int l=MapSelect.transform.GetChild(j).gameObject.transform.childCount, i2 = 0; i2<l; i2++)
								{
									MapSelect.transform.GetChild (j).gameObject.transform.GetChild (i2).gameObject.GetComponent<Collider2D> ().enabled = true;
									MapSelect.transform.GetChild (j).gameObject.transform.GetChild (i2).gameObject.GetComponent<LevelCont> ().enabled = true;
									for(int j2 =0; j2< MapSelect.transform.GetChild(j).gameObject.transform.GetChild(i2).gameObject.transform.childCount; j2++)
									{
										MapSelect.transform.GetChild(j).gameObject.transform.GetChild(i2).gameObject.transform.GetChild(j2). gameObject.GetComponent<CheckLevelStauts>().enablemapselection = true;
									}
								}
							}

						}
						// countset is read before the increment, so this matches the fourth
						// advance: 1, 2, 3, 4.
						if(countset == 4)
						{
							MapSelect.SetActive (true);
						}
					}
				}
				countset++;
				counter = counter + 1;
			}

		}
		// After the last line, checklast keeps the end-of-typing signal from moving the button
		// back to state 1.
		if (AppCount.FinishTyping) {
			if(!checklast)
			{
				CounterChangeAction = 1;
                gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG50");
			}
			AppCount.FinishTyping = false;
		}
	}

	void loadnextline()
	{
		GO.GetComponent<UILabel> ().color = new Color (GetColor.r, GetColor.g, GetColor.b, 1);
	}
	IEnumerator loadnextlevel()
	{
		if (AppCount.FinishTyping) {
			yield return new WaitForSeconds (0f);
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}
}
