/*
 * Destroys the parent of its own GameObject when OnDestroyAnimate is invoked.
 */
using System;
using UnityEngine;

public class ImgTextAnimControllers : MonoBehaviour
{
    void OnDestroyAnimate()
    {
        UnityEngine.Object.Destroy(gameObject.transform.parent.gameObject);
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
