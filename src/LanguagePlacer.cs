/*
 * Fills this UILabel from PlayerPrefs key LANG<Index>, then in scene 1 refreshes it whenever
 * LanguageLoader flags that Index, clearing the flag so each update applies once.
 */
using UnityEngine;

public class LanguagePlacer : MonoBehaviour {

    public int Index;
	
	void Start () {
        gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG" + Index);
	}
	
	// Update is called once per frame
	void Update () {
        if (Application.loadedLevel == 1 && LanguageLoader.UpdateLanguageComplete[Index] == true)
        {
            
                gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetString("LANG" + Index);
                LanguageLoader.UpdateLanguageComplete[Index] = false;
        
		
        }
	}
}
