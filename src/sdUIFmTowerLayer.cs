/*
 * Drives the look of one floor entry in a tower list: SetTowerInfo resets the effect objects,
 * reads the floor's TowerType from sdConfDataMgr and picks sprites and effects from that type and
 * from how the floor compares with iFingerTowerID. A floor equal to the finger floor is marked
 * selected and gets the FX_Biankuan frame, higher floors keep the lit look, and lower floors
 * switch to the "b" sprites with effects off. SetTowerLayerDeadAnm and SetTowerLayerReliveAnm
 * reuse the stored m_iTowerID and animate the width of the frame's Texture child through its
 * TweenWidth, with DeadFinish hiding the frame when the shrink ends. The Unity lifecycle methods
 * are empty, so nothing is set until a caller invokes these methods.
 */
using UnityEngine;

public class sdUIFmTowerLayer :MonoBehaviour
{
	/// <summary>
	/// Floor id after the shift in SetTowerInfo; the dead animation looks up the type with this
	/// stored value, so SetTowerInfo must run first.
	/// </summary>
	public int m_iTowerID;
	/// <summary>
	/// Reset to false on every SetTowerInfo call that passes the negative-id check, and set to true
	/// only in the equal-to-finger case of types 0, 1 and 2.
	/// </summary>
	public bool m_bSelectLayer;
	
	public GameObject bg;
	public GameObject num;
	
	public GameObject fire;
	public GameObject icon;
	
	public GameObject typeKill;
	public GameObject typeBuff;
	public GameObject typeBuffDis;
	public GameObject typeBox;
	
	public GameObject Fx_Huo;
	public GameObject FX_Xing;
	
	public GameObject FX_Biankuan;
	public GameObject FX_Baoxiang;
	//动画运动时间
	public static float m_fMoveSpeed = 0.3f;
	//------------------------------------------------------------------------
	void Awake ()
	{
	}

	//------------------------------------------------------------------------
	void Start ()
	{
	}

	//------------------------------------------------------------------------
	// Update is called once per frame
	void Update ()
	{

	}
	
	/// <summary>
	/// Rebuilds the entry for floor iTowerID relative to iFingerTowerID. Optional references are
	/// null-checked, but a non-null bg, num, icon or type object must carry the component fetched
	/// from it.
	/// </summary>
	public void SetTowerInfo(int iTowerID, int iFingerTowerID)
	{   
		// A negative id returns before anything is reset, so the previous floor's id, selection
		// flag and effects remain.
		if(iTowerID < 0) return;
		// Ids above 30 are shifted down by 5 before storing: 33 becomes 28 and 36 becomes 31.
		// Inputs 31 to 35 therefore land on 26 to 30, the same ids those inputs give directly.
		if(iTowerID >30)        //////////////屏蔽第35层礼包////////////////////
			iTowerID = iTowerID-5;
		m_iTowerID = iTowerID;
		m_bSelectLayer = false;
		
		// Every optional effect is hidden first, so each branch below only switches on what its
		// state needs; the frame width is set back to 100 in case a dead animation left it shrunk.
		if(Fx_Huo)
			Fx_Huo.SetActive(false);
		
		if(FX_Biankuan)
		{
            FX_Biankuan.transform.FindChild("Texture").gameObject.GetComponent<UITexture>().width = 100;
			FX_Biankuan.SetActive(false);
		}
		
		if(FX_Xing)
			FX_Xing.SetActive(false);
		
		if(FX_Baoxiang)
			FX_Baoxiang.SetActive(false);
		
		if(typeBuffDis)
			typeBuffDis.SetActive(false);

		// An empty TowerType returns here with all effects hidden and m_bSelectLayer false,
		// leaving the number label and sprites as they were.
		string strType = sdConfDataMgr.Instance().GetFmTowerValueByStringKey(m_iTowerID,"TowerType");
		if(strType == string.Empty)
			return;

		if(num)
		{
			num.GetComponent<UILabel>().text = m_iTowerID.ToString();
			// Floors at or above the finger floor get the yellow tint and lower ones grey: with
			// finger 10, floor 12 is yellow and floor 8 grey.
			if(m_iTowerID >= iFingerTowerID)
				num.GetComponent<UILabel>().color = new Color(180.0f/255.0f, 170.0f/255.0f, 0.0f);
			else
				num.GetComponent<UILabel>().color = new Color(105.0f/255.0f, 105.0f/255.0f, 105.0f/255.0f);
		}

		// int.Parse throws on a non-numeric value; a number other than 0, 1 or 2 matches no
		// branch, so only the resets above apply.
		int iType = int.Parse(strType);

		// Each type has three cases against the finger floor: equal (selected, frame shown),
		// higher (same lit look without the frame) and lower (dimmed "b" sprites, fire and Fx_Huo
		// off).
		if(iType == 0)     ///杀怪
		{
			if(m_iTowerID == iFingerTowerID)
			{
				m_bSelectLayer = true;
				if(bg)
					bg.GetComponent<UISprite>().spriteName = "16";
				
				if(fire)
					fire.SetActive(true);
				
				if(Fx_Huo)
					Fx_Huo.SetActive(true);
				
				if(FX_Biankuan)
					FX_Biankuan.SetActive(true);
				
				if(typeKill)
				{
					typeKill.GetComponent<UISprite>().spriteName = "3";
					// The keyframe animation on the kill marker runs only for the current and
					// higher floors; lower floors disable it so the marker stays still.
					sdKeyFrameAni ani = typeKill.GetComponent<sdKeyFrameAni>();
					if(ani != null)
					{
						ani.enabled = true;
					}
					typeKill.SetActive(true);
				}
				
				if(typeBuff)
					typeBuff.SetActive(false);
				
				if(typeBox)
					typeBox.SetActive(false);
				
				if(icon)
					icon.GetComponent<UISprite>().spriteName = "12";
				
			}
			else if(m_iTowerID > iFingerTowerID)
			{
				if(bg)
					bg.GetComponent<UISprite>().spriteName = "16";
				
				if(fire)
					fire.SetActive(true);
				
				if(Fx_Huo)
					Fx_Huo.SetActive(true);
				
				if(typeKill)
				{
					typeKill.GetComponent<UISprite>().spriteName = "3";
					sdKeyFrameAni ani = typeKill.GetComponent<sdKeyFrameAni>();
					if(ani != null)
					{
						ani.enabled = true;
					}
					typeKill.SetActive(true);
				}
				
				if(typeBuff)
					typeBuff.SetActive(false);
				
				if(typeBox)
					typeBox.SetActive(false);
				
				if(icon)
					icon.GetComponent<UISprite>().spriteName = "12";
			}
			else if(m_iTowerID < iFingerTowerID)
			{
				if(bg)
					bg.GetComponent<UISprite>().spriteName = "16b";
				
				if(fire)
					fire.SetActive(false);
				
				if(Fx_Huo)
					Fx_Huo.SetActive(false);
				
				if(typeKill)
				{
					typeKill.GetComponent<UISprite>().spriteName = "3b";
					sdKeyFrameAni ani = typeKill.GetComponent<sdKeyFrameAni>();
					if(ani != null)
					{
						ani.enabled = false;
					}
					typeKill.SetActive(true);
				}
				
				if(typeBuff)
					typeBuff.SetActive(false);
				
				if(typeBox)
					typeBox.SetActive(false);
				
				if(icon)
					icon.GetComponent<UISprite>().spriteName = "12b";
			}
		}
		else if(iType == 1)     ///宝箱
		{
			if(m_iTowerID == iFingerTowerID)
			{
				m_bSelectLayer = true;
				if(bg)
					bg.GetComponent<UISprite>().spriteName = "16";
				
				if(fire)
					fire.SetActive(true);
				
				if(Fx_Huo)
					Fx_Huo.SetActive(true);
				
				if(FX_Biankuan)
					FX_Biankuan.SetActive(true);
				
				if(typeKill)
					typeKill.SetActive(false);
				
				if(typeBox)
				{
					typeBox.GetComponent<UISprite>().spriteName = "2";
					typeBox.SetActive(true);
				}
				
				if(typeBuff)
					typeBuff.SetActive(false);
				
				if(icon)
					icon.GetComponent<UISprite>().spriteName = "13";
			}
			else if(m_iTowerID > iFingerTowerID)
			{
				if(bg)
					bg.GetComponent<UISprite>().spriteName = "16";
				
				if(fire)
					fire.SetActive(true);
				
				if(Fx_Huo)
					Fx_Huo.SetActive(true);
				
				// FX_Baoxiang is only ever switched off in this class, so here it simply stays
				// hidden from the reset above.
				if(FX_Baoxiang)
					FX_Baoxiang.SetActive(false);
				
				if(typeKill)
					typeKill.SetActive(false);
				
				if(typeBox)
				{
					typeBox.GetComponent<UISprite>().spriteName = "2";
					typeBox.SetActive(true);
				}
				
				if(typeBuff)
					typeBuff.SetActive(false);
				
				if(icon)
					icon.GetComponent<UISprite>().spriteName = "13";
			}
			else if(m_iTowerID < iFingerTowerID)
			{
				if(bg)
					bg.GetComponent<UISprite>().spriteName = "16b";
				
				if(fire)
					fire.SetActive(false);
				
				if(Fx_Huo)
					Fx_Huo.SetActive(false);
				
				if(typeKill)
					typeKill.SetActive(false);
				
				if(typeBox)
				{
					// Lower chest floors use the "4b" box sprite rather than "2", and the icon
					// uses "12b" as the lower kill case does.
					typeBox.GetComponent<UISprite>().spriteName = "4b";
					typeBox.SetActive(true);
				}
				
				if(typeBuff)
					typeBuff.SetActive(false);
				
				if(icon)
					icon.GetComponent<UISprite>().spriteName = "12b";
			}
		}
		else if(iType == 2)     ///buff
		{
			if(m_iTowerID == iFingerTowerID)
			{
				m_bSelectLayer = true;
				if(bg)
					bg.GetComponent<UISprite>().spriteName = "16";

				if(fire)
					fire.SetActive(true);

				if(Fx_Huo)
					Fx_Huo.SetActive(true);

				if(FX_Xing)
					FX_Xing.SetActive(false);

				if(FX_Biankuan)
					FX_Biankuan.SetActive(true);

				if(typeKill)
					typeKill.SetActive(false);

				if(typeBox)
					typeBox.SetActive(false);

				if(typeBuff)
					typeBuff.SetActive(true);

				if(icon)
					icon.GetComponent<UISprite>().spriteName = "14";

			}
			else if(m_iTowerID > iFingerTowerID)
			{
				if(bg)
					bg.GetComponent<UISprite>().spriteName = "16";

				if(fire)
					fire.SetActive(true);

				if(Fx_Huo)
					Fx_Huo.SetActive(true);

				if(FX_Xing)
					FX_Xing.SetActive(false);

				if(typeKill)
					typeKill.SetActive(false);

				if(typeBox)
					typeBox.SetActive(false);

				if(typeBuff)
					typeBuff.SetActive(true);

				if(icon)
					icon.GetComponent<UISprite>().spriteName = "14";
			}
			else if(m_iTowerID < iFingerTowerID)
			{
				if(bg)
					bg.GetComponent<UISprite>().spriteName = "16b";

				// Fx_Huo is not touched in this lower buff case; it is already off from the reset
				// at the top.
				if(fire)
					fire.SetActive(false);

				if(typeKill)
					typeKill.SetActive(false);

				if(typeBox)
					typeBox.SetActive(false);

				if(typeBuff)
					typeBuff.SetActive(false);

				// Lower buff floors swap typeBuff for typeBuffDis rather than changing a sprite
				// name.
				if(typeBuffDis)
					typeBuffDis.SetActive(true);

				if(icon)
					icon.GetComponent<UISprite>().spriteName = "14b";
				
			}
		}
	}
	
	/// <summary>
	/// Gives the stored floor the same dimmed look as the lower-floor case of SetTowerInfo, then
	/// shrinks the frame from width 100 to 0 over m_fMoveSpeed seconds. An empty type returns
	/// before the frame animation.
	/// </summary>
	public void SetTowerLayerDeadAnm()
	{
		if(Fx_Huo)
			Fx_Huo.SetActive(false);
		
		if(FX_Xing)
			FX_Xing.SetActive(false);
		
		if(FX_Baoxiang)
			FX_Baoxiang.SetActive(false);
		
		if(typeBuffDis)
			typeBuffDis.SetActive(false);

        // Uses the stored m_iTowerID, which already carries the shift for inputs above 30, so no
        // second shift happens here.
        string strType = sdConfDataMgr.Instance().GetFmTowerValueByStringKey(m_iTowerID,"TowerType");
		if(strType == string.Empty)
			return;
		
		int iType = int.Parse(strType);
		
		if(iType == 0)     ///杀怪
		{
			if(bg)
				bg.GetComponent<UISprite>().spriteName = "16b";
			
			if(fire)
				fire.SetActive(false);
			
			if(Fx_Huo)
				Fx_Huo.SetActive(false);
			
			if(typeKill)
			{
				typeKill.GetComponent<UISprite>().spriteName = "3b";
				
				sdKeyFrameAni ani = typeKill.GetComponent<sdKeyFrameAni>();
				if(ani != null)
				{
					ani.enabled = false;
				}
				typeKill.SetActive(true);
			}
			
			if(typeBuff)
				typeBuff.SetActive(false);
			
			if(typeBox)
				typeBox.SetActive(false);
			
			if(icon)
				icon.GetComponent<UISprite>().spriteName = "12b";
		}
		else if(iType == 1)   /// 宝箱
		{
			if(bg)
				bg.GetComponent<UISprite>().spriteName = "16b";
			
			if(fire)
				fire.SetActive(false);
			
			if(Fx_Huo)
				Fx_Huo.SetActive(false);
			
			if(typeKill)
				typeKill.SetActive(false);
			
			if(typeBox)
			{
				typeBox.GetComponent<UISprite>().spriteName = "4b";
				typeBox.SetActive(true);
			}
			
			if(typeBuff)
				typeBuff.SetActive(false);
			
			if(icon)
				icon.GetComponent<UISprite>().spriteName = "12b";
		}
		else if(iType == 2)     ///buff
		{
			if(bg)
				bg.GetComponent<UISprite>().spriteName = "16b";
			
			if(fire)
				fire.SetActive(false);
			
			if(typeKill)
				typeKill.SetActive(false);
			
			if(typeBox)
				typeBox.SetActive(false);
			
			if(typeBuff)
				typeBuff.SetActive(false);
			
			if(typeBuffDis)
				typeBuffDis.SetActive(true);
			
			if(icon)
				icon.GetComponent<UISprite>().spriteName = "14b";
			
		}
		// Runs for any non-empty type, including numbers outside 0 to 2, which get only this
		// animation.
		if(FX_Biankuan)
		{
            // Width 100 is set and the frame shown before the tween so the shrink starts full;
            // this needs a child named Texture, and a null from FindChild would throw.
            FX_Biankuan.transform.FindChild("Texture").gameObject.GetComponent<UITexture>().width = 100;
			FX_Biankuan.SetActive(true);
            TweenWidth tw = FX_Biankuan.transform.FindChild("Texture").gameObject.GetComponent<TweenWidth>();
			if(tw!=null)
			{
				// DeadFinish hides the frame and restores its width once the shrink ends;
				// SetTowerLayerReliveAnm removes this callback before widening.
				tw.AddOnFinished(new EventDelegate(DeadFinish));
				tw.from = 100;
				tw.to = 0;
                tw.delay = 0;
				tw.duration = m_fMoveSpeed;
				// tweenFactor 0 rewinds the tween so PlayForward runs from the from value even
				// after an earlier play finished.
				tw.tweenFactor = 0;
				tw.enabled = true;
				tw.PlayForward();
			}
		}
	}
	
	/// <summary>
	/// Restoring width 100 after hiding lets a later ShowTowerLayerSelectAnm or SetTowerInfo show
	/// the frame at full width without another tween.
	/// </summary>
	private void DeadFinish()
	{
		if(FX_Biankuan)
		{
			FX_Biankuan.SetActive(false);
			FX_Biankuan.transform.FindChild("Texture").gameObject.GetComponent<UITexture>().width = 100;
		}
	}
	
	/// <summary>
	/// Grows the frame from width 0 to 100 over m_fMoveSpeed seconds, leaving all sprites
	/// unchanged.
	/// </summary>
	public void SetTowerLayerReliveAnm()
	{
		if(FX_Biankuan)
		{
			FX_Biankuan.transform.FindChild("Texture").gameObject.GetComponent<UITexture>().width = 0;
			FX_Biankuan.SetActive(true);
			TweenWidth tw = FX_Biankuan.transform.FindChild("Texture").gameObject.GetComponent<TweenWidth>();
			if(tw!=null)
			{
				// Dropping the DeadFinish callback keeps the end of this widening tween from
				// hiding the frame again.
				tw.RemoveOnFinished(new EventDelegate(DeadFinish));
				tw.from = 0;
				tw.to = 100;
                tw.delay = 0;
				tw.duration = m_fMoveSpeed;
				tw.tweenFactor = 0;
				tw.enabled = true;
				tw.PlayForward();
			}
		}
	}
	
	/// <summary>
	/// Shows the frame at full width at once, with no tween.
	/// </summary>
	public void ShowTowerLayerSelectAnm()
	{
		if(FX_Biankuan)
		{
			FX_Biankuan.transform.FindChild("Texture").gameObject.GetComponent<UITexture>().width = 100;
			FX_Biankuan.SetActive(true);
		}
	}
}
