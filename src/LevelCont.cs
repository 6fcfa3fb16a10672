/*
 * Acts as a level button: a left click on its collider, seen through the camera tagged UiCam,
 * saves the level number and name, then loads the scene named after this object.
 */
using UnityEngine;

public class LevelCont : MonoBehaviour {

	public int LevelNumber;
	Camera UiCam;

	void Start () {
		UiCam = GameObject.FindWithTag("UiCam").GetComponent<Camera>();
	}

	void Update () {
		if (Utility.isClicked_2D_CustomCamera(gameObject.GetComponent<Collider2D>(), UiCam))
		{
			PlayerPrefs.SetInt("Lastplayedlevel", LevelNumber);
			PlayerPrefs.SetString("Lastplayedlevelname", gameObject.name);
			Application.LoadLevel(gameObject.name);
		}
	}
}
