/*
 * Publishes two inspector references as statics in Start so static code can reach them, and
 * switches the 2D colliders of the item parent's children on or off.
 */
using UnityEngine;

public class InitallizeGame : MonoBehaviour {

	public GameObject BotBarObject;
	public GameObject ItemsParent;

	public static GameObject BotBarObjectGlobal;
	public static GameObject ItemsParentGlobal;

	void Start () {
		BotBarObjectGlobal = BotBarObject;
		ItemsParentGlobal = ItemsParent;
	}

	/// <summary>
	/// Needs Start to have run first; only direct children change, and each must carry a
	/// Collider2D.
	/// </summary>
	public static void BlockColliders (bool Enable) {
		for (int i = 0; i < ItemsParentGlobal.transform.childCount; i++)
		{
			ItemsParentGlobal.transform.GetChild(i).gameObject.GetComponent<Collider2D>().enabled = Enable;
		}
	}
}
