/*
 * Deactivates its own GameObject whenever its OnEnd message is invoked.
 */
using UnityEngine;

public class sdAnimatorEnd : MonoBehaviour
{
    void OnEnd()
    {
        gameObject.SetActive(false);
    }
}
