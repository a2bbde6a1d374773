/*
 * Drives the overhead label block of one actor: name, HP bar with frame, VIP badge, title with a
 * pair of side icons, guild name and server name. Awake clones the bar and badge materials and
 * finds the server-name and fifth icon-pair renderers by child path, so it has to run before Init.
 * Init shows or hides each part from its arguments and stacks the parts vertically through a
 * running y value. Every frame, LateUpdate eases the block toward the actor, turns it toward the
 * camera, scales the HP fill by HP over MaxHP, and hides the badge, frame and fill by distance
 * from the main character. The m_bShow flags remember what Init enabled, so the distance rules
 * only bring back parts that were meant to show.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class sdHPBar : MonoBehaviour { 
	private static int texSize = 256;
	private static int[] texcoord = new int[] {
		42,118,30,23,//高手
		38,147,34,23,//跪求
		2,228,34,23,//远离
		2,201,34,25,//切磋
		2,174,34,25,//仇人
		2,147,34,25,//基友
		2,31,40,27,//left
		194,2,40,27,//right
		152,2,40,27,//left
		2,89,40,27,//right
		2,118,38,27,//left
		2,60,40,27,//right
		102,2,48,27,//left
		52,2,48,27,//right
		2,2,48,27,//left
	};
	
	public TextMesh text;
	public TextMesh textBG;

	public TextMesh title;
	public TextMesh titleBG;
	
	public TextMesh guild;
	public TextMesh guildBG;
    TextMesh serverNameBG = null;
    TextMesh serverName = null;
	
	/// <summary>
	/// Point at whichever icon pair the last recognised title picture enabled; an unrecognised
	/// picture leaves them as they were.
	/// </summary>
	protected MeshRenderer titleLeftIcon;
	protected MeshRenderer titleRightIcon;
	
	public GameObject 	bgBar;
	public MeshRenderer	hpBar;
	public MeshRenderer fraBar;
	public MeshRenderer VIP;
	
	/// <summary>
	/// Followed every frame and read for HP, radius and military level; when null the block stays
	/// where it is, the name keeps its existing colour and the HP fill is not rescaled.
	/// </summary>
	public sdGameActor actor;
	
	public GameObject RotateObj;
	
	public bool FaceToCamera = true;
	
	public Material fraMat_1;
	public Material fraMat_2;
	
	//成就相关
	public MeshRenderer ch10LeftIcon;
	public MeshRenderer ch10RightIcon;
	
	public MeshRenderer ch11LeftIcon;
	public MeshRenderer ch11RightIcon;
	
	public MeshRenderer ch12LeftIcon;
	public MeshRenderer ch12RightIcon;
	
	public MeshRenderer ch13LeftIcon;
	public MeshRenderer ch13RightIcon;
	
	MeshRenderer ch14LeftIcon;
	MeshRenderer ch14RightIcon;
	
	/// <summary>
	/// Written by Init to record which parts should be visible; LateUpdate checks them so that
	/// distance culling never re-enables a part Init hid.
	/// </summary>
	private bool m_bShowName  = true;
	private bool m_bShowHP    = true;
	private bool m_bShowVIP   = true;
	private bool m_bShowTitle = true;
	private bool m_bShowGuild = true;
	
	private Color m_color = Color.black;
	
	private FrameType m_frameType = FrameType.First;
	/// <summary>
	/// Fraction of the remaining gap to the actor that is closed each frame while the block is
	/// within one unit of it.
	/// </summary>
	float sens = 0.7f;
	
	//VIP 图片
	public Texture[] VIPArray;
	
	//称谓图片
	public Texture[] TitleArray;
	static Dictionary<string,int> kc;

	
	void Awake() 
	{
		// Gives this bar its own material instance, so the tint set in Init changes only this bar
		// and not others that share the source material.
		hpBar.material = new Material(hpBar.material);
		VIP.material = new Material(VIP.material);

        // These lookups depend on the exact child hierarchy; if a node is renamed, FindChild
        // returns null and the GetComponent call on it throws.
        serverNameBG = gameObject.transform.FindChild("height/RotateNode/RotateX/ServerName/name").GetComponent<TextMesh>();
        serverName = gameObject.transform.FindChild("height/RotateNode/RotateX/ServerName").GetComponent<TextMesh>();
		//成就 14级称谓
		ch14LeftIcon = gameObject.transform.FindChild("height/RotateNode/RotateCh14/ch14_left").GetComponent<MeshRenderer>();
		ch14RightIcon = gameObject.transform.FindChild("height/RotateNode/RotateCh14/ch14_right").GetComponent<MeshRenderer>();
	}
	
	/// <summary>
	/// Configures every part in order: name, HP bar, VIP badge, title, guild, server name. px
	/// follows the y of the last label placed and is used to put the server name above it. A
	/// missing title row or an empty title name makes the method return before the guild and
	/// server-name steps, so those parts keep their previous state.
	/// </summary>
	public void Init(string name, Color c, int VIPLevel = 0, int titleid = 0, string guildName = null, FrameType frametype = FrameType.First, uint guildColor = 0, string servername = null) 
	{
		m_frameType = frametype;
		m_color = c;
		
		// 设置名字
		float px = 0f;//用来获取名字顶端坐标
		// A null name also hides the title and guild, but the later title and guild steps can
		// switch them back on if their own conditions hold.
		if (name == null) 
		{
			text.gameObject.SetActive(false);
			m_bShowName = false;
			title.gameObject.SetActive(false);
            guild.gameObject.SetActive(false);
		}
		else 
		{
			text.gameObject.SetActive(true);
			text.text = name;
			textBG.text = name;

            // In guild war the name takes the guild colour; elsewhere it takes the colour for the
            // actor's military level.
            if (actor != null)
            {
                if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
                {
                    text.color = NGUIMath.HexToColor(guildColor);
                }
                else
                {
                    text.color = sdConfDataMgr.Instance().GetMilitaryColor(actor.MilitaryLevel);
                }
            }

			m_bShowName = true;
			px = text.transform.localPosition.y;
		}
		
		// 设置血条
		if (c == Color.black) 
		{
			hpBar.gameObject.SetActive(false);
			bgBar.SetActive(false);
			fraBar.gameObject.SetActive(false);
			m_bShowHP = false;
		}
		else
		{
			hpBar.gameObject.SetActive(true);
			bgBar.SetActive(true);
			fraBar.gameObject.SetActive(true);
			// Only First and Second choose a frame material; any other FrameType keeps whatever
			// material the frame already had.
			if (frametype == FrameType.First)
			{
				fraBar.material = fraMat_1;
			}
			if (frametype == FrameType.Second)
			{
				fraBar.material = fraMat_2;
			}
			hpBar.material.SetColor("_Color", c);
			m_bShowHP = true;
		}
		
		// VIP显示
		if (VIPLevel <= 0)
		{
			VIP.gameObject.SetActive(false);
			m_bShowVIP = false;
		}
		else
		{
			VIP.gameObject.SetActive(true);
			// Level n uses VIPArray[n - 1], so level 3 uses index 2; a level past the array end
			// still shows the badge, but with its previous texture.
			if (VIPLevel > 0 && (VIPLevel - 1) < VIPArray.Length)
			{
				VIP.material.SetTexture("_MainTex", VIPArray[VIPLevel - 1]);
			}
			// set position
			Vector3 defPos = text.transform.localPosition;
			MeshRenderer mr = text.gameObject.GetComponent<MeshRenderer>();
			Bounds b = mr.bounds;
			
			int charCount = (int)(name.Length * 1f);
			
            // bounds.extents.x is half the rendered name width, so the badge sits just left of the
            // name. For example, name x 0 and extents 0.6 put the badge at x -0.85.
            VIP.transform.localPosition = new Vector3(defPos.x -  b.extents.x -  0.25f, defPos.y, defPos.z);
			px = defPos.y;
			
			m_bShowVIP = true;
			
			// Levels above 15 get a wider 0.58×0.35 badge, moved a further 0.03 to the left.
			if (VIPLevel > 15)
			{
				VIP.transform.localScale = new Vector3(0.58f, 0.35f, 0f);
				VIP.transform.localPosition = new Vector3(VIP.transform.localPosition.x - 0.03f, VIP.transform.localPosition.y, VIP.transform.localPosition.z);
			}
		}
		
		// 设置称谓和称谓图标
		if (0 >= titleid || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar) 
		{
			title.gameObject.SetActive(false);
			
			// 关闭称谓图标
			ch10LeftIcon.gameObject.SetActive(false);
			ch10RightIcon.gameObject.SetActive(false);
			
			ch11LeftIcon.gameObject.SetActive(false);
			ch11RightIcon.gameObject.SetActive(false);
			
			ch12LeftIcon.gameObject.SetActive(false);
			ch12RightIcon.gameObject.SetActive(false);
			
			ch13LeftIcon.gameObject.SetActive(false);
			ch13RightIcon.gameObject.SetActive(false);
			
			ch14LeftIcon.gameObject.SetActive(false);
			ch14RightIcon.gameObject.SetActive(false);
			
			m_bShowTitle = false;
		}
		else 
		{
			// A missing row returns at once, leaving m_bShowTitle at its earlier value and
			// skipping the guild and server-name setup.
			sdHashtable ht =  sdConfDataMgr.Instance().GetRoleTitleTableItem(titleid);
			if (ht == null) {
				return;
			}
			string titleName = ht["titleName"].ToString();
			string titlePic = ht["titlePic"].ToString();
			string colorString = ht["color"].ToString();
			
			// The stored colour has a leading character that is removed here, so the colour field
			// must be at least one character long or Substring throws.
			colorString = colorString.Substring(1);	// 删掉冗余的'#'
			
			if (titleName.Length <= 0) {
				return;
			}
			title.gameObject.SetActive(true);
			title.text = titleName;
			title.color = NGUIText.ParseColor(colorString, 0);
			titleBG.text = titleName;
			TextMesh tm = title.gameObject.GetComponent<TextMesh>();
			// set title icon
			Vector3 titlePos = title.transform.localPosition;
			int charCount = (int)(titleName.Length * 1f);
			
			int texIdx = -1;
			// Each case textures its icon pair from TitleArray[texIdx], places the icons just
			// outside the title text, enables that pair, disables the other four, and records it
			// as the current title icons. The third pair is matched by the literal "chd12", so
			// table data has to use that exact string.
			switch (titlePic)
			{
			case "ch10":
				texIdx = 0;
				ch10LeftIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				ch10RightIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				
				MeshRenderer mr = title.gameObject.GetComponent<MeshRenderer>();
				Bounds b = mr.bounds;
				MeshRenderer mrLeft = ch10LeftIcon.gameObject.GetComponent<MeshRenderer>();
				Bounds bLeft = mrLeft.bounds;
					
				// Left and right icons mirror about the title centre, and the left icon's
				// half-width is used for both. For example, title x 0, title extents 0.8 and icon
				// extents 0.2 put them at -1.0 and 1.0.
				ch10LeftIcon.transform.localPosition = new Vector3(titlePos.x - b.extents.x - bLeft.extents.x, titlePos.y , titlePos.z);
				ch10RightIcon.transform.localPosition = new Vector3(titlePos.x + b.extents.x + bLeft.extents.x, titlePos.y , titlePos.z);
					
				ch10LeftIcon.gameObject.SetActive(true);
				ch10RightIcon.gameObject.SetActive(true);
					
				ch11LeftIcon.gameObject.SetActive(false);
				ch11RightIcon.gameObject.SetActive(false);
				ch12LeftIcon.gameObject.SetActive(false);
				ch12RightIcon.gameObject.SetActive(false);
				ch13LeftIcon.gameObject.SetActive(false);
				ch13RightIcon.gameObject.SetActive(false);
				ch14LeftIcon.gameObject.SetActive(false);
				ch14RightIcon.gameObject.SetActive(false);
				
				titleLeftIcon = ch10LeftIcon;
				titleRightIcon = ch10RightIcon;
				break;
			case "ch11":
				texIdx = 1;
				ch11LeftIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				ch11RightIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				
				MeshRenderer mr2 = title.gameObject.GetComponent<MeshRenderer>();
				Bounds b2 = mr2.bounds;
				MeshRenderer mrLeft2 = ch11LeftIcon.gameObject.GetComponent<MeshRenderer>();
				Bounds bLeft2 = mrLeft2.bounds;
					
				ch11LeftIcon.transform.localPosition = new Vector3(titlePos.x - b2.extents.x - bLeft2.extents.x, titlePos.y , titlePos.z);
				ch11RightIcon.transform.localPosition = new Vector3(titlePos.x + b2.extents.x + bLeft2.extents.x, titlePos.y , titlePos.z);
					
				ch11LeftIcon.gameObject.SetActive(true);
				ch11RightIcon.gameObject.SetActive(true);
					
				ch10LeftIcon.gameObject.SetActive(false);
				ch10RightIcon.gameObject.SetActive(false);
				ch12LeftIcon.gameObject.SetActive(false);
				ch12RightIcon.gameObject.SetActive(false);
				ch13LeftIcon.gameObject.SetActive(false);
				ch13RightIcon.gameObject.SetActive(false);
				ch14LeftIcon.gameObject.SetActive(false);
				ch14RightIcon.gameObject.SetActive(false);
				
				titleLeftIcon = ch11LeftIcon;
				titleRightIcon = ch11RightIcon;
				
				break;
			case "chd12":
				texIdx = 2;
				ch12LeftIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				ch12RightIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				
				MeshRenderer mr3 = title.gameObject.GetComponent<MeshRenderer>();
				Bounds b3 = mr3.bounds;
				MeshRenderer mrLeft3 = ch12LeftIcon.gameObject.GetComponent<MeshRenderer>();
				Bounds bLeft3 = mrLeft3.bounds;
					
				ch12LeftIcon.transform.localPosition = new Vector3(titlePos.x - b3.extents.x - bLeft3.extents.x, titlePos.y , titlePos.z);
				ch12RightIcon.transform.localPosition = new Vector3(titlePos.x + b3.extents.x + bLeft3.extents.x, titlePos.y , titlePos.z);
					
				ch12LeftIcon.gameObject.SetActive(true);
				ch12RightIcon.gameObject.SetActive(true);
					
				ch11LeftIcon.gameObject.SetActive(false);
				ch11RightIcon.gameObject.SetActive(false);
				ch10LeftIcon.gameObject.SetActive(false);
				ch10RightIcon.gameObject.SetActive(false);
				ch13LeftIcon.gameObject.SetActive(false);
				ch13RightIcon.gameObject.SetActive(false);
				ch14LeftIcon.gameObject.SetActive(false);
				ch14RightIcon.gameObject.SetActive(false);

				titleLeftIcon = ch12LeftIcon;
				titleRightIcon = ch12RightIcon;
				break;
			case "ch13":
				texIdx = 3;
				ch13LeftIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				ch13RightIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				
				MeshRenderer mr4 = title.gameObject.GetComponent<MeshRenderer>();
				Bounds b4 = mr4.bounds;
				MeshRenderer mrLeft4 = ch13LeftIcon.gameObject.GetComponent<MeshRenderer>();
				Bounds bLeft4 = mrLeft4.bounds;
					
				ch13LeftIcon.transform.localPosition = new Vector3(titlePos.x - b4.extents.x - bLeft4.extents.x, titlePos.y , titlePos.z);
				ch13RightIcon.transform.localPosition = new Vector3(titlePos.x + b4.extents.x + bLeft4.extents.x, titlePos.y , titlePos.z);
					
				ch13LeftIcon.gameObject.SetActive(true);
				ch13RightIcon.gameObject.SetActive(true);
					
				ch11LeftIcon.gameObject.SetActive(false);
				ch11RightIcon.gameObject.SetActive(false);
				ch12LeftIcon.gameObject.SetActive(false);
				ch12RightIcon.gameObject.SetActive(false);
                ch10LeftIcon.gameObject.SetActive(false);
                ch10RightIcon.gameObject.SetActive(false);
				ch14LeftIcon.gameObject.SetActive(false);
				ch14RightIcon.gameObject.SetActive(false);

				titleLeftIcon = ch13LeftIcon;
				titleRightIcon = ch13RightIcon;
				break;
			case "ch14":
				texIdx = 4;
				
				ch14LeftIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				ch14RightIcon.material.SetTexture("_MainTex", TitleArray[texIdx]);
				
				MeshRenderer mr5 = title.gameObject.GetComponent<MeshRenderer>();
				float xScale = 0.4f;
				float xHeight = 0.3f;
				// The fifth pair is rescaled before its bounds are read, so the placement uses the
				// new size. The negative x scale flips the left icon, and both become 0.428 by
				// 0.321.
				ch14LeftIcon.gameObject.transform.localScale = new Vector3(-xScale * 1.07f,xHeight* 1.07f, ch14LeftIcon.gameObject.transform.localScale.z * 1f);
				ch14RightIcon.gameObject.transform.localScale = new Vector3(xScale * 1.07f, xHeight * 1.07f, ch14RightIcon.gameObject.transform.localScale.z * 1f);
				
				Bounds b5 = mr5.bounds;
				MeshRenderer mrLeft5 = ch14LeftIcon.gameObject.GetComponent<MeshRenderer>();
				Bounds bLeft5 = mrLeft5.bounds;
				
				// This pair is also raised 0.05 above the title line.
				ch14LeftIcon.transform.localPosition = new Vector3(titlePos.x - b5.extents.x - bLeft5.extents.x, titlePos.y + 0.05f, titlePos.z);
				ch14RightIcon.transform.localPosition = new Vector3(titlePos.x + b5.extents.x + bLeft5.extents.x, titlePos.y + 0.05f, titlePos.z);
				
				ch14LeftIcon.gameObject.SetActive(true);
				ch14RightIcon.gameObject.SetActive(true);
				
				ch11LeftIcon.gameObject.SetActive(false);
				ch11RightIcon.gameObject.SetActive(false);
				ch12LeftIcon.gameObject.SetActive(false);
				ch12RightIcon.gameObject.SetActive(false);
				ch10LeftIcon.gameObject.SetActive(false);
				ch10RightIcon.gameObject.SetActive(false);
				ch13LeftIcon.gameObject.SetActive(false);
				ch13RightIcon.gameObject.SetActive(false);
				
				titleLeftIcon = ch14LeftIcon;
				titleRightIcon = ch14RightIcon;
				break;
			// An unknown picture name shows the title text but leaves every icon pair's visibility
			// unchanged.
			default:
				texIdx = 0;
				break;
			}

			m_bShowTitle = true;
			px = titlePos.y;
		}
		// The guild is hidden first so that only the branch below can show it.
		m_bShowGuild = false;
		guild.gameObject.SetActive(false);
		// The guild name appears only when the guild manager allows names or the level is a guild
		// war.
		bool bShowName = Singleton<sdGuildManager>.Instance.bIsShowGuildName || sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar;
		// 设置公会称谓和称谓图标
		if (String.IsNullOrEmpty(guildName) || guildName == string.Empty || !bShowName)
		{
			m_bShowGuild = false;
			guild.gameObject.SetActive(false);
		}
		else
		{
			guild.gameObject.SetActive(true);
			guild.text = guildName;
			guildBG.text = guildName;
			guild.color = NGUIMath.HexToColor(guildColor);
			// set title icon
			if (0 >= titleid || !m_bShowTitle)
			{
				guild.gameObject.transform.localPosition = title.transform.localPosition;
			}
			else
			{
				guild.gameObject.transform.localPosition = new Vector3(-0.12f, 1.25f, -0.0913f);
			}
			px = guild.gameObject.transform.localPosition.y;
			m_bShowGuild = true;
        }
        // The server name goes 0.3 above px, the y of the last label placed; for example, a guild
        // at y 1.25 puts it at 1.55.
        if (servername == null || servername == string.Empty)
        {
            serverName.gameObject.SetActive(false);
        }
        else
        {
            serverName.gameObject.SetActive(true);
            serverName.text = servername;
            serverNameBG.text = servername;
            if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.GuildWar)
            { 
                serverName.color = NGUIMath.HexToColor(guildColor);
            }
            else
            {
                serverName.color = NGUIMath.HexToColor(4292114687);
            }
           
            serverName.gameObject.transform.localPosition = new Vector3(-0.12f, px + 0.3f, 0f);
            px = serverName.gameObject.transform.localPosition.y;
        }
	}
	
	/// <summary>
	/// LateUpdate runs after every Update in the frame, so the block follows the actor's final
	/// position for that frame.
	/// </summary>
	void LateUpdate() 
	{
		if (null == sdGameLevel.instance) {
			return;
		}

		// 跟随对象移动
		if (null != actor) 
		{
			Vector3 diff = actor.transform.position - transform.position;
			Vector3 actorPos = actor.transform.position;
			Vector3 thisPos = transform.position;

			// 设置血条位置
			if(diff.magnitude > 1f)
			{
				transform.position = actor.transform.position;
			}
			else
			{
				transform.position = new Vector3(Mathf.Lerp(thisPos.x, actorPos.x, sens),
	                                            Mathf.Lerp(thisPos.y, actorPos.y, sens),
	                                            Mathf.Lerp(thisPos.z, actorPos.z, sens));

			}
		}

		// 始终面向摄像机
		if (FaceToCamera && sdGameLevel.instance != null) 
		{
			// Flattening y makes the block turn only about the vertical axis; local +Z is turned
			// to point opposite the flattened camera offset.
			Vector3 dir = sdGameLevel.instance.cameraRelativeDistance;
			dir.y = 0;
			dir.Normalize();
			transform.rotation = Quaternion.FromToRotation(new Vector3(0, 0, 1), -dir);
			// The label node is pushed along the full camera direction by 1.5× the actor's radius,
			// so radius 0.4 gives an offset of 0.6; with no actor the offset has length 1.
			Vector3 pos = sdGameLevel.instance.cameraRelativeDistance;
			pos.Normalize();

            if (actor != null)
            {   
                 pos *= actor.getRadius() * 1.5f;
            }
           
			RotateObj.transform.localPosition = RotateObj.transform.InverseTransformDirection(pos);
		}
		
		// 依据HP值改变血条长度
		if(null != actor && null != actor.Property && actor.Property.MaxHP > 0)
		{
			float maxhp = actor.Property.MaxHP;
			float curhp = actor.Property.HP;
			float ratio = curhp/maxhp;
			
			hpBar.transform.localScale = new Vector3(ratio, hpBar.transform.localScale.y, 1f);
			hpBar.transform.localPosition = new Vector3(ratio*0.5f - 0.5f, hpBar.transform.localPosition.y, 0f);
		}
		
		// 显示设定
		sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar as sdMainChar;
		// Squared distance is compared against 36 and 100, meaning 6 and 10 units. Past 6 the
		// badge and frame hide, and past 10 the fill hides as well. GuildMine levels skip this
		// culling, and the activeSelf checks avoid repeating SetActive calls.
		if(null != mainChar && null != actor && sdGameLevel.instance.levelType != sdGameLevel.LevelType.GuildMine)
		{
			Vector3 diff = actor.transform.position - mainChar.transform.position;
			float length = diff.sqrMagnitude;

			if(length > (6f*6f)) // 隐藏 VIP 和 阵营框
			{
				if(m_bShowVIP && VIP.gameObject.activeSelf)
				{
					VIP.gameObject.SetActive(false);
				}
				if(m_bShowHP && fraBar.gameObject.activeSelf)
				{
					fraBar.gameObject.SetActive(false);
				}
			}
			else
			{
				if(m_bShowVIP && !VIP.gameObject.activeSelf)
				{
					VIP.gameObject.SetActive(true);
				}
				if(m_bShowHP && !fraBar.gameObject.activeSelf)
				{
					fraBar.gameObject.SetActive(true);
				}
			}

			if(length > (10f*10f)) // 隐藏血条
			{
				if(m_bShowHP && hpBar.gameObject.activeSelf)
				{
					hpBar.gameObject.SetActive(false);
				}
			}
			else
			{
				if(m_bShowHP && !hpBar.gameObject.activeSelf)
				{
					hpBar.gameObject.SetActive(true);
				}
			}
		}
	}
}
