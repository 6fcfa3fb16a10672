/*
 * Holds a flag that the dialog tests expect set once a level becomes choosable.
 */
using UnityEngine;

public class CheckLevelStauts : MonoBehaviour {

	public bool enablemapselection;
}
