/*
 * Tests whether a left press begins this frame over a collider, by point overlap in 2D or by a
 * camera ray of up to 1000 units in 3D.
 */
using UnityEngine;

public class Utility {

	public static bool isClicked_2D_CustomCamera (Collider2D Col, Camera Cam) {
		return Input.GetMouseButtonDown(0) && Col.OverlapPoint(Cam.ScreenToWorldPoint(Input.mousePosition));
	}

	public static bool On_Click3D_GUICAMERA (Collider Col, Camera Cam) {
		RaycastHit Hit;
		return Input.GetMouseButtonDown(0) && Col.Raycast(Cam.ScreenPointToRay(Input.mousePosition), out Hit, 1000f);
	}
}
