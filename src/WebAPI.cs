/*
 * Runs an HTTP customer-service chat. SendHttpGetData looks up the service base URL and the group
 * and greeting. Outgoing requests go into the static queue chatlis and are posted one at a time by
 * _iSendHttpMsg, guarded by inSendHttp and restarted from Update. ReceiveMsg polls every 3 s and
 * moves myMsgType through the session states from the server's replies, and incoming text is shown
 * through sdChatMgr. A token made lazily by getToken names the user in both directions and is
 * cleared once the session is idle with nothing queued.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WebAPI : Singleton<WebAPI>
{
    public enum MsgType  //inner psot消息
    {
        None,
        Coming,    //等待接入
        Connecting,//正在连接
        Chatting,  //正在聊天
        Disconnect, //断开
    }

    /// <summary>
    /// Set by the public calls and by ReceiveMsg from server replies. _iSendHttpMsg reads it to
    /// hold player text until Chatting, and ReceiveMsg stops polling when it is None.
    /// </summary>
    public MsgType myMsgType;

    /// <summary>
    /// One queued request: cmd and typef become the form fields cmd and msgtype, and PlayerMsg
    /// marks chat text that waits for the Chatting state.
    /// </summary>
    public class HttpContent
    {
        public int cmd;
        public int typef;
        public bool PlayerMsg;
        public string content = string.Empty;
    }

    /// <summary>
    /// Empty URL and int.MaxValue group mean the lookup has not succeeded yet. Sending is blocked
    /// until both are set, and both stay set for later sessions.
    /// </summary>
    private static string URL = string.Empty;
    private static int gameid = 791000015;
    private static string source = "030501";
    private static int group = int.MaxValue;
    private static string firstStr = string.Empty;

    /// <summary>
    /// Set at the first step of a send, before any yield, so calls later in the same frame start no
    /// second sender.
    /// </summary>
    private static bool inSendHttp = false;
    private static string token = string.Empty;
    /// <summary>
    /// First in, first out: only the head is sent, and an item leaves the queue after its response
    /// arrives, whether or not that response is an error.
    /// </summary>
    private static List<HttpContent> chatlis = new List<HttpContent>();

    public void StartConnectKefu()
    {
 
        myMsgType = MsgType.Connecting;
        // Without a known URL and group, the lookup starts here. The online request is queued
        // either way and goes out once both are known.
        if (URL == string.Empty || group == int.MaxValue)
        {
            StartCoroutine(SendHttpGetData());
        }
        SendHttPOnline();

        // Each call starts another polling loop, which ends only when myMsgType becomes None.
        StartCoroutine(ReceiveMsg()); 
    }

    public void StartReadyKefu()
    { 
        if (URL == string.Empty || group == int.MaxValue)
        {
            StartCoroutine(SendHttpGetData());
        }

        // Clears the earlier conversation and shows the greeting locally. No chat request is
        // queued until the player sends something.
        sdChatMgr.Instance.ClearKeFu();
        myMsgType = MsgType.Coming;

        ReceiveKefuMsg("欢迎使用在彩虹在线客服，发送语音或者输入您的问题后，将为您转接在线客服人员。", true);
    }

    public void QuitKeFu()
    { 
        // Setting None first ends the polling loop on its next pass. The offline request is not
        // player text, so it is still posted.
        myMsgType = MsgType.None;
        SendHttPOFFline();
    }

    void OnDestroy()
    {
        if (myMsgType == MsgType.Chatting || myMsgType == MsgType.Connecting)
        {
            SendHttPOFFline();
        }
    }

    void Update()
    {           
        // While nothing is being sent, the queue head is retried each frame. Once the queue is
        // empty and the session is None or Disconnect, the token is dropped so the next session
        // gets a new one.
        if (!inSendHttp && chatlis.Count > 0)
        {
            StartCoroutine(_iSendHttpMsg(chatlis[0]));
        }
        else
        {
            if (token != string.Empty)
            {
                if (chatlis.Count == 0)
                {
                    if ((myMsgType == MsgType.Disconnect || myMsgType == MsgType.None))
                    {
                        token = string.Empty;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Two-step lookup: a POST with cmd 0x9000 to the configured KFurl returns the base URL in
    /// "content", then a GET of configinfo.ashx returns a status and a bracketed list that
    /// parseJson reads. Errors are only logged and leave the state unset, so a later connect tries
    /// again.
    /// </summary>
    IEnumerator SendHttpGetData()//获取url
    {
        string url = sdConfDataMgr.Instance().GetShowStr("KFurl");
        WWWForm data = new WWWForm();
        data.AddField("cmd", 0x9000);
        data.AddField("game", gameid);
        data.AddField("source", source);
        WWW www = new WWW(url, data);
        yield return www;
        
        if (www.error != null)
        {
            Debug.Log(www.error);
        }
        else
        {
            Debug.Log(www.text);
            JsonNode js = new JsonNode();
            int cur = 0;
            js.Parse(www.text, ref cur);

            if (js.Find("content") != null)
            {
                URL = js.Find("content").value;
                if (URL != string.Empty)
                {
                    url = URL + "/configinfo.ashx?source=" + source + "&gm=" + gameid;
                    Debug.Log(url);
                    www = new WWW(IPV4ToIPV6.NewWWW(url));
                    yield return www;
                    if (www.error != null)
                    {
                        Debug.Log(www.error);
                    }
                    else
                    {
                        Debug.Log(www.text);
                        js = new JsonNode();
                        cur = 0;
                        js.Parse(www.text, ref cur);
                        if (js.Find("status") != null)
                        {
                            if (js.Find("status").value == "1")
                            {
                                string Str = string.Empty;
                                bool canAdd = false;
                                // Keeps only the characters between brackets, without the brackets
                                // themselves, so "...[12,'hi']..." gives "12,'hi'". Text from
                                // several bracket pairs is joined together.
                                foreach (char c in www.text)
                                {
                                    if (c == '[')
                                    {
                                        canAdd = true;
                                    }
                                    else if (c == ']')
                                    {
                                        canAdd = false;
                                    }
                                    else
                                    {
                                        if (canAdd)
                                        {
                                            Str += c;
                                        }
                                    }
                                }
                                parseJson(Str);
                            }
                        }
                    }
                }
            }
        }
    }

    void parseJson(string txt)
    {
        Debug.Log("parseJson" + txt);
        string[] sl = txt.Split(',');//"246,'有什么能帮到你？'"
        // The part before the first comma, with quotes removed, must be an integer or int.Parse
        // throws. With no comma, sl[1] is out of range, and a greeting that contains commas keeps
        // only its first piece.
        group = int.Parse(sl[0].Replace("\'", string.Empty));
        firstStr = sl[1].Replace("\'", string.Empty);
        Debug.Log("group is" + group + " firstStr is" + firstStr);
    }

    string getToken()
    {          
        if (token == string.Empty)
        {
            // "ds" plus the last selected DBID plus whole seconds since startup, so DBID 42 at
            // 123.7 s gives "ds42123".
            token = "ds" + SDNetGlobal.lastSelectDBID + (int)Time.realtimeSinceStartup;
        }
        return token;
    }

    /// <summary>
    /// With no URL or group nothing happens. inSendHttp stays false and the item stays queued, so Update
    /// tries again every frame.
    /// </summary>
    IEnumerator _iSendHttpMsg(HttpContent hc)
    {
        if (URL != string.Empty && group != int.MaxValue)
        {
            inSendHttp = true;             

            // Player messages go out only while Chatting. Otherwise this waits 3 s and leaves the
            // message at the head, or drops it once the session has ended.
            if (!hc.PlayerMsg || (hc.PlayerMsg && myMsgType == MsgType.Chatting))             
            {
                string url = URL + "/sendapi.ashx";

                Debug.Log(url);

                Debug.Log("send:" + hc.cmd + "  " + hc.typef + "  " + hc.content);

                WWWForm data = new WWWForm();
                data.AddField("cmd", hc.cmd);
                data.AddField("msgtype", hc.typef);
                data.AddField("usertoken", getToken());
                data.AddField("game", gameid);
                data.AddField("content", hc.content);
                data.AddField("group", group);
                data.AddField("area", SDNetGlobal.serverId);
                data.AddField("userid", SDNetGlobal.lastSelectDBID.ToString());
                data.AddField("userrole", CommonMemmory.RoleName);
                data.AddField("source", source);
                data.AddField("level", CommonMemmory.RoleLv);

                WWW www = new WWW(url, data);
                yield return www;
                
                if (www.error != null)
                {
                    Debug.Log(www.error);
                }
                else 
                {
                    Debug.Log(www.text);
                }
                // Removal happens whether or not the request failed, so a failed post is not
                // retried.
                if (chatlis.Contains(hc))
                {
                    chatlis.Remove(hc);
                }      
            }
            else
            {
                if (myMsgType == MsgType.None || myMsgType == MsgType.Disconnect)
                {
                    chatlis.Remove(hc);
                }
                yield return new WaitForSeconds(3.0f);
            }

            // The flag clears one frame later, so Update starts the next queued item on a later
            // frame.
            yield return null;
            inSendHttp = false;
        }
    }

    /// <summary>
    /// Appends to the tail and, if no send is running, starts a send of this item right away.
    /// </summary>
    void _SendHttPMsg(int cmd, int type, string content = "")
    {
        HttpContent hc = new HttpContent();
        hc.cmd = cmd;
        hc.typef = type;
        hc.content = content;
        hc.PlayerMsg = false;
        // Both chat text (type 2) and ratings (type 3) use 0x1102, but only chat text waits for the
        // Chatting state.
        if (cmd == 0x1102 && type == 2) 
        {
            hc.PlayerMsg = true;
        }        
        chatlis.Add(hc);
        if (!inSendHttp)
        {
            StartCoroutine(_iSendHttpMsg(hc));
        }
    }

    public void SendHttPMsg(string msg)
    {
        // Only spaces are stripped for this test, so a message of tabs or newlines still goes out.
        if (msg.Replace(" ",string.Empty) == string.Empty)
        {
            return;
        }
        // Sending while idle, waiting or disconnected connects first. The online request is
        // queued ahead of this message.
        if (myMsgType == MsgType.None || myMsgType == MsgType.Coming || myMsgType == MsgType.Disconnect)
        {
            StartConnectKefu();
        }

       _SendHttPMsg(0x1102, 2, msg);  
    }  

    public void SendHttPOnline()
    {        
        _SendHttPMsg(0x1100, 1);
    }

    public void SendHttPOFFline()
    {
        _SendHttPMsg(0x1106, 1);
    }

    /// <summary>
    /// The rating and the offline request from QuitKeFu are queued in that order. Neither is player
    /// text, so both post even though the state is already None.
    /// </summary>
    public void SendHttPComment(string msg)//提交评价 //1102
    {
        _SendHttPMsg(0x1102, 3, msg);
        ShowCommentWnd(false);
        QuitKeFu();
    }

    /// <summary>
    /// While URL is unknown the loop only waits. A transport error sets None, which ends polling.
    /// Each reply is routed by its cmd and status.
    /// </summary>
    IEnumerator ReceiveMsg()//1101,1107,1103,2002
    {
        while (true)
        {                      
            if(myMsgType == MsgType.None)
            {
                break;
            }           

            if (URL != string.Empty)
            {
                string url = URL + "/recieve.ashx?usertoken=" + getToken();
                Debug.Log(url); 

                WWW www = new WWW(IPV4ToIPV6.NewWWW(url));
                yield return www;
                if (www.error != null)
                {
                    myMsgType = MsgType.None;
                    Debug.Log(www.error);
                }
                else
                {
                    Debug.Log("receive msg:" + www.text);
                    JsonNode js = new JsonNode();
                    int cur = 0;
                    js.Parse(www.text, ref cur);
                    int _cmd = int.Parse(js.Find("cmd").value);
                    string content = string.Empty;
                    if(js.Find("content") != null)
                    {
                        content = js.Find("content").value;
                    }
                    int _status = int.Parse(js.Find("status").value);

                    // Decimal numbers from the server are compared as four-digit hex, so cmd 4353
                    // gives "1101" and status 18 gives "0012".
                    string cmd = ((int)_cmd).ToString("x4");
                    string stutus = ((int)_status).ToString("x4");
                    Debug.Log(cmd + "    " + stutus + "   " +  content);

 
                    if (cmd == "1101")//玩家上线
                    {
                        if (stutus == "0012")
                        { 
                            myMsgType = MsgType.Chatting;
                            Debug.Log("客服匹配成功...");
                        }
                        else if (stutus == "0030")//客服排队中
                        {
                            myMsgType = MsgType.Connecting; 
                            Debug.Log("排队中...你前边还有 " + content + " 人");
                            // For this status, content holds the queue position shown to the
                            // player.
                            ReceiveKefuMsg("亲,正在为您转接在线客服,目前排队在第 " + content + " 位,请您耐心等待,离开页面会重新排队哦", true);
                        }
                        else if (stutus == "0031")//已经在聊天中
                        {
                            Debug.Log("已经在对话中");
                            myMsgType = MsgType.Chatting;                          
                        }
                        else
                        {
                            Debug.Log("玩家上线返回" + stutus);
                        }
                        
                    }
                    else if (cmd == "1107")//客服推送信息
                    {
                        if (stutus == "0001")
                        {
                            Debug.Log("用户上线匹配成功   ");
                            myMsgType = MsgType.Chatting; 
                        }
                        else if (stutus == "0002")//客服下线
                        {
                            Debug.Log("客服下线");
                            ReceiveKefuMsg("客服已经下线...", true);
                            // The state becomes Disconnect rather than None, so polling goes on,
                            // and the next SendHttPMsg reconnects.
                            SendHttPOFFline();
                            myMsgType = MsgType.Disconnect;
                        }
                        else
                        {
                            Debug.Log("other things!1111");
                        }
                    }
                    else if (cmd == "1103")//玩家发送消息
                    {
                        if (stutus == "0002")
                        {
                            Debug.Log("玩家发送消息返回，消息发送成功   ");
                        }
                        else if (stutus == "0003")
                        {
                            Debug.Log("玩家评价消息返回，评价发送成功");
                            // An acknowledged rating ends the session and queues another offline
                            // request.
                            QuitKeFu();
                        }
                        else
                        {
                            Debug.Log("other things!2222");
                        }
                    }
                    else if (cmd == "2002")
                    {
                        if (stutus == "0001")
                        {
                            Debug.Log("客服正在输入消息...");
                        }
                        else if (stutus == "0002")
                        {
                            Debug.Log("客服发送消息:" + content);
                            ReceiveKefuMsg(content);
                        }
                        else if (stutus == "0003")
                        {
                            Debug.Log("客服推送评价消息");
                            ShowCommentWnd(true);
                        }
                        else
                        {
                            Debug.Log("other things!3333");
                        }
                    }
                    else
                    {
                        Debug.Log("other things!44444");
                    }
                }                
            }  
            
            yield return new WaitForSeconds(3.0f);
        }
    } 

    public static bool ISGMName(string name)
    {
        // These are the two sender names ReceiveKefuMsg assigns, so chat entries from the service
        // can be told apart from players by name.
        if (name == "系统提示" || name == "彩虹在线客服")
        {
            return true;
        }
        return false;
    }

    void ReceiveKefuMsg(string msg, bool sysmsg = false)
    {
        sdChatInfo chatInfo = new sdChatInfo();
        chatInfo.channelType = 8;
        if(sysmsg)
        {
             chatInfo.from = "系统提示";
        }
        else
        {
            chatInfo.from = "彩虹在线客服";
        }       
        // Line breaks are removed so each message stays on one chat line.
        chatInfo.txt = msg.Replace("\r", string.Empty).Replace("\n", string.Empty);
        chatInfo.m_SysMsg = sysmsg;
        sdChatMgr.Instance.AddChatInfo(chatInfo);
    }

    GameObject commentBox;
    /// <summary>
    /// The box is built once from the msgbox/CommentBox resource under the UI camera and is only
    /// toggled after that. Hiding it before it exists does nothing.
    /// </summary>
    public void ShowCommentWnd(bool bshow)
    {
        if (bshow)
        {
            if (commentBox == null)
            {
                commentBox = Instantiate(sdResourceMgr.Instance.Load("msgbox/CommentBox")) as GameObject;
                commentBox.transform.parent = sdGlobalDatabase.Instance.UICamera.transform;
                commentBox.transform.localScale = Vector3.one;
                commentBox.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
            }
            else
            {
                commentBox.SetActive(true);
            }
        }
        else
        {
            if (commentBox)
            {
                commentBox.SetActive(false);
            }
            
        }
    }   

}
