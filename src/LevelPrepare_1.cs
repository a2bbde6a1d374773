/*
 * Fills a level-preparation panel for one level ID. ShowLevelInfo looks up the matching entry in
 * sdLevelInfo.levelInfos and writes the title, the required power and the player's own power
 * (tinted by their ratio), the energy value and the top-score flag. It then shows up to four drop
 * icons picked by the main character's base job, hides both buff highlights and calls UpdatePet.
 * ChooseBuff toggles a buff choice kept in m_iChooseBuff, which ShowLevelInfo resets to -1.
 * UpdatePet draws the four pet heads and marks each slot's frame as locked or open by character
 * level and by a level check.
 */
using System;
using UnityEngine;

public class LevelPrepare_1 : MonoBehaviour
{
    public UILabel m_Title;
    public UILabel m_PowerNeed;
    public UILabel m_PowerMy;

    /// <summary>
    /// Four drop icon slots, filled from index 0 by ShowLevelInfo; slots past the last shown drop
    /// are hidden.
    /// </summary>
    public sdItemIcon_1[] m_DroupoutBtn = new sdItemIcon_1[4];

    public GameObject m_BuffSelect1;
    public GameObject m_BuffSelect2;

    /// <summary>
    /// Four pet heads; each head's parent holds the bg1 or bg2 frame sprite that UpdatePet swaps.
    /// </summary>
    public sdUIPetHead[] m_PetTeam = new sdUIPetHead[4];

    public int m_iLevelID;
    /// <summary>
    /// Set from the level's Energy field in ShowLevelInfo.
    /// </summary>
    public int m_iLevelSprite;
    /// <summary>
    /// True when the level's crystal value equals 3.
    /// </summary>
    public bool m_bTopScore;
    public int m_iLevelIdx;

    /// <summary>
    /// -1 means no choice; only 2 and 3 have highlight objects in ChooseBuff.
    /// </summary>
    public int m_iChooseBuff = -1;

    public string m_strLevelName = string.Empty;

    public UISprite sweepBtn;

    // Use this for initialization
    void Awake()
    {
        // Resets TuituAck on the shared database each time this component wakes.
        Singleton<sdGlobalDatabase>.Instance.TuituAck = 0;
    }

	void Start ()
    {
	}
	
	// Update is called once per frame

	void Update()
	{
	
	}

    public void ShowLevelInfo(int iLevelID)
    {
        m_iLevelID = iLevelID;
        // Tens and hundreds digits minus one give a zero-based index: 12034 / 10 = 1203, % 100 =
        // 3, minus 1 = 2.
        m_iLevelIdx = (m_iLevelID / 10) % 100 - 1;
        m_iChooseBuff = -1;
        // 根據等級改變按鈕狀態
        if(Singleton<sdGlobalDatabase>.Instance.MainCharBaseProp.Level < 10)
        {
            // Below character level 10 the sweep button gets a different sprite; only its look
            // changes here.
            sweepBtn.spriteName = "btn_2d";
        }
        else
        {
            sweepBtn.spriteName = "btn";
        }
        // 讀取指定的關卡初始叫值
        for (int i = 0; i < sdLevelInfo.levelInfos.Length; i++)
        {
            if (sdLevelInfo.levelInfos[i].ID == iLevelID)
            {
                string show = string.Empty;
                // The last digit of the ID picks the name suffix: 2 and 3 add one, any other digit
                // adds nothing.
                if (iLevelID % 10 == 2)
                {
                    show = " (精英)";
                }
                else if (iLevelID % 10 == 3)
                {
                    show = " (專家)";
                }
                m_strLevelName = sdLevelInfo.levelInfos[i].ShowName + show;
                m_Title.text = m_strLevelName;

                string colorStr = "[ffff00]";
                int myPower = sdConfDataMgr.Instance().PlayerScore();
                int dbPower = sdLevelInfo.levelInfos[i].PowerNeed;
                // Used when the level needs no power (PowerNeed of 0 or less), so the ratio lands
                // in the highest band.
                float diffPower = 10000;
                if (dbPower > 0)
                {
                    diffPower = (float)myPower / (float)dbPower;
                }

                // Bands on own/required power, checked in this order: below 0.65, below 0.85,
                // above 1.35, above 1.15; 0.85 to 1.15 keeps the default tag. Example: 9000
                // against 10000 gives 0.9, so the default stays.
                if (diffPower < 0.65f)
                {
                    colorStr = "[ff1111]";
                }
                else if (diffPower < 0.85f)
                {
                    colorStr = "[ff8800]";
                }
                else if (diffPower > 1.35f)
                {
                    colorStr = "[00ff00]";
                }
                else if (diffPower > 1.15f)
                {
                    colorStr = "[66ff66]";
                }

                m_PowerNeed.text = sdLevelInfo.levelInfos[i].PowerNeed.ToString();
                // The [-] closes the NGUI color tag so only the number is tinted.
                m_PowerMy.text = "(我的戰力:" + colorStr + myPower + "[-])" ;
                m_iLevelSprite = sdLevelInfo.levelInfos[i].Energy;
                m_bTopScore = sdLevelInfo.levelInfos[i].crystal == 3 ? true : false;

                // Without a main character the drop icons are not touched at all.
                if (Singleton<sdGlobalDatabase>.Instance.mainChar != null)
                {
                    int[] pIDs = sdLevelInfo.levelInfos[i].Drop;

                    int idx = 0; int start = 0; int end = 0;
                    // Four or fewer drops are all shown; longer lists hold four-entry blocks per
                    // job: job 1 uses 0-3, 4 uses 4-7, 7 uses 8-11, 10 uses 12-15. Jobs 8, 9 and
                    // any other value leave start and end at 0, so no drop is shown.
                    if (pIDs.Length <= 4)
                    {
                        end = pIDs.Length;
                    }
                    else
                    {
                        int iJob = Singleton<sdGlobalDatabase>.Instance.mainChar.BaseJob;
                        switch (iJob)
                        {
                            case 1: start = 0; end = 4; break;
                            case 4: start = 4; end = 8; break;
                            case 7: start = 8; end = 12; break;
                            case 10: start = 12; end = 16; break;
                            case 8:
                            case 9: break;
                        }
                        // Trims the block for short lists: 10 drops with job 7 shows indices 8 and
                        // 9 only.
                        if (end > pIDs.Length)
                        {
                            end = pIDs.Length;
                        }
                    }
                    // idx counts display slots while start walks the drop array; a 0 ID ends the
                    // list early, and a null slot is skipped but still uses up its index.
                    for (; start < end; idx++, start++)
                    {
                        if (pIDs[start] == 0)
                            break;
                        if (m_DroupoutBtn[idx] == null)
                        {
                            continue;
                        }
                        m_DroupoutBtn[idx].gameObject.SetActive(true);
                        m_DroupoutBtn[idx].SetInfo((UInt64)pIDs[start], 1);
                    }
                    // Hides every remaining slot so icons from a previously shown level do not
                    // linger.
                    for (; idx < 4; idx++)
                    {
                        m_DroupoutBtn[idx].gameObject.SetActive(false);
                    }
                }
                m_BuffSelect1.SetActive(false);
                m_BuffSelect2.SetActive(false);
                UpdatePet();
                break;
            }
        }
    }

    /// <summary>
    /// Hides the highlight of the current choice first. Passing the same idx again clears the
    /// choice; any other idx becomes the choice, and only 2 or 3 shows a highlight.
    /// </summary>
    public void ChooseBuff(int idx)
    {
        if (m_iChooseBuff == 2)
        {
            m_BuffSelect1.SetActive(false);
        }
        if (m_iChooseBuff == 3)
        {
            m_BuffSelect2.SetActive(false);

        }
        if (m_iChooseBuff == idx)
        {
            m_iChooseBuff = -1;
        }
        else
        {
            m_iChooseBuff = idx;
            if (m_iChooseBuff == 2)
            {
                m_BuffSelect1.SetActive(true);
            }
            if (m_iChooseBuff == 3)
            {
                m_BuffSelect2.SetActive(true);
            }
        }
    }
    /// <summary>
    /// 更新幻兽信息
    /// </summary>
    public void UpdatePet()
    {
        // Slot i shows mPetAllTeam[i].
        for (int i = 0; i < 4; i++)
        {
            m_PetTeam[i].SetPetHead(Singleton<sdNewPetMgr>.Instance.mPetAllTeam[i], false);
        }

        sdMainChar MainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
        // Slots 2 and 3 unlock at character level 20 and slot 1 at level 10; a null main character
        // counts as unlocked.
        if (MainChar == null || MainChar.Level >= 20 )
        {
            m_PetTeam[2].transform.parent.FindChild("bg1/Sprite").GetComponent<UISprite>().spriteName = "petframe2";
            m_PetTeam[3].transform.parent.FindChild("bg2/Sprite").GetComponent<UISprite>().spriteName = "petframe2";
        }
        else
        {
            m_PetTeam[2].transform.parent.FindChild("bg1/Sprite").GetComponent<UISprite>().spriteName = "lock";
            m_PetTeam[3].transform.parent.FindChild("bg2/Sprite").GetComponent<UISprite>().spriteName = "lock";
        }

        if (MainChar == null || MainChar.Level >= 10)
        {
            m_PetTeam[1].transform.parent.FindChild("bg2/Sprite").GetComponent<UISprite>().spriteName = "petframe2";
        }
        else
        {
            m_PetTeam[1].transform.parent.FindChild("bg2/Sprite").GetComponent<UISprite>().spriteName = "lock";
        }
        // 新手關卡不能使用幻兽
        if (!sdWorldMapPath.IsLevelValid(12011))
        {
            // Slot 0 depends only on whether level 12011 is valid, not on character level.
            m_PetTeam[0].transform.parent.FindChild("bg1/Sprite").GetComponent<UISprite>().spriteName = "lock";
        }
        else
        {
            m_PetTeam[0].transform.parent.FindChild("bg1/Sprite").GetComponent<UISprite>().spriteName = "petframe2";
        }
    }
}
