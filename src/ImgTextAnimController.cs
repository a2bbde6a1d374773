using UnityEngine;

public class ImgTextAnimController : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
	}
	
	/// <summary>
	/// Hides the parent object rather than this one, so the whole image-text group disappears
	/// together.
	/// </summary>
	void OnDestroyAnimate()
	{
		transform.parent.gameObject.SetActive(false);
	}
}
