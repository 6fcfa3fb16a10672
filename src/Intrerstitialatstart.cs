using UnityEngine;

public class Intrerstitialatstart : MonoBehaviour {

	void Start () {
        Debug.Log("Gameplaystart");
        NewAddMob.showinterstitial = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
