/*
 * Counts down a relive timer. Open sets the seconds and starts the count, and Update subtracts
 * unscaled frame time so the count keeps running when Time.timeScale is 0. The window closes
 * through sdUICharacter on timeout or on a click.
 */
using UnityEngine;

public class sdReliveTimetickWnd : MonoBehaviour
{
    private float m_fReliveTime;

    private UILabel m_lbTime;

    private bool m_bStart;

    // Use this for initialization
    private void Awake()
    {
        m_lbTime = gameObject.transform.FindChild("ReviveMsg/Text").GetComponent<UILabel>();
        var wnd = gameObject.transform.FindChild("ReviveMsg/Sprite").gameObject;
        UIEventListener.Get(wnd).onClick = Close_Click;
    }

    private void Close_Click(GameObject obj)
    {
        Singleton<sdUICharacter>.Instance.ShowReliveTimetickWnd(false, 5f);
        m_bStart = false;
    }

    public void Open(float fTime)
    {
        m_fReliveTime = fTime;
        m_bStart = true;
    }

    private void Update()
    {
        if (m_bStart)
        {
            m_fReliveTime -= Time.unscaledDeltaTime;
            if (m_fReliveTime <= 0.0f)
            {
                Singleton<sdUICharacter>.Instance.ShowReliveTimetickWnd(false, 5f);
                m_bStart = false;
            }
            else
            {
                // The label shows whole seconds, truncated, so 4.7 seconds left shows as 4.
                m_lbTime.text = "您重傷中，請耐心等待 [00ff00]" + ((int) m_fReliveTime).ToString("D1") + " [-]秒";
            }
        }
    }
}
