/*
 * Plays the mystery shop opening sequence in three timed steps driven by nStep in Update: six
 * numbered sprites are shown for 1.5 s and then hidden, a wait follows, then the label's saved
 * text is typed out. Awake finds the popup by name, caches its parts and empties the label; Begin
 * resets the visuals and starts step 1. Clicks on the background close the popup only when no
 * sequence is running (nStep 0).
 */
using UnityEngine;



public class sdMysteryShopOpen : MonoBehaviour
{
    private static float ms_titletime = 1.5f;
    private static float ms_textmovetime = 3.0f;
    private static float ms_showtexttime = 3.0f;

    private int nStep;

    private GameObject[] spriteArray = new GameObject[6];

    private GameObject obj_text;
    private UISprite sprite_img;
    private UILabel lb_text;
    private string m_str = string.Empty;

    private float m_time;

    void Awake()
    {
        // Requires an object named "MysteryShopOpen(Clone)" to exist when this wakes.
        GameObject obj=GameObject.Find("MysteryShopOpen(Clone)");
        UIEventListener.Get(obj.transform.FindChild("Sprite_bg").gameObject).onClick = new UIEventListener.VoidDelegate(Close);

        sprite_img = obj.transform.FindChild("Sprite_character").GetComponent<UISprite>();
        obj_text = obj.transform.FindChild("Sprite_text_bg").gameObject;
        lb_text = obj_text.transform.FindChild("Label").GetComponent<UILabel>();
        // The label's authored text is kept in m_str and blanked so step 3 can type it out.
        m_str = lb_text.text;
        lb_text.text = string.Empty;

        for (int i = 0; i < spriteArray.Length; ++i)
        {
            spriteArray[i] = obj.transform.FindChild("Sprite_" + i.ToString()).gameObject;
        }
    }

    public void Begin()
    {
        // Alpha 0 hides the character image at the start.
        sprite_img.color = new Color(255f, 255f, 255f,0f);
        obj_text.transform.localPosition = new Vector3(1300f, obj_text.transform.localPosition.y, obj_text.transform.localPosition.z);

        m_time = 0f;
        lb_text.text = string.Empty;
        
        Singleton<sdUICharacter>.Instance.OnPlayTweenAnimation(gameObject);

        for (int i = 0; i < spriteArray.Length; ++i)
        {
            spriteArray[i].SetActive(true);
        }

        // nStep defaults to 0, so before Begin the background click already closes the popup.
        nStep = 1;
    }

    void Close(GameObject obj)
    {
        if (nStep != 0)
        {
            return;
        }

        Singleton<sdUICharacter>.Instance.ShowMysteryShopOpen(false);
    }


    void Update()
    {
        if(nStep == 0)//都結束
        {
            return;
        }

        if (nStep == 1)//文字失色
        {
            // m_time is never reset between steps, so the thresholds are totals since Begin: step
            // 1 ends after 1.5 s, step 2 after 3 s, step 3 at 6 s.
            m_time += Time.deltaTime;
            if (m_time > ms_titletime)
            {
                for (int i = 0; i < spriteArray.Length; ++i)
                {
                    spriteArray[i].SetActive(false);
                }

                nStep = 2;
                
            }
        }
        else if (nStep == 2)//文字移動
        {
            m_time += Time.deltaTime;

            if (m_time > ms_textmovetime)
            {
                nStep=3;
            }
        }
        else if (nStep == 3)//文字顯示
        {
            m_time += Time.deltaTime;

            if (m_time >= ms_showtexttime + ms_textmovetime)
            {
                lb_text.text = m_str;
                m_time = 0f;
                nStep = 0;
            }
            else
            {
                int len = m_str.Length;
                // Characters shown grow with time spent in step 3, e.g. a 12-character text at
                // m_time 4.5 gives 12 × 1.5 / 3 = 6 characters.
                int count = (int)(len * (m_time - ms_textmovetime) / ms_showtexttime);
                if (count < len)
                {
                    lb_text.text = m_str.Substring(0, count);
                }
                else
                {
                    lb_text.text = m_str;
                }
            }
        }
    }
}
