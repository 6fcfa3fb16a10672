/*
 * Sets this object's UILabel at start from AppCount.GamePass: a win message when true, a retry
 * message otherwise.
 */
using UnityEngine;

public class EndGameMessage : MonoBehaviour {

	void Start () {
	    if(AppCount.GamePass == true)
        {
            gameObject.GetComponent<UILabel>().text = "Congratulation";
        }
        else{
            gameObject.GetComponent<UILabel>().text = "Try Again";
        }
    }
	void Update () {
	}
}
