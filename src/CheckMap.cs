/*
 * Shows this sprite at full colour when the PlayerPrefs key Level_<object name>_MapFound is 1,
 * checking once in Start and again on the first Update.
 */
using UnityEngine;

public class CheckMap : MonoBehaviour {

	public bool recheckmap;

	void Start () {
        recheckmap = true;
		if(PlayerPrefs.GetInt("Level_"+gameObject.name+"_MapFound") == 1)
		{
			gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1);
		}
	}
	void Update () {
        if (recheckmap == true)
        {
            if (PlayerPrefs.GetInt("Level_" + gameObject.name + "_MapFound") == 1)
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 1);
            }

            // Clearing the public flag stops the check until it is set true again.
            recheckmap = false;
        }
	}
}
