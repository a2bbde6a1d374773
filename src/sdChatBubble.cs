/*
 * Shows a chat bubble window that follows a game object on screen and fades out. The first SetInfo
 * call loads the window prefab asynchronously; OnLoadWnd then instantiates it under the level's
 * chat bubble root and calls SetInfo again, which fills in the text and restarts the timer. Update
 * moves the bubble every frame and fades it during its last two seconds.
 */
using UnityEngine;

public class sdChatBubble : MonoBehaviour {
    GameObject m_hudWnd = null;
    float m_fFadeTime = 0;

    UILabel lb_text;
    UISprite sprite_bg;

    /// <summary>
    /// When a window exists, shows it for 5 seconds and sizes the background to the label: 45 wider
    /// than the printed text and 44 taller than the label.
    /// </summary>
    public void SetInfo(ulong DBID, string msg) {
        if (m_hudWnd) {
            m_fFadeTime = 5;
            m_hudWnd.SetActive(true);
            sprite_bg = m_hudWnd.transform.FindChild("Sprite_bg").GetComponent<UISprite>();
            lb_text = sprite_bg.gameObject.transform.FindChild("Label").GetComponent<UILabel>();
            lb_text.text = msg;
            sprite_bg.color = new Color(1, 1, 1, 1);
            lb_text.color = new Color(0, 0, 0, 1);
            int width = (int)lb_text.printedSize.x;
			int height = (int) lb_text.height;
			sprite_bg.width = width + 45;
			sprite_bg.height = height + 10 + 10 + 24;
            lb_text.gameObject.transform.localPosition = new Vector3(-sprite_bg.width / 2 - width / 2, sprite_bg.height / 2 + 7, 0);
        } else {
            // The DBID and the message ride in the load params so the callback can repeat this
            // call.
            ResLoadParams prarms = new ResLoadParams();
            prarms.userdata0 = DBID;
            prarms.userdata1 = msg;
            Singleton<sdResourceMgr>.Instance.LoadResource("UI/UIPrefab/$Home3/ChatBubbleWnd.prefab", OnLoadWnd, prarms);
        }
    }

    void OnLoadWnd(ResLoadParams param, UnityEngine.Object obj) {
        if (obj == null || this == null) {
            Debug.Log("ChatBubbleWnd error");
            return;
        }

        GameObject chatBubbleroot = sdGameLevel.instance.chatBubble_root;
        if (chatBubbleroot == null) {
            return;
        }
        // The bubble is created only while an actor with this DBID exists.
        sdGameActor pActor = sdGameLevel.instance.actorMgr.FindActorbyDBID((ulong)param.userdata0);
        if (pActor == null) {
            return;
        }
        // The root is hidden while the world map camera is active.
        chatBubbleroot.SetActive(!sdGameLevel.instance.worldmapCamera.activeSelf);
        m_hudWnd = Instantiate(obj) as GameObject;
        m_hudWnd.transform.parent = chatBubbleroot.transform;
        m_hudWnd.transform.localPosition = GetScreenPos();
        m_hudWnd.transform.localRotation = Quaternion.identity;
        m_hudWnd.transform.localScale = Vector3.one;
        m_hudWnd.name = param.userdata0.ToString();
        SetInfo((ulong)param.userdata0, param.userdata1.ToString());
        m_hudWnd.SetActive(true);
    }


    void Update() {
        if (m_hudWnd && m_hudWnd.activeSelf) {
            if (m_fFadeTime < 0) {
                m_hudWnd.SetActive(false);
                return;
            }
            m_hudWnd.transform.localPosition = GetScreenPos();
            // Alpha falls linearly over the last 2 seconds, e.g. 1 second left gives 0.5, and the
            // bubble hides once the time goes negative; unscaled time keeps it fading while the
            // game is paused.
            if (m_fFadeTime < 2) {
                float fAlpha = 1.0f * m_fFadeTime / 2;
                sprite_bg.color = new Color(1, 1, 1, fAlpha);
                lb_text.color = new Color(0, 0, 0, fAlpha);
            }
            m_fFadeTime -= Time.unscaledDeltaTime;
        }
    }

    void OnDeactive() {
        m_hudWnd.SetActive(false);
    }

    void OnDestroy() {
        Destroy(m_hudWnd);
    }

    /// <summary>
    /// Projects a point 2 units above the object into coordinates centred on the screen and scaled
    /// to a 1280-wide reference on both axes; e.g. a width of 640 gives a factor of 2, so screen x
    /// 480 becomes (480 − 320) × 2 = 320.
    /// </summary>
    Vector3 GetScreenPos() {
        Vector3 screenPos = sdGameLevel.instance.mainCamera.camera.WorldToScreenPoint(gameObject.transform.position + new Vector3(0, 2, 0));
        float widthScaler = 1280.0f / Screen.width;
        screenPos.x = (screenPos.x - Screen.width / 2f) * widthScaler;
        screenPos.y = (screenPos.y - Screen.height / 2f) * widthScaler;
        return screenPos;
    }
}
