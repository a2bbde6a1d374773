/*
 * A Unity component that drives one pet card icon built from NGUI sprites. ReflashPetIconUI binds
 * the card to one pet record by storing its template and database IDs. It then fills the job-type,
 * team, tupo background, tupo number, star row and portrait sprites from that record and from the
 * pet template. SetPetAbility draws the quality frame and lays out the star row, using star0 as
 * the fixed anchor and star0's sprite width as the spacing unit. OnClick uses the stored m_uuDBID
 * to make this card the selected pet in the training window. ulong.MaxValue in m_uuDBID means no
 * pet is bound.
 */
using UnityEngine;

public class sdUIPetCardIcon : MonoBehaviour
{
    // bg: 蓝色框框的背景    color: 右上角1，2，3，4，5颜色表示品质    icon: 宠物头像
    // star0, star1, star2, star3, star4: 5个星星
    // type: 左上角 类型：狂战士、法师     team: 左下角 出征标志
    // tpNum：上面有个数字 强化次数，tpBg: 上面灰色的条条
    public GameObject bg, type, team, color, icon, star0, star1, star2, star3, star4, selected;// selected：选中时的小框框；
    public GameObject tpBg;
    public GameObject tpNum;

    /// <summary>
    /// Template ID from the last record given to ReflashPetIconUI, used to look up the pet
    /// template; a null refresh sets it to 0.
    /// </summary>
    private uint m_iTemplateID;
    /// <summary>
    /// ulong.MaxValue means no pet is bound. A null refresh resets it to that value, and the team
    /// marker is shown only when it differs from it. OnClick forwards the value unchanged.
    /// </summary>
    public ulong m_uuDBID = ulong.MaxValue;
    public bool m_bNeedAccept;//待领取
    public bool m_bDirectTrain;//用来标识强化按钮上的是否是终止强化 能够终止强化的按钮不弹强化确认窗口

    // debug 强化标志 强化开始，如果服务器没有返回结果的情况下，不允许更换宠物强化
    public bool m_bFirstTraining = true; //false 表示还没有强化过 初始值必须是true,强化改为 false,每次界面打开不允许强化，必须没有强化之后才能打开强化

    private void Awake()
    {
    }


    private void Start()
    {
    }

    /// <summary>
    /// Click handler. It does nothing unless the GameObject name contains "PetCardIcon" and the
    /// training window reference in sdUIPetControl is set.
    /// </summary>
    private void OnClick()
    {
        if (gameObject.name.Contains("PetCardIcon"))
        {
            if (sdUIPetControl.m_UIPetTrainingWnd)
            {
                // Order matters. Every icon is unselected before SetSelected(true), so only this
                // card ends up with its frame shown. SetDBID runs before the refresh and update
                // calls that follow, so this card's ID is already in the window when they run.
                sdUIPetTrainingWnd item = sdUIPetControl.m_UIPetTrainingWnd.GetComponent<sdUIPetTrainingWnd>();
                if (item != null)
                {
                    item.SetAllPetIconUnSelected();
                    SetSelected(true);
                    item.SetDBID(m_uuDBID);
                    item.RefleshTopLeftModelUI();

                    // The prop unlock and protect-count update run between the top-left model
                    // refresh and the top-right training refresh.
                    item.SetAllPetPropUnLocked();
                    item.UpdateProtectNums();
                    item.RefleshTopRightTrainingUI();
                }
                
            }
        }
    }

	/// <summary>
	/// 刷新头像的数据
	/// </summary>
	/// <param name="petData"></param>
    public void ReflashPetIconUI(SPetSmallClass petData)
    {
        // A null record clears both IDs and hides the card, then returns. The child sprites keep
        // whatever the previous pet set on them, so the next non-null refresh must rewrite them.
        if (petData == null)
        {
            m_iTemplateID = 0;
            m_uuDBID = ulong.MaxValue;
            gameObject.SetActive(false);
            return;
        }
        // The IDs are stored and the card is activated before the template lookup. If the template
        // is missing, the method returns with the card visible and its child sprites unchanged
        // from the previous pet.
        m_iTemplateID = petData.iTemplateID;

        m_uuDBID = petData.uuPetDBID;

        gameObject.SetActive(true);
        
        sdPetProperty petTemplate = sdConfDataMgr.Instance().GetPetTemplate(m_iTemplateID);
        if (petTemplate == null)
        {
            return;
        }

        // BaseJob values 1 to 4 each pick their own type sprite. Any other value, such as 0 or 5,
        // hides the type marker.
        if (type)
        {
            int iType = petTemplate.BaseJob;
            if (iType == 1)
            {
                type.GetComponent<UISprite>().spriteName = "zzs";
                type.SetActive(true);
            }
            else if (iType == 2)//法师
            {
                type.GetComponent<UISprite>().spriteName = "zfs";
                type.SetActive(true);
            }
            else if (iType == 3)
            {
                type.GetComponent<UISprite>().spriteName = "zyx";
                type.SetActive(true);
            }
            else if (iType == 4)
            {
                type.GetComponent<UISprite>().spriteName = "zms";
                type.SetActive(true);
            }
            else
            {
                type.SetActive(false);
            }

        }

        if (team)
        {
            // The marker is hidden first, so it stays hidden when the pet is not called or has no
            // database ID. It also stays hidden when GetIsInBattleTeam returns anything other than
            // 0 to 3.
            team.SetActive(false);
            if (m_uuDBID != ulong.MaxValue && petData.bIsCalled)
            {
                // Results 0 and 1 both use the "cz" sprite, and 2 and 3 both use "cz2".
                int iType = Singleton<sdNewPetMgr>.Instance.GetIsInBattleTeam(m_uuDBID);
                if (iType == 0 || iType == 1)//主力
                {
                    team.GetComponent<UISprite>().spriteName = "cz";
                    team.SetActive(true);
                }
                else if (iType == 2 || iType == 3)//替补
                {
                    team.GetComponent<UISprite>().spriteName = "cz2";
                    team.SetActive(true);
                }
            }
            
        }

        // The background tier comes from iTupo: 0 gives a1, 1 to 3 gives a2, 4 to 6 gives a3, 7 to
        // 9 gives a4, and 10 or more gives a5. For example, iTupo 5 gives a3. A negative value
        // matches no branch, so the previous sprite name stays and the background is still shown.
        if (tpBg)
        {
            if (petData.iTupo == 0)
            {
                tpBg.GetComponent<UISprite>().spriteName = "a1";
            }
            else if (petData.iTupo > 0 && petData.iTupo <= 3)
            {
                tpBg.GetComponent<UISprite>().spriteName = "a2";
            }
            else if (petData.iTupo > 3 && petData.iTupo <= 6)
            {
                tpBg.GetComponent<UISprite>().spriteName = "a3";
            }
            else if (petData.iTupo > 6 && petData.iTupo <= 9)
            {
                tpBg.GetComponent<UISprite>().spriteName = "a4";
            }
            else if (petData.iTupo > 9)
            {
                tpBg.GetComponent<UISprite>().spriteName = "a5";
            }


            tpBg.SetActive(true);
        }
        if (tpNum)
        {
            // Zero hides the number. Any other value builds the sprite name from "t" and the
            // value, so 7 becomes "t7", and a sprite with that exact name is expected to exist.
            if (petData.iTupo == 0)
            {
                tpNum.SetActive(false);
            }
            else
            {
                string strName = string.Format("t{0}", petData.iTupo);
                tpNum.GetComponent<UISprite>().spriteName = strName;
                tpNum.SetActive(true);
            }
        }

        // iAbility is passed as the star count and iJinhua as the upgrade step that decides which
        // visible stars use the "xx2" sprite.
        SetPetAbility(petData.iAbility,petData.iJinhua);

        if (icon)
        {
            // The portrait is set last and only if the icon object is assigned; its sprite name
            // comes straight from the template's Icon field.
            icon.GetComponent<UISprite>().spriteName = petTemplate.Icon;
        }
    }

/// <summary>
/// 宠物头像上的5个星星的显示
/// </summary>
/// <param name="iStar"></param>
    public void SetPetAbility(int iStar,int iUp)
    {
        // Without the color frame object nothing is drawn, stars included, so the star row keeps
        // its previous state.
        if (color == null)
        {
            return;
        }

        // Star spacing unit. It stays 0 if star0 is missing, but every branch returns before
        // positioning when any star is null, so a 0 width is never used for layout.
        float fWidth = 0;
        if (star0 != null)
        {
            fWidth = star0.GetComponent<UISprite>().width * 1.0f;
        }

        // Each branch sets and shows the frame before checking the star objects, so the frame
        // still updates when a star is missing. star0 is never moved, and each branch repositions
        // only the stars it shows, so hidden stars keep positions from earlier calls.
        if (iStar == 1)
        {
            color.GetComponent<UISprite>().spriteName = "IconFrame1";
            color.SetActive(true);
            if (star0 == null || star1 == null || star2 == null ||
                        star3 == null || star4 == null)
            {
                return;
            }
            // One star: only star2 is shown, placed two widths right of star0, the middle of five
            // slots. With width 20 and star0 at x = -40, star2 lands at x = 0.
            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(false);
            star4.SetActive(false);

            ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 2,
                        ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.y,
                        ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.z);

            // Every star uses the plain sprite at this count, whatever iUp is.
            star0.GetComponent<UISprite>().spriteName = "xx";
            star1.GetComponent<UISprite>().spriteName = "xx";
            star2.GetComponent<UISprite>().spriteName = "xx";
            star3.GetComponent<UISprite>().spriteName = "xx";
            star4.GetComponent<UISprite>().spriteName = "xx";
        }
        else if (iStar == 2)
        {
            color.GetComponent<UISprite>().spriteName = "IconFrame2";
            color.SetActive(true);
            if (star0 == null || star1 == null || star2 == null ||
                        star3 == null || star4 == null)
            {
                return;
            }
            // Two stars: star2 and star3 sit at 1.5 and 2.5 widths from star0, centred on the
            // middle slot. With width 20 that is +30 and +50.
            star0.SetActive(false);
            star1.SetActive(false);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);

            ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 1.5f,
                       ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.z);

            ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 2.5f,
                       ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition.z);

            // Only iUp 2 marks a star, the leftmost shown one. Any other value leaves both stars
            // plain.
            if (iUp == 2)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";

            }
            else
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";

            }

        }
        else if (iStar == 3)//3星
        {
            color.GetComponent<UISprite>().spriteName = "IconFrame3";
            color.SetActive(true);


            if (star0 == null || star1 == null || star2 == null ||
                        star3 == null || star4 == null)
            {
                return;
            }
            // Three stars: star1, star2 and star3 sit at 1, 2 and 3 widths from star0.
            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(false);

            ((UISprite)star1.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 1,
                      ((UISprite)star1.GetComponent<UISprite>()).transform.localPosition.y,
                      ((UISprite)star1.GetComponent<UISprite>()).transform.localPosition.z);


            ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 2,
                       ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.z);

            ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 3,
                       ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition.z);


            // The number of "xx2" stars is iUp minus 3, filled from the leftmost shown star: 4
            // marks star1, and 5 marks star1 and star2. Other values give all plain stars.
            if (iUp == 4)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 5)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }

        }
        else if (iStar == 4)//4星
        {
            color.GetComponent<UISprite>().spriteName = "IconFrame4";
            color.SetActive(true);
            if (star0 == null || star1 == null || star2 == null ||
                        star3 == null || star4 == null)
            {
                return;
            }
            // Four stars: star1 to star4 sit at 0.5, 1.5, 2.5 and 3.5 widths from star0, centred
            // on the same middle point as the odd counts.
            star0.SetActive(false);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            ((UISprite)star1.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 0.5f,
                       ((UISprite)star1.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star1.GetComponent<UISprite>()).transform.localPosition.z);


            ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 1.5f,
                       ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.z);

            ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 2.5f,
                       ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition.z);

            ((UISprite)star4.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 3.5f,
                       ((UISprite)star4.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star4.GetComponent<UISprite>()).transform.localPosition.z);

            // The number of "xx2" stars is iUp minus 6, filled from star1 rightward. For example,
            // 8 marks star1 and star2, and 9 adds star3; star4 is never marked at this count.
            if (iUp == 7)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 8)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 9)
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx2";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
        }
        else if (iStar == 5)//5星
        {
            color.GetComponent<UISprite>().spriteName = "IconFrame5";
            color.SetActive(true);
            if (star0 == null || star1 == null || star2 == null ||
                        star3 == null || star4 == null)
            {
                return;
            }
            // Five stars: all are shown, star1 to star4 at 1 to 4 widths from star0. The row spans
            // the full five slots that the odd counts centre on.
            star0.SetActive(true);
            star1.SetActive(true);
            star2.SetActive(true);
            star3.SetActive(true);
            star4.SetActive(true);

            ((UISprite)star1.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 1,
                       ((UISprite)star1.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star1.GetComponent<UISprite>()).transform.localPosition.z);


            ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 2,
                       ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star2.GetComponent<UISprite>()).transform.localPosition.z);

            ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 3,
                       ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star3.GetComponent<UISprite>()).transform.localPosition.z);

            ((UISprite)star4.GetComponent<UISprite>()).transform.localPosition = new Vector3(((UISprite)star0.GetComponent<UISprite>()).transform.localPosition.x + fWidth * 4,
                       ((UISprite)star4.GetComponent<UISprite>()).transform.localPosition.y,
                       ((UISprite)star4.GetComponent<UISprite>()).transform.localPosition.z);

            // The number of "xx2" stars is iUp minus 10, filled from star0. For example, 13 marks
            // star0 to star2, and 15 marks all five. Values outside 11 to 15 give all plain stars.
            if (iUp == 11)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 12)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 13)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 14)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx2";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
            else if (iUp == 15)
            {
                star0.GetComponent<UISprite>().spriteName = "xx2";
                star1.GetComponent<UISprite>().spriteName = "xx2";
                star2.GetComponent<UISprite>().spriteName = "xx2";
                star3.GetComponent<UISprite>().spriteName = "xx2";
                star4.GetComponent<UISprite>().spriteName = "xx2";
            }
            else
            {
                star0.GetComponent<UISprite>().spriteName = "xx";
                star1.GetComponent<UISprite>().spriteName = "xx";
                star2.GetComponent<UISprite>().spriteName = "xx";
                star3.GetComponent<UISprite>().spriteName = "xx";
                star4.GetComponent<UISprite>().spriteName = "xx";
            }
        }
        else
        {
            // Any other count, including 0 and negative values, uses the first frame and shows
            // only star0. The hidden stars are not repositioned.
            color.GetComponent<UISprite>().spriteName = "IconFrame1";
            color.SetActive(true);
            if (star0 == null || star1 == null || star2 == null ||
                        star3 == null || star4 == null)
            {
                return;
            }
            star0.SetActive(true);
            star1.SetActive(false);
            star2.SetActive(false);
            star3.SetActive(false);
            star4.SetActive(false);

            star0.GetComponent<UISprite>().spriteName = "xx";
            star1.GetComponent<UISprite>().spriteName = "xx";
            star2.GetComponent<UISprite>().spriteName = "xx";
            star3.GetComponent<UISprite>().spriteName = "xx";
            star4.GetComponent<UISprite>().spriteName = "xx";
        }
    }

    /// <summary>
    /// Shows or hides the selection frame when it is assigned; otherwise does nothing. OnClick
    /// calls it with true after the training window has cleared the other icons.
    /// </summary>
    public void SetSelected(bool bSelect)
    {
		if (selected)
		{
			selected.SetActive(bSelect);
		}
    }
}
