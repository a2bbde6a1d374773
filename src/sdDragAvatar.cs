/*
 * Turns the avatar camera's first child about its local Y axis as the pointer drags sideways.
 */
using UnityEngine;

class sdDragAvatar : MonoBehaviour {
	Vector2 lastDelta = new Vector2();

	void OnDrag(Vector2 delta) {
		GameObject obj = sdGameLevel.instance.avatarCamera.gameObject;
		if (obj != null) {
			Quaternion rot = obj.transform.GetChild(0).localRotation;
			// A drag of 100 on x gives (-100*0.001)*360 = -36 degrees.
			rot *= Quaternion.AngleAxis((-delta.x*0.001f) * 360f, new Vector3(0,1,0));
			obj.transform.GetChild(0).localRotation = rot;
		}
	}
}
