/*
 * Turns a left click on this object's collider, raycast from the world map camera, into a single
 * run of the onClick delegates.
 */
using UnityEngine;
using System.Collections.Generic;

public class sdMaskClick : MonoBehaviour {
    public List<EventDelegate> onClick = new List<EventDelegate>();
    void Update ()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = sdGameLevel.instance.worldmapCamera.camera.ScreenPointToRay (Input.mousePosition);
            RaycastHit hit;
            if(Physics.Raycast(ray,out hit))
            {
                if(hit.collider.gameObject == gameObject)
                {
                    EventDelegate.Execute(onClick);
                    // Clearing means callbacks must be added again for the next click.
                    onClick.Clear();
                }
            }
        }
    }
}
