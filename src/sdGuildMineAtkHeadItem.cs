/*
 * Fills one enemy entry in the guild mine attack view from a HeaderProto.SSearchEnemy. It sets the
 * head picture, a name tinted by military rank, level, guild, summed fighting power, reward icon
 * and count, and up to four pet icons. InitGUI caches the child objects by fixed paths.
 * ReflashAtkHeadUI calls InitGUI itself on first use or when headicon is gone, so callers only
 * need the refresh. The summed power is also reported to sdGuildMineMgr.
 */
using UnityEngine;
using System;
using System.Text;

//单独初始化数据的GUI
public class sdGuildMineAtkHeadItem : MonoBehaviour
{
    private bool m_bInitGUI = false; //Init UI
    /// <summary>
    /// The enemy last shown. It is set to null when ReflashAtkHeadUI gets null, which leaves the
    /// labels as they were.
    /// </summary>
    public HeaderProto.SSearchEnemy m_SearchEnemy;
    //敌方头像相关
    GameObject headicon;     //头像
    GameObject lbname;       //名字
    GameObject lblevel;         //等级
    GameObject lbguild;     //公会
    GameObject lbAtkValue;      //战力初始值
    GameObject picAward;        //奖励图标
    GameObject lbAward;         //获得的奖励数量
    GameObject enmPet0;
    GameObject enmPet1;
    GameObject enmPet2;
    GameObject enmPet3;
    // Use this for initialization
    void Awake()
    {
        
    }

    void Start()
    {
    }


    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
    }
	/*初始化GUI*/
    public void InitGUI()
    {
        // All eleven children must exist under these paths relative to this object, because
        // .gameObject is read straight from each lookup.
        headicon = this.gameObject.transform.FindChild("head/headicon").gameObject;
        lbname = this.gameObject.transform.FindChild("head/lbname").gameObject;
        lblevel = this.gameObject.transform.FindChild("head/lblevel").gameObject;
        lbguild = this.gameObject.transform.FindChild("head/lbguild").gameObject;
        lbAtkValue = this.gameObject.transform.FindChild("head/lbAtkValue").gameObject;
        picAward = this.gameObject.transform.FindChild("head/picAward").gameObject;
        lbAward = this.gameObject.transform.FindChild("head/lbAward").gameObject;

        enmPet0 = this.gameObject.transform.FindChild("enmPet0").gameObject;
        enmPet1 = this.gameObject.transform.FindChild("enmPet1").gameObject;
        enmPet2 = this.gameObject.transform.FindChild("enmPet2").gameObject;
        enmPet3 = this.gameObject.transform.FindChild("enmPet3").gameObject;
        m_bInitGUI = true;
    }

	/*刷新敌方头像数据*/
    public void ReflashAtkHeadUI(HeaderProto.SSearchEnemy searchEnemy)
    {

        // Also repeats the lookups when headicon reads as null even though the flag is already
        // set, for example after that cached child was destroyed.
        if (!m_bInitGUI || headicon == null)
        {
            InitGUI();
        }

        // Null input clears m_SearchEnemy and returns before touching any widget, so the previous
        // enemy's texts and icons stay visible.
        if (searchEnemy == null)
        {
            m_SearchEnemy = null;
            return;
        }
        m_SearchEnemy = searchEnemy;

        if (headicon != null)
        {
            UISprite texImg = headicon.GetComponent<UISprite>();
            if (texImg != null)
            {
                sdConfDataMgr.Instance().SetHeadPic(m_SearchEnemy.m_Sex, m_SearchEnemy.m_HairStyle, m_SearchEnemy.m_SkinColor, texImg);
            }
        }

        if (lbname != null)
        {
			string colorid = "";

            // The rank value maps to a color id, and then to a hex string wrapped in brackets as
            // an NGUI color tag, so the name that follows takes that color.
            colorid ="["+ sdConfDataMgr.Instance().GetColorHex(sdConfDataMgr.Instance().GetMilitaryColor((int)m_SearchEnemy.m_EnemyMiliLv)) + "]";
            
            // The name bytes are decoded as UTF-8, and NUL characters are trimmed from both ends
            // of the result.
            lbname.GetComponent<UILabel>().text = "[bfa591]名字:" + colorid+Encoding.UTF8.GetString(m_SearchEnemy.m_EnemyName).Trim(new char[] { '\0' });
			
        }

        if (lblevel != null)
        {
            lblevel.GetComponent<UILabel>().text = "[bfa591]等級:[ffffff]Lv."+m_SearchEnemy.m_Level;
        }

        if (lbguild != null)
        {
            lbguild.GetComponent<UILabel>().text = "[bfa591]公會:[ffffff]" + Encoding.UTF8.GetString(m_SearchEnemy.m_EnemyGuildName).Trim(new char[] { '\0' });
        }

        if (lbAtkValue != null) //计算出战力初始值
        {
			int totalF=0;
            // Fighting power is the sum of m_TotalAttack over the first m_PiratePetsCount pets:
            // 1200 and 800 give 2000, and no pets give 0.
            for (int i = 0; i < m_SearchEnemy.m_PiratePetsCount; i++)
            {
                totalF = totalF + m_SearchEnemy.m_PiratePets[i].m_TotalAttack;
            }
            lbAtkValue.GetComponent<UILabel>().text = "[bfa591]戰力:[ffd200]" + totalF;
			// Reported on every refresh, so the manager holds the power of the enemy shown last.
			Singleton<sdGuildMineMgr>.Instance.SetEnemyFightForce(totalF);
			
        }
        // Reward count and icon are set only when the config knows the item id; otherwise both
        // keep their old content.
        sdItemProperty item = sdConfDataMgr.Instance().GetItemById((int)m_SearchEnemy.m_PirateItemID);

        if (item != null)
        {
            if (lbAward != null)
            {
                lbAward.GetComponent<UILabel>().text = "x"+m_SearchEnemy.m_PirateItemCount.ToString();
            }

            if (picAward != null)
            {
                UISprite goAward = picAward.GetComponent<UISprite>();
                // The atlas and sprite are chosen per item id. Any id other than the three listed
                // gets the same common sprite as 100.
                if (m_SearchEnemy.m_PirateItemID == 112)
                {
                     Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$skill/skillimg.prefab",goAward,"Tjnzj_x");
                }
                else if (m_SearchEnemy.m_PirateItemID == 100)
                {
                    Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$common/common.prefab",goAward,"icon_jinb");
                }
				else if (m_SearchEnemy.m_PirateItemID == 900002)
				{
				    Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$rune/runeAtlas.prefab",goAward,"sq22");
				}
                else
                {
                   Singleton<sdUICharacter>.Instance.LoadAtlas("UI/$common/common.prefab",goAward,"icon_jinb");
                }
				
            }
        }

        // Pet slot k shows pet k when m_PiratePetsCount is greater than k and is passed null
        // otherwise. For example, two pets fill slots 0 and 1 and clear slots 2 and 3.
        if (enmPet0)
        {
            sdGuildMineInfoPet guildMineInfoPet = enmPet0.GetComponent<sdGuildMineInfoPet>();
            if (guildMineInfoPet != null)
            {
                if (m_SearchEnemy.m_PiratePetsCount > 0)
                {
                    guildMineInfoPet.ReflashPetIconUI(m_SearchEnemy.m_PiratePets[0]);
                }
                else
                {
                    guildMineInfoPet.ReflashPetIconUI(null);
                }
            }
        }

        if (enmPet1)
        {
            sdGuildMineInfoPet guildMineInfoPet = enmPet1.GetComponent<sdGuildMineInfoPet>();
            if (guildMineInfoPet != null)
            {
                if (m_SearchEnemy.m_PiratePetsCount > 1)
                {
                    guildMineInfoPet.ReflashPetIconUI(m_SearchEnemy.m_PiratePets[1]);
                }
                else
                {
                    guildMineInfoPet.ReflashPetIconUI(null);
                }
            }
        }

        if (enmPet2)
        {
            sdGuildMineInfoPet guildMineInfoPet = enmPet2.GetComponent<sdGuildMineInfoPet>();
            if (guildMineInfoPet != null)
            {
                if (m_SearchEnemy.m_PiratePetsCount > 2)
                {
                    guildMineInfoPet.ReflashPetIconUI(m_SearchEnemy.m_PiratePets[2]);
                }
                else
                {
                    guildMineInfoPet.ReflashPetIconUI(null);
                }
            }
        }

        if (enmPet3)
        {
            sdGuildMineInfoPet guildMineInfoPet = enmPet3.GetComponent<sdGuildMineInfoPet>();
            if (guildMineInfoPet != null)
            {
                if (m_SearchEnemy.m_PiratePetsCount > 3)
                {
                    guildMineInfoPet.ReflashPetIconUI(m_SearchEnemy.m_PiratePets[3]);
                }
                else
                {
                    guildMineInfoPet.ReflashPetIconUI(null);
                }
            }
        }
    }
}
