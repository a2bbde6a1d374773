using UnityEngine;

/// <summary>
/// Both Unity callbacks are empty; the component has no behaviour.
/// </summary>
public class sdGameObject : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	
	}
}
