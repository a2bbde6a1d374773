/*
 * On press, turns off the parent's UIAnchor and moves the parent panel's clip range x to a fixed
 * value.
 */
using UnityEngine;

public class sdEndAnchor : MonoBehaviour {

	void OnPress (bool isDown)
	{
		// Disabling the anchor makes later presses skip this.
		if (isDown && gameObject.transform.parent.GetComponent<UIAnchor>() != null && gameObject.transform.parent.GetComponent<UIAnchor>().enabled) {
			gameObject.transform.parent.GetComponent<UIAnchor>().enabled = false;
			// Vector4 is a struct, so the copy is edited and assigned back.
			Vector4 clipRange = gameObject.transform.parent.GetComponent<UIPanel>().clipRange;
			clipRange.x = -76.5f;
			gameObject.transform.parent.GetComponent<UIPanel>().clipRange = clipRange;
		}
	}
}
