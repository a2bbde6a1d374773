using UnityEngine;

public class StaticBatch : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Combines the children as they are at Start, so they must already be in place.
        StaticBatchingUtility.Combine(gameObject);   
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
