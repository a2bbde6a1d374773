/*
 * Shows a countdown of whole seconds from a start time and asks sdUICharacter to close the window
 * once it passes zero.
 */
using UnityEngine;

public class sdMsgTipWnd : MonoBehaviour
{
    void Awake()
    {
        lb_msg = transform.gameObject.transform.FindChild("Sprite/Label").GetComponent<UILabel>();
        return;
    }

    /// <summary>
    /// Update is called at once so the label is filled before the first frame. Remaining time is
    /// truncated, so 3.7 s shows 3.
    /// </summary>
    public void Init(int tick,float begintime)
    {
        m_totalTick = tick;
        m_beginTime = begintime;
        Update();
    }
    void Update()
    {
        float curtick = m_totalTick - (Time.time - m_beginTime);
        if(curtick < 0)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgTipWnd(false,0,0);
        }
        else
        {
            this.lb_msg.text = "正在復活中，還剩" + ((int)curtick).ToString() + "秒！";
        }
    }

    UILabel lb_msg;
    int m_totalTick;
    float m_beginTime;
}
