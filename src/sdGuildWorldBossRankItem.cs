/*
 * Fills one row of the guild world boss ranking. SetIdAndReflashUI caches the rank, guild name,
 * damage and id, writes them to the row's labels, picks a badge sprite for the top three and
 * passes the id on to the row's detail button.
 */
using UnityEngine;

public class sdGuildWorldBossRankItem : MonoBehaviour {

	private bool		m_bInitGUI;

	private int			m_iRank;
	private string		m_strGuildName = string.Empty;
	private int			m_iDamage;
	private ulong		m_uuGuildID = ulong.MaxValue;

	private GameObject bg;
	private GameObject rank;
	private GameObject lbRank;
	private GameObject lbName;
	private GameObject lbDamage;
	private GameObject btnDetail;

	void Update(){
	}

	void OnClick(){

	}
	
	/// <summary>
	/// Each named child must exist, since reading .gameObject from a missing one throws.
	/// </summary>
	private void InitGUI(){
		bg   					= transform.FindChild("bg").gameObject;
		rank 					= transform.FindChild("rank").gameObject;
		lbRank					= transform.FindChild("lbRank").gameObject;
		lbName					= transform.FindChild("lbName").gameObject;
		lbDamage				= transform.FindChild("lbDamage").gameObject;
		btnDetail				= transform.FindChild("btnDetail").gameObject;
		m_bInitGUI				= true;
	}

	public void SetIdAndReflashUI(int iRank,string strGuildName,int iDamage,ulong uuGuildID, int guildlevel){

		// The lookup runs on the first call and again if bg is missing, so callers need no
		// separate setup.
		if(!m_bInitGUI||bg==null){
			InitGUI();
		}

		if(iRank==0){//0:名次无效,条目屏蔽
			m_iRank			= 0;
			m_strGuildName  = string.Empty;
			m_iDamage		= 0;
			// ulong.MaxValue is the same unset value the detail button uses; the button itself
			// keeps the id it was last given.
			m_uuGuildID		= ulong.MaxValue;

			gameObject.SetActive(false);
			return;
		}else{
			gameObject.SetActive(true);
		}
		
		m_iRank					= iRank;
		m_strGuildName		    = strGuildName;
		m_iDamage				= iDamage;
		m_uuGuildID			    = uuGuildID;
		
		// The badge is hidden first so ranks outside 1 to 3 show none; e.g. rank 2 shows
		// "boss-hu", while rank 7 shows no badge and only the label "7".
		if(rank != null)
		{
            rank.SetActive(false);
		}

		if(m_iRank==1){
            if (rank != null)
            {
                rank.SetActive(true);
                rank.GetComponent<UISprite>().spriteName = "boss-h";
            }
		}else if(m_iRank==2){
            if (rank != null)
            {
                rank.SetActive(true);
                rank.GetComponent<UISprite>().spriteName = "boss-hu";
            }
		}else if(m_iRank==3){
            if (rank != null)
            {
                rank.SetActive(true);
                rank.GetComponent<UISprite>().spriteName = "boss-l";
            }
		}

        
		if(lbRank!=null){
			lbRank.GetComponent<UILabel>().text = m_iRank.ToString();
		}
		if(lbName!=null){
            // The name colour comes from config by guild level.
            lbName.GetComponent<UILabel>().color = sdConfDataMgr.Instance().GetGuildNameColor(guildlevel);
			lbName.GetComponent<UILabel>().text = m_strGuildName;
		}
		if(lbDamage!=null){
			lbDamage.GetComponent<UILabel>().text = m_iDamage.ToString();
		}
		if(btnDetail!=null){
			// This is how the row's button learns which guild's details to open.
			btnDetail.GetComponent<sdGuildWorldBossRankBtn>().SetGuildID(m_uuGuildID);
		}
	}

}
