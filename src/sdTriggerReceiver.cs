using UnityEngine;

public class sdTriggerReceiver : MonoBehaviour {


    public sdTriggerReceiver()
    {

    }
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Empty in the base; subclasses override it to react to trigger hits.
    /// </summary>
    public virtual void OnTriggerHitted(GameObject obj, int[] param)
    {

    }
}
