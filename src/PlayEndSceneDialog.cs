/*
 * Chooses the panel to show at start from PlayerPrefs Lastplayedlevel: intro dialog for 0, level
 * dialog when LevelEndingDialog flags that level, otherwise the map.
 */
using UnityEngine;

public class PlayEndSceneDialog : MonoBehaviour {

	public GameObject IntroDial;
	public GameObject LevelBasedDialog;
	public GameObject Map;

	public bool[] LevelEndingDialog;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("Lastplayedlevel")==0)
		{
			IntroDial.SetActive (true);
		}
		else if(PlayerPrefs.GetInt("Lastplayedlevel") > 0)
		{
			// Levels count from 1, so level 3 reads entry 2.
			if(LevelEndingDialog[PlayerPrefs.GetInt("Lastplayedlevel")-1] == true )
			{
				LevelBasedDialog.SetActive (true);
			}
			else
			{
                Map.SetActive(true);
			
			}

		}
		else
		{
            Map.SetActive(true);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
