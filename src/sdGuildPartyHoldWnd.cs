/*
 * Lists the party types that can be hosted, one card per row of "dmdsroleconfig.guildparty". The
 * cards are named itemN, where N is the row key minus 1. HoldParty reads N back from the clicked
 * card and requests opening key N+1. FadeOut shows the cover and starts a timer; when it ends,
 * Update hands over to the detail window.
 */
using UnityEngine;

public class sdGuildPartyHoldWnd : MonoBehaviour 
{
	GameObject scrollview_hold;
    UISprite sprite_cover;
    bool m_bFadeOut = false;
    float m_fTime = 0.0f;
    /// <summary>
    /// Seconds from FadeOut to the handover.
    /// </summary>
    float ms_FadeOutTime = 1.0f;

	void Awake()
	{
		GameObject wnd = GameObject.Find("GuildPartyHold(Clone)");
		GameObject btn_close = wnd.transform.FindChild("FullscreenFrame").FindChild("Sprite_close").gameObject;
		UIEventListener.Get (btn_close).onClick = CloseWnd;

		scrollview_hold = wnd.transform.FindChild("scroll view").gameObject;

        sprite_cover = wnd.transform.FindChild("Panel").FindChild("Sprite_cover").GetComponent<UISprite>();
	}

    void OnEnable()
    {
        // The cover is hidden each time the window is enabled.
        sprite_cover.gameObject.SetActive(false);
    }

	void CloseWnd(GameObject obj)
	{
		Singleton<sdUICharacter>.Instance.ShowGuildPartyHoldWnd(false);
	}

    public void FadeOut()
    {
        // Set to transparent white before sdUICharacter plays the cover's tween.
        sprite_cover.color = new Color(1f, 1f, 1f, 0f);
        sprite_cover.gameObject.SetActive(true);
        Singleton<sdUICharacter>.Instance.OnPlayTweenAnimation(sprite_cover.gameObject);
        m_fTime = 0.0f;
        m_bFadeOut = true;
    }

    void Update()
    {
        if (m_bFadeOut)
        {
            m_fTime += Time.deltaTime;
            if (m_fTime >= ms_FadeOutTime)
            {
                // Cleared first, so the handover runs once per FadeOut even if the detail window
                // or its component is missing.
                m_bFadeOut = false;

                GameObject go = Singleton<sdUICharacter>.Instance.guildPartyDetail;
                if (go != null)
                {
                    sdGuildPartyDetail wnd = go.GetComponent<sdGuildPartyDetail>();
                    if (wnd != null)
                    {
                        // Order: start the detail cover, close this window, activate the detail
                        // window, then close the guild party window.
                        wnd.FadeIn();
                        CloseWnd(null);
                        if (Singleton<sdUICharacter>.Instance.guildPartyDetail != null)
                        {
                            Singleton<sdUICharacter>.Instance.guildPartyDetail.SetActive(true);
                        }
                        Singleton<sdUICharacter>.Instance.ShowGuildParty(false);
                    }
                }
            }
        }
    }

    public void Refresh()
    {
        sdHashtable attTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildparty");
        GameObject proto = scrollview_hold.transform.FindChild("item0").gameObject;
        int childCount = scrollview_hold.transform.childCount;
        int i = 0;
        // Key i+1 is read for i from 0 to Count-1, so keys are expected to run from 1 to Count. A
        // missing key skips that index and leaves any card with that name untouched.
        for (; i < attTable.Count; i++)
        {
            if(attTable.ContainsKey(i+1))
            {
                sdHashtable attSub = attTable[i + 1] as sdHashtable;
                GameObject go = null;
                Transform tr = scrollview_hold.transform.FindChild("item" + i.ToString());
                if (tr != null)
                {
                    go = tr.gameObject;
                }
                else
                {
                    // Clones are placed 470 units right per index, so item2 sits at item0's x plus
                    // 940.
                    go = GameObject.Instantiate(proto) as GameObject;
                    go.transform.parent = scrollview_hold.transform;
                    go.transform.localPosition = new Vector3(proto.transform.localPosition.x + 470 * i, proto.transform.localPosition.y, proto.transform.localPosition.z);
                    go.transform.localRotation = Quaternion.identity;
                    go.transform.localScale = Vector3.one;
                }
                go.name = "item" + i.ToString();
                go.SetActive(true);

                GameObject btn_hold = go.transform.FindChild("Sprite_bottom").FindChild("btn_hold").gameObject;
                // Assigning onClick replaces the handler, so repeated refreshes do not stack
                // handlers.
                UIEventListener.Get(btn_hold).onClick = HoldParty;

                UISprite type = go.transform.FindChild("Sprite_title").FindChild("Sprite_word").GetComponent<UISprite>();
                UISprite bg = go.transform.FindChild("Sprite_middle").GetComponent<UISprite>();
                UISprite tx = go.transform.FindChild("Sprite_middle").FindChild("Sprite_type").GetComponent<UISprite>();
                int partyType = (int)(attSub["Type"]);
                // Only beer and food set sprites. Other types keep whatever the card already
                // shows.
                switch(partyType)
                {
                    case (int)HeaderProto.EPartyType.PARTYTYPE_beer:
                        type.spriteName = "dc5";
                        bg.spriteName = "dc15";
                        tx.width = 190;
                        tx.height = 197;
                        tx.gameObject.transform.localPosition = Vector3.zero;
                        tx.spriteName = "dc18";
                        break;
                    case (int)HeaderProto.EPartyType.PARTYTYPE_food:
                        type.spriteName = "dc6";
                        bg.spriteName = "dc16";
                        tx.width = 233;
                        tx.height = 214;
                        tx.gameObject.transform.localPosition = new Vector3(-16f, 3f, 0f);
                        tx.spriteName = "dc17";
                        break;
                }

                UILabel hold_ep = go.transform.FindChild("Sprite_bottom").FindChild("Label_hold").FindChild("Sprite").FindChild("Label").GetComponent<UILabel>();
                UILabel normal_ep = go.transform.FindChild("Sprite_bottom").FindChild("Label_join").FindChild("Sprite").FindChild("Label").GetComponent<UILabel>();
                UILabel cost = go.transform.FindChild("Sprite_bottom").FindChild("Label_holdcost").FindChild("Label_cost").GetComponent<UILabel>();
                hold_ep.text = ((int)(attSub["SponsorBaseEP"])).ToString();
                normal_ep.text = ((int)(attSub["ParticipantBaseEP"])).ToString();
                cost.text = ((int)(attSub["SponsorCostNum"])).ToString();
            }
        }
        // Hides cards from earlier refreshes, counted against the child count taken before
        // cloning.
        for(; i<childCount; i++)
        {
            Transform tr = scrollview_hold.transform.FindChild("item" + i.ToString());
            if (tr != null)
            {
                tr.gameObject.SetActive(false);
            }
        }
    }

	void HoldParty(GameObject obj)
	{
		// The button sits under Sprite_bottom, which sits under the card, so parent.parent is the
		// card. Substring(4) drops "item", so "item1" gives index 1 and key 2.
		GameObject Goparent = obj.transform.parent.parent.gameObject;
		string name = Goparent.name;
		name = name.Substring(4);
		int index = int.Parse(name);
		sdHashtable attTable = sdConfDataMgr.Instance().GetTable("dmdsroleconfig.guildparty");
		if(attTable.ContainsKey(index + 1))
		{
			sdHashtable attSub = attTable[index + 1] as sdHashtable;
			
			HeaderProto.EMoneyType costType = (HeaderProto.EMoneyType)(int)attSub["SponsorCostType"];
			int cost = (int)attSub["SponsorCostNum"];
			bool bok = true;
			// Only a cash cost is checked here. Other cost types are sent without a client-side
			// check.
			switch(costType)
			{
                case HeaderProto.EMoneyType.MONEYTYPE_CASH:
					if(!Singleton<sdUICharacter>.Instance.CheckMoney(costType, (uint)cost))
					{
						Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
						bok = false;
					}
					break;
			}
			if(!bok)
			{
				return;
			}
			sdGuildMsg.Send_CS_GUILD_PARTY_OPEN_REQ((byte)(index+1));
		}
	}
}
