using UnityEngine;

public class RemoveCharacter : MonoBehaviour {

    public string LastPlayedLevel;

	void Start () {
	if(PlayerPrefs.GetString("Lastplayedlevelname")== LastPlayedLevel)
	{
		gameObject.SetActive (false);
	}
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
