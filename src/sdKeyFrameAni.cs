/*
 * Cycles a UISprite through frames named m_KeyFrameName plus an index, moving to the next frame
 * every m_KeyFrameSpeed seconds.
 */
using UnityEngine;

public class sdKeyFrameAni : MonoBehaviour {

    public string m_KeyFrameName = string.Empty;
    public int m_KeyFrameNumber; // 关键帧数量
    public float m_KeyFrameSpeed; // 更换关键帧的时间间隔
    public bool m_Enable = true;
    private int m_FrameNow = 0;
    /// <summary>
    /// Starts at 0, so the first eligible Update shows frame 0 at once.
    /// </summary>
    private float m_NextFrameTime = 0.0f;
    private UISprite m_sp;

    // Use this for initialization
    void Start ()
    {
        m_sp = gameObject.GetComponent<UISprite>();
	}

    // Update is called once per frame
    void Update ()
    {
        if (false == gameObject.activeSelf)
            return;

        if (false == m_Enable || 0 == m_KeyFrameNumber || null == m_sp)
        {
            return;
        }

        float curt = RealTime.time;
        if (curt < m_NextFrameTime)
            return;

        m_NextFrameTime = curt + m_KeyFrameSpeed;
        // Example: name "fire" with 3 frames shows fire0, fire1, fire2, then wraps back to fire0.
        m_sp.spriteName = m_KeyFrameName + m_FrameNow.ToString();
        ++m_FrameNow;

        if (m_FrameNow >= m_KeyFrameNumber)
        {
            m_FrameNow = 0;
        }
        
    }
}
