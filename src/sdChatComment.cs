/*
 * Handles clicks in the comment box. Each of the three rating buttons sends its own fixed code
 * through WebAPI, and a click on the box's cloned root closes the comment window and then calls
 * QuitKeFu.
 */
using UnityEngine;

public class sdChatComment : MonoBehaviour
{
    void Start()
    {

    }

    void OnClick()
    {
        if (gameObject.name == "msg_ok")
        {
            if (null != WebAPI.Instance)
                WebAPI.Instance.SendHttPComment("1");
        }
        else if (gameObject.name == "msg_normal")
        {
            if (null != WebAPI.Instance)
                WebAPI.Instance.SendHttPComment("2");
        }
        else if (gameObject.name == "msg_no")
        {
            if (null != WebAPI.Instance)
                WebAPI.Instance.SendHttPComment("0");
        }
        else if (gameObject.name == "CommentBox(Clone)")
        {
            if (null != WebAPI.Instance)
            {
                WebAPI.Instance.ShowCommentWnd(false);
                WebAPI.Instance.QuitKeFu();
            }
        }
    }

}
