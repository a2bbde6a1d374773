using UnityEngine;

/// <summary>
/// Lifecycle events are logged at error level, so they show even with ordinary logs filtered out.
/// </summary>
public class GameObjectTrace : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void OnEnable()
    {
        Debug.LogError("OnEnable");
    }

    private void OnDisable()
    {
        Debug.LogError("OnDisable");
    }

    private void OnDestroy()
    {
        Debug.LogError("OnDestroy");
    }
}
