/*
 * Lays out one chat row from an sdChatInfo. It sets the speaker's head or a fixed icon, the
 * channel icon, the VIP badge, the name label, the message text with optional item links and an
 * optional voice bar, then sizes its own widget and click box. SetChatMsgInfo is the only entry
 * point. It leaves the row's total height in m_iItemHeight, which sdChatMsgPanel reads right after
 * the call to stack rows. Layout depends on whether the sender's name equals the main character's
 * name: own bubbles grow leftward from the right, all others grow rightward from the left.
 * Channels 0 and 6 hide the name and badge.
 */
using System;
using UnityEngine;

/// <summary>
/// 聊天信息ItemUI
/// 1.SetChatMsgInfo,用来设置聊天信息
/// 2.iHeight作为高度反馈，给聊天baipanel使用，用来确定高度显示。
/// </summary>
public class sdChatMsgItem_1: MonoBehaviour
{
    public sdChatInfo m_ChatInfo = null;        //本ItemUI包含的聊天信息。
    /// <summary>
    /// Stays 0 when msg or msgBg is unassigned, because the height is only computed inside that
    /// block.
    /// </summary>
    public int m_iItemHeight = 0;               //该ItemUI的高度。

    /// <summary>
    /// Works as a measuring label: after it receives the text, its width is taken as the text's
    /// natural width.
    /// </summary>
    public GameObject msgTest = null;               //目标文本
    public GameObject headBg = null;                //目标头像框
    public GameObject head = null;                  //目标头像
    public GameObject chatType = null;              //目标聊天类型（国际/系统//队伍……）
    public GameObject vipType = null;              //目标VIP类型
    public GameObject name = null;                  //目标发言人
    public GameObject msgBg = null;                 //目标发言背景
    public GameObject msg = null;                   //目标文本

    /// <summary>
    /// voice_bar, voice_time and voice_truetime are used without checks whenever msg and msgBg are
    /// set, so the prefab must assign all three.
    /// </summary>
    public GameObject voice_bar = null;
    public GameObject voice_time = null;            //语音长度
    public GameObject voice_truetime = null;



    // Update is called once per frame
    void Update ()
    {
		
	}

    void OnClick()
    {
    }


    /// <summary>
    /// 设置ItemUI的聊天信息内容（目前设计只有系统消息//队伍消息）
    /// </summary>
    /// <param name="chatInfo"></param>
    public void SetChatMsgInfo(sdChatInfo chatInfo)
    {
        // Null hides the row and reports zero height. The panel uses this to blank pooled rows it
        // doesn't need.
        if (chatInfo == null)
        {
            m_ChatInfo = null;
            m_iItemHeight = 0;
            gameObject.SetActive(false);
            return;
        }

        m_ChatInfo = chatInfo;
        // Reset here so a reused row never reports the previous message's height.
        m_iItemHeight = 0;
        gameObject.SetActive(true);

        sdChatHeadClick headClick = null;
        if (headBg != null)
        {
            headClick = headBg.GetComponent<sdChatHeadClick>();
        }
        //发言人头像
        if (m_ChatInfo.channelType == 0 || m_ChatInfo.channelType == 6 || (m_ChatInfo.channelType == 8 && WebAPI.ISGMName(m_ChatInfo.from)))
        {
            // Channels 0 and 6, and channel 8 when WebAPI.ISGMName accepts the sender, get a fixed
            // sprite from the tip atlas instead of a character head. If that atlas isn't loaded
            // yet, the sprite is passed to LoadTipimgAtlas instead.
            if (head != null)
            {
                UISprite headSprite = head.GetComponent<UISprite>();
                if (headSprite != null)
                {
                    UIAtlas atlas = sdConfDataMgr.Instance().tipimgAtlas;
                    if (atlas != null)
                    {
                        headSprite.atlas = atlas;
                        headSprite.spriteName = "bg_c11";
                    }
                    else
                    {
                        sdConfDataMgr.Instance().LoadTipimgAtlas(headSprite);
                    }
                }
            }

            if (headClick != null)
            {
                // Type 0 with a reset charinfo, so a reused row keeps none of the previous
                // speaker's data.
                headClick.iHeadType = 0;
                headClick.charinfo.Reset();
            }
        }
        else
        {
            if (head != null)
            {
                UISprite headSprite = head.GetComponent<UISprite>();
                if (headSprite != null)
                {
                    // The head image is built from the speaker's sex, hair style and skin colour.
                    sdConfDataMgr.Instance().SetHeadPic(m_ChatInfo.m_WhoSex, m_ChatInfo.m_WhoHairStyle, m_ChatInfo.m_WhoSkinColor, headSprite);
                }
            }

            if (headClick != null)
            {
                // Type 1, with the speaker's id, name, level, guild, job and military level copied
                // into the sdChatHeadClick component.
                headClick.iHeadType = 1;
                headClick.charinfo.DBID = m_ChatInfo.m_WhoRoleDBID;
                headClick.charinfo.name = m_ChatInfo.from;
                headClick.charinfo.level = m_ChatInfo.m_WhoLevel;
                headClick.charinfo.guildID = m_ChatInfo.m_WhoGuildDBID;
                headClick.charinfo.job = m_ChatInfo.m_WhoBaseJob;
                headClick.charinfo.militaryLevel = m_ChatInfo.m_WhoMilitaryLevel;
            }
        }

        //发言类型
        if (chatType != null)
        {
            // There is no default case, so a channel not listed leaves the sprite that a reused
            // row already had.
            switch (m_ChatInfo.channelType)
            {
                case 0://系统
                    chatType.GetComponent<UISprite>().spriteName = "Cxtb";
                    break;
                case 6://提示
                    chatType.GetComponent<UISprite>().spriteName = "Cxtb";
                    break;
                case 1://世界
                    chatType.GetComponent<UISprite>().spriteName = "Csjb";
                    break;
                case 5://当前
                    chatType.GetComponent<UISprite>().spriteName = "Cdqb";
                    break;
                case 2://工会
                    chatType.GetComponent<UISprite>().spriteName = "Cghb";
                    break;
                case 3://队伍
                    chatType.GetComponent<UISprite>().spriteName = "Cdwb";
                    break;
                case 4://私聊
                    chatType.GetComponent<UISprite>().spriteName = "Cslb";
                    break;
                case 7://组队
                    chatType.GetComponent<UISprite>().spriteName = "Czds";
                    break;
                case 8://客服
                    // Compares by name: messages the main character sent in channel 8 get one
                    // icon, and all others get the second icon.
                    if (chatInfo.from == Singleton<sdGlobalDatabase>.Instance.mainChar.Name)
                    {
                        chatType.GetComponent<UISprite>().spriteName = "wj";
                    }
                    else
                    {
                        chatType.GetComponent<UISprite>().spriteName = "kfpd";
                    }
                    break;
            }
        }

        //VIP类型
        bool isShowVip = false;
        // isShowVip becomes true only when the badge is actually shown; the name position below
        // depends on it.
        if (vipType != null)
        {
            if ( m_ChatInfo.channelType == 0 || m_ChatInfo.channelType == 6)
            {
                vipType.SetActive(false);
            }
            else
            {
                if (m_ChatInfo.m_SpeakerVIPLevel > 0)
                {
                    // The sprite name is built from the level, e.g. level 3 gives "vs3".
                    vipType.GetComponent<UISprite>().spriteName = "vs" + m_ChatInfo.m_SpeakerVIPLevel.ToString();
                    vipType.SetActive(true);
                    isShowVip = true;
                }
                else
                {
                    vipType.SetActive(false);
                }
            }
        }

        
        //发言人
        if (name != null)
        {
            if (m_ChatInfo.channelType == 0 || m_ChatInfo.channelType == 6)
            {
                name.SetActive(false);
            }
            else
            {
                // On the main character's own rows the name sits at x 324, or 48 further left at
                // 276 when a badge is shown. On other rows it sits at 185, or 48 further right at
                // 233 with a badge.
                if (m_ChatInfo.from == Singleton<sdGlobalDatabase>.Instance.mainChar.Name)
                {
                    if (isShowVip == true)
                    {
                        name.transform.localPosition = new Vector3(276, -9, 0); 
                    }
                    else
                    {
                        name.transform.localPosition = new Vector3(324, -9, 0);
                    }
                }
                else
                {
                    if (isShowVip == true)
                    {
                        name.transform.localPosition = new Vector3(233, -9, 0);
                    }
                    else
                    {
                        name.transform.localPosition = new Vector3(185, -9, 0);
                    }
                }
                // NGUI colour markup chosen by military level. Only non-private channels prefix it
                // to the name.
                string strColor = "[" + sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor(m_ChatInfo.m_WhoMilitaryLevel)) + "]";
                // The private channel (4) label is written from the main character's point of
                // view: "you to X" when sending, "X to you" when receiving. It doesn't use
                // strColor.
                if (m_ChatInfo.channelType == 4)
                {
                    string whotoFrom = string.Empty;
                    if (m_ChatInfo.from == Singleton<sdGlobalDatabase>.Instance.mainChar.Name)
                    {
                        whotoFrom = "[fe45bf]你對 [ffffff]" + m_ChatInfo.to + " [fe45bf]說";
                    }
                    else
                    {
                        whotoFrom = "[ffffff]" + m_ChatInfo.from + " [fe45bf]對你說";
                    }

                    name.GetComponent<UILabel>().text = whotoFrom;
                }
                else
                {
                    name.GetComponent<UILabel>().text = strColor + m_ChatInfo.from;
                }
                name.SetActive(true);
            }
        }

        //聊天信息
        if (msg != null && msgBg != null)
        {
            // Without msgTest the width stays 330, which sends the layout down the full-width
            // branches below.
            int iMaxWidth = 330;
            int offsetX = 0;
            string strVipColor = string.Empty;
            strVipColor = sdConfDataMgr.Instance().GetChatColorByVipLevel(m_ChatInfo.m_SpeakerVIPLevel);

            //文字
            if (msgTest)
            {
                msgTest.GetComponent<UILabel>().text = m_ChatInfo.txt;
                iMaxWidth = msgTest.GetComponent<UILabel>().width;
            }

            // Label width is the measured width plus 120, capped at 330. For example, measured 150
            // gives 270, and measured 250 gives 330.
            if (iMaxWidth + 120 < 330)
            {
                msg.GetComponent<UILabel>().width = iMaxWidth + 120;
            }
            else
            {
                msg.GetComponent<UILabel>().width = 330;
            }

            // Link types 7, 5, 10, 11 and 8 force black text and give msgBg's sdLinkItem the link
            // type and raw user data. Every branch resets sdLinkItem, so a reused row never keeps
            // an old link.
            if (m_ChatInfo.m_ChatDataType == 7)//回应组队
            {
                msg.GetComponent<UILabel>().text = "[000000]" + m_ChatInfo.txt;
                msg.GetComponent<UILabel>().MakePixelPerfect();
                msgBg.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Group, m_ChatInfo.m_ChatUserData);  
            }
            else if (m_ChatInfo.m_ChatDataType == 5)//回应工会帮派
            {
                msg.GetComponent<UILabel>().text = "[000000]" + m_ChatInfo.txt;
                msg.GetComponent<UILabel>().MakePixelPerfect();
                msgBg.GetComponent<sdLinkItem>().SetInfo(sdLinkType.GuildParty, m_ChatInfo.m_ChatUserData);  
            }
            else if (m_ChatInfo.m_ChatDataType == 10)//回应工会战
            {
                msg.GetComponent<UILabel>().text = "[000000]" + m_ChatInfo.txt;
                msg.GetComponent<UILabel>().MakePixelPerfect();
                msgBg.GetComponent<sdLinkItem>().SetInfo(sdLinkType.GuildWar, m_ChatInfo.m_ChatUserData);  
            }
            else if (m_ChatInfo.m_ChatDataType == 11)//回应15v15
            {
                msg.GetComponent<UILabel>().text = "[000000]" + m_ChatInfo.txt;
                msg.GetComponent<UILabel>().MakePixelPerfect();
                msgBg.GetComponent<sdLinkItem>().SetInfo(sdLinkType.PVP15V15, m_ChatInfo.m_ChatUserData);  
            }
            else if (m_ChatInfo.m_ChatDataType == 8)//回应公会拉人
            {
                msg.GetComponent<UILabel>().text = "[000000]" + m_ChatInfo.txt;
                msg.GetComponent<UILabel>().MakePixelPerfect();
                msgBg.GetComponent<sdLinkItem>().SetInfo(sdLinkType.GuildBoss, m_ChatInfo.m_ChatUserData);  
            }
            else if (m_ChatInfo.m_ChatDataType == 1)//回应装备
            {
                // The user data is comma-separated: field 0 is the equipment name and field 8 its
                // quality. Every occurrence of the name in the text becomes coloured and
                // underlined, then black again. For example, name "Sword" with quality 3 turns
                // "see Sword" into "[000000]see " + colour(3) + "[u]Sword[/u][000000]". With fewer
                // than nine fields or a non-numeric field 8, the text is shown unchanged and
                // without the black prefix.
                string[] ChatUserDatas = m_ChatInfo.m_ChatUserData.Split(',');
                string strEquipName = string.Empty;
                string strChatText = m_ChatInfo.txt;
                int iEquipColor = 0;
                if (ChatUserDatas.Length > 8 && int.TryParse(ChatUserDatas[8], out iEquipColor))
                {
                    strEquipName = ChatUserDatas[0];
                    string strChatEquipName = sdConfDataMgr.Instance().GetChatLinkColorTxtByAbility(iEquipColor) + "[u]" + strEquipName + "[/u]" + "[000000]";
                    strChatText = strChatText.Replace(strEquipName, strChatEquipName);
                    strChatText = "[000000]" + strChatText;
                }
                msg.GetComponent<UILabel>().text = strChatText;
                msg.GetComponent<UILabel>().MakePixelPerfect();
                msgBg.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Equip, m_ChatInfo.m_ChatUserData);  
            }
            else if (m_ChatInfo.m_ChatDataType == 3)//回应符文
            {
                // Same scheme as equipment: field 0 is the name and field 8 the quality.
                string[] ChatUserDatas = m_ChatInfo.m_ChatUserData.Split(',');
                string strRuneName = string.Empty;
                string strChatText = m_ChatInfo.txt;
                int iRuneColor = 0;
                if (ChatUserDatas.Length > 8 && int.TryParse(ChatUserDatas[8], out iRuneColor))
                {
                    strRuneName = ChatUserDatas[0];
                    string strChatRuneName = sdConfDataMgr.Instance().GetChatLinkColorTxtByAbility(iRuneColor) + "[u]" + strRuneName + "[/u]" + "[000000]";
                    strChatText = strChatText.Replace(strRuneName, strChatRuneName);
                    strChatText = "[000000]" + strChatText;
                }

                msg.GetComponent<UILabel>().text = strChatText;
                msg.GetComponent<UILabel>().MakePixelPerfect();
                msgBg.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Rune, m_ChatInfo.m_ChatUserData);  
            }
            else if (m_ChatInfo.m_ChatDataType == 2)//回应宠物
            {
                string[] ChatUserDatas = m_ChatInfo.m_ChatUserData.Split(',');//宠物名称，宠物模型id，宠物出生品质，宠物等级
                string strPetName = string.Empty;
                string strChatText = m_ChatInfo.txt;
                int iPetColor = 0;
                // Pets read quality from field 2, so three fields are enough.
                if (ChatUserDatas.Length > 2 && int.TryParse(ChatUserDatas[2], out iPetColor))
                {
                    strPetName = ChatUserDatas[0];
                    string strChatPetName = sdConfDataMgr.Instance().GetChatLinkColorTxtByAbility(iPetColor) + "[u]" + strPetName + "[/u]" + "[000000]";
                    strChatText = strChatText.Replace(strPetName, strChatPetName);
                    strChatText = "[000000]" + strChatText;
                }
                msg.GetComponent<UILabel>().text = strChatText;
                msg.GetComponent<UILabel>().MakePixelPerfect();
                msgBg.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Pet, m_ChatInfo.m_ChatUserData);  
            }
            else
            {
                // Plain text takes the VIP colour prefix and disables the link.
                msg.GetComponent<UILabel>().text = strVipColor + m_ChatInfo.txt;
                msg.GetComponent<UILabel>().MakePixelPerfect();
                msgBg.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Disabled, string.Empty);
            }

            

            //设置背景大小，文字位置。
            if (m_ChatInfo.channelType != 0 
                && m_ChatInfo.channelType != 6
                && m_ChatInfo.from == Singleton<sdGlobalDatabase>.Instance.mainChar.Name)
            {
                // Own rows: the bubble is anchored at x 410 and extends leftward. Text x is 54 +
                // (330 - width); for example, width 200 places it at 184, so short text ends near
                // the right edge. The bubble is the width plus 40, and the label height plus 21.
                // Its collider is centred at minus half its size so that it covers the leftward
                // bubble.
                if (iMaxWidth < 330)
                {
                    offsetX = 330 - iMaxWidth;
                    offsetX = 54 + offsetX;

                    msg.transform.localPosition = new Vector3(offsetX, -52, 0);

                    if (msgBg != null)
                    {
                        msgBg.transform.localPosition = new Vector3(410, -40, 0);
                        msgBg.GetComponent<UISprite>().width = iMaxWidth + 40;
                        msgBg.GetComponent<UISprite>().height = msg.GetComponent<UILabel>().height + 21;
                        msgBg.GetComponent<BoxCollider>().size = new Vector3(msgBg.GetComponent<UISprite>().width, msgBg.GetComponent<UISprite>().height, 0);
                        msgBg.GetComponent<BoxCollider>().center = new Vector3(msgBg.GetComponent<UISprite>().width / -2.0f, msgBg.GetComponent<UISprite>().height / -2.0f, 0);
                    }
                }
                else
                {
                    // Width 330 or more: a fixed 370 bubble with its collider centred at -185,
                    // which is half of 370.
                    msg.transform.localPosition = new Vector3(54, -52, 0);
                    if (msgBg != null)
                    {
                        msgBg.transform.localPosition = new Vector3(410, -40, 0);
                        msgBg.GetComponent<UISprite>().width = 370;
                        msgBg.GetComponent<UISprite>().height = msg.GetComponent<UILabel>().height + 21;
                        msgBg.GetComponent<BoxCollider>().size = new Vector3(370, msgBg.GetComponent<UISprite>().height, 0);
                        msgBg.GetComponent<BoxCollider>().center = new Vector3(-185, msgBg.GetComponent<UISprite>().height / -2.0f, 0);
                    }
                }
            }
            else
            {
                if (iMaxWidth < 330)
                {
                    // Other speakers: text at 128 and bubble at 102 whatever the width. The
                    // collider centre is positive so the box extends rightward.
                    msg.transform.localPosition = new Vector3(128, -52, 0);
                    if (msgBg != null)
                    {
                        msgBg.transform.localPosition = new Vector3(102, -40, 0);
                        msgBg.GetComponent<UISprite>().width = iMaxWidth + 40;
                        msgBg.GetComponent<UISprite>().height = msg.GetComponent<UILabel>().height + 21;
                        msgBg.GetComponent<BoxCollider>().size = new Vector3(msgBg.GetComponent<UISprite>().width, msgBg.GetComponent<UISprite>().height, 0);
                        msgBg.GetComponent<BoxCollider>().center = new Vector3(msgBg.GetComponent<UISprite>().width / 2.0f, msgBg.GetComponent<UISprite>().height / -2.0f, 0);
                    }
                }
                else
                {
                    msg.transform.localPosition = new Vector3(128, -52, 0);
                    if (msgBg != null)
                    {
                        msgBg.transform.localPosition = new Vector3(102, -40, 0);
                        msgBg.GetComponent<UISprite>().width = 370;
                        msgBg.GetComponent<UISprite>().height = msg.GetComponent<UILabel>().height + 21;
                        msgBg.GetComponent<BoxCollider>().size = new Vector3(370, msgBg.GetComponent<UISprite>().height, 0);
                        msgBg.GetComponent<BoxCollider>().center = new Vector3(185, msgBg.GetComponent<UISprite>().height / -2.0f, 0);
                    }
                }
            }

            //整个对话条计算
            int nHeight = msg.GetComponent<UILabel>().height;
            // Row height is 72 plus the label height, with a minimum of 105. For example, label 20
            // gives 92, raised to 105; label 60 gives 132.
            m_iItemHeight = 72 + nHeight;
            if (m_iItemHeight < 105)
            {
                m_iItemHeight = 105;
            }

            // The voice bar appears only for data type 9 while voice is globally enabled. Text and
            // bubble move down by 1.2 times the bar's height, and the row grows by that amount;
            // for example, bar height 30 gives 36.
            if (chatInfo.m_ChatDataType == 9 && sdGlobalDatabase.m_open_voice)//语音
            {
                float height = voice_bar.GetComponent<UISprite>().height * 1.2f;
                voice_bar.SetActive(true);
                voice_time.SetActive(true);
                voice_truetime.SetActive(true);

                msg.transform.localPosition += new Vector3(0, -height, 0);
                msgBg.transform.localPosition += new Vector3(0, -height, 0);

                // The voice bar matches the label width, and its collider is 30 taller. For own
                // messages the collider centre is negative, so it extends left.
                voice_bar.GetComponent<UISprite>().width = msg.GetComponent<UILabel>().width;
                voice_truetime.GetComponent<UILabel>().width = voice_bar.GetComponent<UISprite>().width;
                voice_bar.GetComponent<BoxCollider>().size = new Vector3(voice_bar.GetComponent<UISprite>().width, voice_bar.GetComponent<UISprite>().height + 30, 0);

                if (m_ChatInfo.from == Singleton<sdGlobalDatabase>.Instance.mainChar.Name)
                {
                    voice_bar.GetComponent<BoxCollider>().center = new Vector3(-voice_bar.GetComponent<UISprite>().width / 2, 0, 0);
                }
                else
                {
                    voice_bar.GetComponent<BoxCollider>().center = new Vector3(voice_bar.GetComponent<UISprite>().width / 2, 0, 0);
                }

                voice_truetime.GetComponent<UILabel>().text = chatInfo.m_VoiceTime + "s";

                m_iItemHeight += (int)height;

                sdVoiceBar vbar = voice_bar.GetComponent<sdVoiceBar>();
                // The sdVoiceBar component receives the message's voice URL and duration.
                vbar.URL = m_ChatInfo.m_VoiceURL;
                vbar.time = chatInfo.m_VoiceTime;
             }
            else if (chatInfo.m_ChatDataType != 9 || !sdGlobalDatabase.m_open_voice)
            {
                voice_bar.SetActive(false);
                voice_time.SetActive(false);
                voice_truetime.SetActive(false);
            }

            

            // The row widget takes the computed height. Its collider is 510 wide, centred at x 255
            // and at minus half the height, so it covers the area right of and below the row's
            // origin.
            gameObject.GetComponent<UIWidget>().height = m_iItemHeight;
            gameObject.GetComponent<BoxCollider>().size = new Vector3(510, m_iItemHeight, 0);
            gameObject.GetComponent<BoxCollider>().center = new Vector3(255, m_iItemHeight / -2.0f, 0);
        }
    }
}
