using UnityEngine;

/// <summary>
/// MonoBehaviour with empty Start and Update; it adds no behaviour yet.
/// </summary>
public class sdAvatar : MonoBehaviour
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
