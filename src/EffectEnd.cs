using UnityEngine;

class EffectEnd : MonoBehaviour
{
	
	// Update is called once per frame
	void Update ()
	{
		// Destroys the effect once no curve animation remains under it, then frees cached
		// resources.
		if (GetComponentsInChildren<NcCurveAnimation>() == null || GetComponentsInChildren<NcCurveAnimation>().Length == 0)
		{
			Destroy(gameObject);
			CommonMemmory.ClearResource();
		}
	}
}
