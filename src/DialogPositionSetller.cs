using UnityEngine;

public class DialogPositionSetller : MonoBehaviour {

	public GameObject BorBarGO;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
