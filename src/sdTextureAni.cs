/*
 * Crops a UITexture horizontally to follow a TweenWidth tween, then restores the full UV rect once
 * after the tween stops.
 */
using UnityEngine;

public class sdTextureAni : MonoBehaviour
{
    private UITexture m_tex;
   
    private TweenWidth m_tween;
    private bool m_enable = false;
	
	void Start () 
	{
        m_tex = gameObject.GetComponent<UITexture>();
        m_tween = gameObject.GetComponent<TweenWidth>();
	}
	
	void Update () 
	{
        if (m_tex != null && m_tween != null)
        {
            if (m_tween.enabled)
            {
                // A tween value of 50 gives a UV width of 0.5, which shows the left half of the
                // texture.
                m_tex.uvRect = new Rect(0f, 0f, m_tween.value / 100f, 1f);
                m_enable = true;
            }
            else
            {
                if (m_enable)
                {
                    m_tex.uvRect = new Rect(0f, 0f, 1f, 1f);
                    m_enable = false;
                }
            }
        }
	}

}
