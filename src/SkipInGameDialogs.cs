using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SkipInGameDialogs : MonoBehaviour {

    GameObject BarObject;
    GameObject BotBar;
    int counter;
    public int SceneType;
    bool loadnextlevelonend;
    int countset;
    int CounterChangeAction;
    Camera Cam;
    GameObject GO;
    bool checklast;
    Color GetColor;

    // Use this for initialization
    void Start () {
        // FindWithTag returns null when nothing carries the tag. Objects tagged "UiCam" and
        // "BotBar" must exist when this starts.
        Cam = GameObject.FindWithTag("UiCam").GetComponent<Camera>();
        BotBar = GameObject.FindWithTag("BotBar");
		// The bar's children include this button, so its name must not match any counter value.
		BarObject = gameObject.transform.parent.gameObject;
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


            // State 0 finishes the line being typed, and state 1 swaps in the next one. When
            // typing ends on its own, the button also moves to state 1.
            if (CounterChangeAction == 0)
            {
                for (int i = BarObject.transform.childCount, c = 0; c < i; c++)
                {
                    if (BarObject.transform.GetChild(c).gameObject.name == counter.ToString())
                    {
                        // Child c-1 is the line being typed, so a matching child at index 0 makes
                        // GetChild(-1) throw.
                        BarObject.transform.GetChild(c - 1).gameObject.GetComponent<TypewriterEffect>().charsPerSecond = 10000;
                        BarObject.transform.GetChild(c - 1).gameObject.GetComponent<TypewriterEffect>().fadeInTime = 0f;
                        BarObject.transform.GetChild(c - 1).gameObject.GetComponent<TypewriterEffect>().delayOnNewLine = 0f;
                        gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG50");
                        CounterChangeAction = 1;
                    }
                }

            }
            else if (CounterChangeAction == 1)
            {
                // Reset before the search. Counter still advances when no child matches, so a
                // missing name is skipped.
                CounterChangeAction = 0;
                for (int i = BarObject.transform.childCount, c = 0; c < i; c++)
                {
                    if (BarObject.transform.GetChild(c).gameObject.name == counter.ToString())
                    {
                        gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG24");
                        BarObject.transform.GetChild(c - 1).gameObject.SetActive(false);
                        BarObject.transform.GetChild(c).gameObject.SetActive(true);
                        GetColor = BarObject.transform.GetChild(c).gameObject.GetComponent<UILabel>().color;
                        // The new line is active but transparent. loadnextline restores its alpha
                        // 0.3 s later.
                        BarObject.transform.GetChild(c).gameObject.GetComponent<UILabel>().color = new Color(GetColor.r, GetColor.g, GetColor.b, 0);
                        GO = BarObject.transform.GetChild(c).gameObject;
                        Invoke("loadnextline", 0.3f);
                        BarObject.transform.GetChild(c).gameObject.SetActive(true);
                        if (BarObject.transform.GetChild(c).gameObject.GetComponent<UILabel>().text == "EndHere")
                        {
                            BarObject.transform.GetChild(c).gameObject.GetComponent<UILabel>().text = " ";
                            print(counter.ToString() + " == " + (i).ToString());
                            gameObject.GetComponent<UILabel>().text = string.Empty;
                            checklast = true;
                            gameObject.GetComponent<Collider2D>().enabled = false;
                            // Reaching "EndHere" shows every BotBar child and unpauses the game.
                            for (int k = BotBar.transform.childCount, j = 0; j < k; j++)
                            {
                                 BotBar.transform.GetChild(j).gameObject.SetActive(true);
                                
                            }
                            AppCount.PauseGame = false;
                           
                        }
                    }
                }
                countset++;
                counter = counter + 1;
            }

        }
        // checklast stops the end-of-typing signal from moving the button back to state 1 after
        // the last line.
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
