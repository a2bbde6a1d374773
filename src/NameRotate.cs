/*
 * Turns the object each frame toward the level's main camera, which is cached in Start. If no
 * camera is found, Update does nothing.
 */
using UnityEngine;

/// <summary>
/// 始终面对镜头
/// </summary>
public class NameRotate : MonoBehaviour {
    private Transform m_transform;
    private Transform cam_transform;
    private sdGameCamera m_camera;
    private Ray m_ray;
    // Use this for initialization
    void Start()
    {
        m_transform = this.transform;
        m_camera = sdGameLevel.instance.mainCamera;
    }

	// Update is called once per frame
	void Update ()
    {
        if (m_camera == null)
        {
            return;
        }
        // Yaw comes from the x/z offset to the camera and pitch from the y/z offset, both
        // converted to degrees using pi from Acos(-1). Yaw is shifted by 180 degrees, so a camera
        // straight along +z gives -180.
        float yaw = Mathf.Atan2((m_camera.transform.position.x - m_transform.position.x), (m_camera.transform.position.z - m_transform.position.z));
        float pitch = Mathf.Atan2((m_camera.transform.position.y - m_transform.position.y), (m_camera.transform.position.z - m_transform.position.z));
        float pi = Mathf.Acos(-1);
        yaw = yaw / pi * 180 - 180;
        pitch = -pitch / pi * 180;
        m_transform.rotation = Quaternion.AngleAxis(pitch, new Vector3(1, 0, 0))*Quaternion.AngleAxis(yaw, new Vector3(0, 1, 0));
	}
}
