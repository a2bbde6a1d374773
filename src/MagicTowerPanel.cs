/*
 * Runs the pet and item drawing panel: a prepare view with three flip cards (coin, diamond and
 * holy) showing prices, free counts and countdowns; a draw animation; and a card-by-card reveal of
 * the results. OnOnceagain checks the cost and sends the buy request. The server's answer enters
 * through BuyPetAck, which first makes sure the three effect templates exist, then lets
 * OnBuyPetAck build m_templatelist and the card views and load the magic-ball effect. That
 * effect's load callback starts the Update state machine held in m_eDCSTstep, which runs Drawing,
 * DrawingEnd, CardFlaping, optionally CardShowing and CardShowingEnd, then FlapContinue and Over.
 * All timed steps share m_fTime, and each transition resets it to zero; a pet card halts the
 * sequence until CardShowOver is called from outside.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MagicTowerPanel : MonoBehaviour
{
    /// <summary>
    /// Steps of the Update state machine. The FlapIn/FlapOut pairs turn a prepare card from face 1
    /// to face 2, and the "2" variants turn it back. FlapOver has no branch in Update, so the panel
    /// idles there after a flip. The steps from Drawing onward run the draw sequence in the order
    /// they are listed.
    /// </summary>
    public enum eDrawCardStep
    {
        eDCS_Init,
        eDCS_CoinFlapIn,
        eDCS_CoinFlapOut,
        eDCS_DiamondFlapIn,
        eDCS_DiamondFlapOut,
        eDCS_Coin2FlapIn,
        eDCS_Coin2FlapOut,
        eDCS_Diamond2FlapIn,
        eDCS_Diamond2FlapOut,
        eDCS_HolyFlapIn,
        eDCS_HolyFlapOut,
        eDCS_Holy2FlapIn,
        eDCS_Holy2FlapOut,
        eDCS_FlapOver,
        eDCS_Drawing,
        eDCS_DrawingEnd,
        eDCS_CardShowing,
        eDCS_CardShowingEnd,
        eDCS_CardFlaping,
        eDCS_FlapContinue,
        eDCS_Over
    }

    /// <summary>
    /// Each half of a prepare-card flip lasts 0.25 s, so the angle moves at 90 / 0.25 = 360 degrees
    /// per second and a full turn (FlapIn plus FlapOut) takes about 0.5 s.
    /// </summary>
    private static float ms_flapTime = 0.25f;
    /// <summary>
    /// Length of the Drawing step. The character sprite fades out over its final 1.5 s, from 1.0 s
    /// to 2.5 s.
    /// </summary>
    private static float ms_drawingTime = 2.5f;
    /// <summary>
    /// Wait in DrawingEnd before the first card flips: 3.4 s for a ten-card draw and 0.9 s for a
    /// single card.
    /// </summary>
    private static float ms_tendrawingEnd = 3.4f;
    private static float ms_onedrawingEnd = 0.9f;
    /// <summary>
    /// Wait in CardFlaping before the next card is handled: 0.34 s when there is more than one
    /// result, 1 s for a single result.
    /// </summary>
    private static float ms_tenflapcardTime = 0.34f;
    private static float ms_oneflapcardTime = 1f;

    /// <summary>
    /// Local positions for m_mofaqiu, chosen in OnBuyPetAck by buy type: coin types, diamond types
    /// and Holy6.
    /// </summary>
    private static Vector3 ms_coindrawPos = new Vector3(133f, -330f, 0f);
    private static Vector3 ms_diamonddrawPos = new Vector3(121f, -200f, 0f);
    private static Vector3 ms_holydrawPos = new Vector3(-136f, -246f, 0f);
    /// <summary>
    /// Position of m_lbTips in the continue panel, set in OnBuyPetAck for the single-card or
    /// multi-card layout.
    /// </summary>
    private static Vector3 ms_oneTipsPos = new Vector3(15f, 153f, 0f);
    private static Vector3 ms_tenTipsPos = new Vector3(-3f, 261f, 0f);

    private UISprite m_drawCharacter = null;

    /// <summary>
    /// Set when a buy acknowledgement arrives before all three effect templates are loaded;
    /// OnEffectLoad then handles the ack once they are. OnBuyPetAck clears it first, so a queued
    /// ack is processed only once.
    /// </summary>
    private bool m_bNeedBuyPetAck = false;

    private GameObject m_PrepareDraw;
    private GameObject m_Drawing;
    private GameObject m_DrawResult;
    private GameObject m_CardShow;
    private GameObject m_coin1;
    private GameObject m_coin2;
    private GameObject m_diamond1;
    private GameObject m_diamond2;
    private GameObject m_holy1;
    private GameObject m_holy2;
    private GameObject m_onecard;
    private GameObject m_tencard;
    private GameObject m_Continue;
    private UISprite tencosttype;
    private UISprite onecosttype;
    private GameObject m_effect1;
    private GameObject m_effect2;
    private GameObject m_mofaqiu;
    /// <summary>
    /// Instance of the magic-ball effect created in OnLoadEffect. OnLoadEffect accepts a new ball
    /// only while this is null, so OnBuyPetAck destroys and nulls it before requesting the next
    /// one.
    /// </summary>
    private GameObject m_mofaqiuEffect = null;
    /// <summary>
    /// The blue, purple and small effects are inactive templates parented under m_DrawResult and
    /// cloned per card in OnBuyPetAck. All three must be non-null before an ack is processed.
    /// </summary>
    private GameObject m_blueEffect = null;
    private GameObject m_purpleEffect = null;
    private GameObject m_smallEffect = null;
    /// <summary>
    /// Set by FlapCard for each card and consumed in the CardFlaping branch, so that card's effect2
    /// container is switched on only once.
    /// </summary>
    private bool m_bSmallEffectStart = false;
    private UILabel coinfree;
    private UILabel coin1;
    private UILabel coin10;
    private UILabel diamondfree;
    private UILabel diamond1;
    private UILabel diamond10;
    private UILabel onecost;
    private UILabel tencost;
    /// <summary>
    /// Timer shared by every timed step. Each branch adds Time.deltaTime, and each change of
    /// m_eDCSTstep resets it to 0.
    /// </summary>
    private float m_fTime = 0f;
    public eDrawCardStep m_eDCSTstep = eDrawCardStep.eDCS_Init;
    /// <summary>
    /// Record which face of each prepare card is showing (true means face 2). OnConfirm saves and
    /// restores them across Init.
    /// </summary>
    private bool m_bCoinFlap = false;
    private bool m_bDiamondFlap = false;
    private bool m_bHolyFlap = false;
    /// <summary>
    /// Index into m_templatelist of the card being revealed. OnLoadEffect resets it to 0 when
    /// drawing starts, and it can step one past the last entry to end the reveal.
    /// </summary>
    private byte m_CardIndex;
    private UILabel m_lbPetName;
    private UILabel m_lbDescription;
    private UILabel m_lbTips;
    private GameObject m_EffectBg = null;
    private GameObject m_EffectBgCopy;
    private UILabel m_lbcoinTime;
    private UILabel m_lbdiamondTime;

    /// <summary>
    /// Cached tween components for each result slot. Awake fills m_tentweenUI from item0 to item9,
    /// and m_onetweenUI holds the single entry for the one-card layout.
    /// </summary>
    private List<stTweenUI> m_tentweenUI = new List<stTweenUI>();
    private List<stOneTweenUI> m_onetweenUI = new List<stOneTweenUI>();
    private sdItemIcon_1[] petIcon = new sdItemIcon_1[4];

    /// <summary>
    /// Pet ids (template id % 1000) obtained as new pets through this panel. hasPet searches it,
    /// and OnBuyPetAck only ever appends to it.
    /// </summary>
    public List<uint> m_petlst = new List<uint>();

    /// <summary>
    /// Buy type of the latest ack. FlapContinue and the ball-effect choice in OnBuyPetAck read it.
    /// </summary>
    public HeaderProto.EBuyPetType m_buyType = HeaderProto.EBuyPetType.EBuyPetType_Cheap;
    /// <summary>
    /// Results of the latest ack in reveal order. Its Count (1, 6 or 10) selects the layout and
    /// branches in Update, DealingCard and FlapCard.
    /// </summary>
    private List<stItem> m_templatelist = new List<stItem>();

    /// <summary>
    /// Starts at 1 so the first Update already passes the one-second threshold and refreshes coin
    /// and diamond prices immediately.
    /// </summary>
    private float m_fInterval = 1f;

    /// <summary>
    /// Sound flags are armed when a step begins and cleared after the sound plays, so each sound
    /// plays once per step. Being static, they are shared by every instance of the panel.
    /// </summary>
    private static bool ms_bDealCardSound = false;
    private static float ms_fDealOneCardSoundTime = 0.5f;
    private static float ms_fDealTenCardSoundTime = 1.0f;
    private static bool ms_bCardShowSound = false;
    private static bool ms_bPetSound = false;
    private static float ms_fCardShowSoundTime = 0.5f;
    private static float ms_fPetSoundTime = 1.5f;
    /// <summary>
    /// Card scale restored for each of the ten slots in DealingCard. It matches the 0.8 that
    /// OnBuyPetAck gives multi-card slots.
    /// </summary>
    private static Vector3 ms_tenCardScale = new Vector3(0.8f, 0.8f, 0.8f);

    /// <summary>
    /// Caches every widget the panel drives. The hierarchy is found under a GameObject named
    /// MagicTowerPanel2(Clone); if no such object exists, GameObject.Find returns null and the
    /// .transform access throws, as does any missing child name below.
    /// </summary>
    void Awake()
    {
        Transform parent = GameObject.Find("MagicTowerPanel2(Clone)").transform;
        m_PrepareDraw = parent.FindChild("prepare").gameObject;
        m_DrawResult = parent.FindChild("drawresult").gameObject;
        m_Drawing = parent.FindChild("drawing").gameObject;
        m_CardShow = parent.FindChild("cardshow").gameObject;
        m_effect1 = m_CardShow.transform.FindChild("effect1").gameObject;
        m_effect2 = m_CardShow.transform.FindChild("effect2").gameObject;
        m_mofaqiu = m_Drawing.transform.FindChild("mofaqiu").gameObject;
        m_drawCharacter= m_Drawing.transform.FindChild("character").GetComponent<UISprite>();
        m_lbPetName = m_CardShow.transform.FindChild("nameWdg").FindChild("Label_name").GetComponent<UILabel>();
        m_lbDescription = m_CardShow.transform.FindChild("nameWdg").FindChild("Label_description").GetComponent<UILabel>();

        m_coin1 = m_PrepareDraw.transform.FindChild("Sprite_coin1").gameObject;
        m_coin2 = m_PrepareDraw.transform.FindChild("Sprite_coin2").gameObject;
        m_diamond1 = m_PrepareDraw.transform.FindChild("Sprite_diamond1").gameObject;
        m_diamond2 = m_PrepareDraw.transform.FindChild("Sprite_diamond2").gameObject;
        m_holy1 = m_PrepareDraw.transform.FindChild("Sprite_holy1").gameObject;
        m_holy2 = m_PrepareDraw.transform.FindChild("Sprite_holy2").gameObject;
        // Four icon slots on the holy card's face 2. RefreshHoly2 fills them from the Icon1 to
        // Icon4 columns of today's holy row.
        petIcon[0] = m_holy2.transform.FindChild("Sprite_week/week0").GetComponent<sdItemIcon_1>();
        petIcon[1] = m_holy2.transform.FindChild("Sprite_today/today0").GetComponent<sdItemIcon_1>();
        petIcon[2] = m_holy2.transform.FindChild("Sprite_today/today1").GetComponent<sdItemIcon_1>();
        petIcon[3] = m_holy2.transform.FindChild("Sprite_today/today2").GetComponent<sdItemIcon_1>();
        // Tip labels on face 1 of the coin and diamond cards. RefreshCoin and RefreshDiamond copy
        // the free-count or countdown text into them.
        m_lbcoinTime = m_coin1.transform.FindChild("Sprite_tips").FindChild("Label").GetComponent<UILabel>();
        m_lbdiamondTime = m_diamond1.transform.FindChild("Sprite_tips").FindChild("Label").GetComponent<UILabel>();

        m_onecard = m_DrawResult.transform.FindChild("Sprite_one").gameObject;
        m_tencard = m_DrawResult.transform.FindChild("Sprite_ten").gameObject;
        m_Continue = m_DrawResult.transform.FindChild("continue").gameObject;
        m_lbTips = m_Continue.transform.FindChild("Label").GetComponent<UILabel>();
        onecosttype = m_Continue.transform.FindChild("bg_moneyone").FindChild("icon_money").GetComponent<UISprite>();
        tencosttype = m_Continue.transform.FindChild("bg_moneyten").FindChild("icon_money").GetComponent<UISprite>();

        coinfree = m_coin2.transform.FindChild("Label_freetimes").GetComponent<UILabel>();
        coin1 = m_coin2.transform.FindChild("bg_money").FindChild("label_money").GetComponent<UILabel>();
        coin10 = m_coin2.transform.FindChild("bg_money2").FindChild("label_money").GetComponent<UILabel>();
        diamondfree = m_diamond2.transform.FindChild("Label_freetimes").GetComponent<UILabel>();
        diamond1 = m_diamond2.transform.FindChild("bg_money").FindChild("label_money").GetComponent<UILabel>();
        diamond10 = m_diamond2.transform.FindChild("bg_money2").FindChild("label_money").GetComponent<UILabel>();
        onecost = m_Continue.transform.FindChild("bg_moneyone").FindChild("label_money").GetComponent<UILabel>();
        tencost = m_Continue.transform.FindChild("bg_moneyten").FindChild("label_money").GetComponent<UILabel>();

        // Requests the three templates with no ack attached. Their callbacks reach OnEffectLoad,
        // which does nothing at this point because m_bNeedBuyPetAck is still false.
        LoadEffect(m_blueEffect, "Effect/MainChar/FX_UI/$Fx_Chouka/Fx_Chouka_Languang.prefab", "blueEffect", null);
        LoadEffect(m_purpleEffect, "Effect/MainChar/FX_UI/$Fx_Chouka/Fx_Chouka_Ziguang.prefab", "purpleEffect", null);
        LoadEffect(m_smallEffect, "Effect/MainChar/FX_UI/$Fx_Chouka/Fx_Chouka_Xiaoshan.prefab", "smallEffect", null);

        // Each slot item0 to item9 must contain item_Y with card, item, effect and effect2
        // children carrying the tween components read here.
        for (int i = 0; i < 10; ++i)
        {
            stTweenUI tweenUI = new stTweenUI();
            Transform trans = m_tencard.transform.FindChild("item" + i.ToString());
            TweenPosition tweenPos = trans.GetComponent<TweenPosition>();
            tweenUI.item_pos = tweenPos;

            Transform tweenY = trans.FindChild("item_Y");
            TweenPosition tweenYPos = tweenY.GetComponent<TweenPosition>();
            tweenUI.item_y_pos = tweenYPos;

            trans = tweenY.FindChild("card");
            TweenRotation tweenRotate = trans.GetComponent<TweenRotation>();
            tweenUI.card_rotate = tweenRotate;

            TweenScale tweenScale = trans.GetComponent<TweenScale>();
            tweenUI.card_scale = tweenScale;

            sdUIObjectRotation objRotate = trans.GetComponent<sdUIObjectRotation>();
            tweenUI.card_objrotate = objRotate;

            trans = tweenY.FindChild("item");
            tweenScale = trans.GetComponent<TweenScale>();
            tweenUI.item_scale = tweenScale;

            tweenUI.effect_scale = tweenY.FindChild("effect").GetComponent<TweenScale>();
            tweenUI.effect1_scale = tweenY.FindChild("effect2").GetComponent<TweenScale>();

            m_tentweenUI.Add(tweenUI);
        }
        stOneTweenUI tweenUI1 = new stOneTweenUI();
        Transform trans1 = m_onecard.transform.FindChild("item0");
        Transform tweenY1 = trans1.FindChild("item_Y");
        Transform trans2 = tweenY1.FindChild("card");
        // The single card has several TweenScale components, stored by their tweenGroup value.
        // DealingCard plays groups 0 and 1 for the deal-in, and FlapCard plays groups 2 and 3 for
        // the flip.
        TweenScale[] tweenScale1 = trans2.GetComponents<TweenScale>();
        for (int k = 0; k < tweenScale1.Length; k++)
        {
            tweenUI1.card_scale[tweenScale1[k].tweenGroup] = tweenScale1[k];
        }

        sdUIObjectRotation objRotate1 = trans2.GetComponent<sdUIObjectRotation>();
        tweenUI1.card_objrotate = objRotate1;

        trans1 = tweenY1.FindChild("item");
        TweenScale tweenScale2 = trans1.GetComponent<TweenScale>();
        tweenUI1.item_scale = tweenScale2;
        tweenUI1.effect_scale = tweenY1.FindChild("effect").GetComponent<TweenScale>();
        tweenUI1.effect1_scale = tweenY1.FindChild("effect2").GetComponent<TweenScale>();

        tweenUI1.sprite_title = m_onecard.transform.FindChild("Sprite_title").GetComponent<TweenScale>();
        m_onetweenUI.Add(tweenUI1);

        // Template for the background that CloneEffectBg copies into m_CardShow whenever a pet is
        // shown.
        m_EffectBg = parent.FindChild("EffectBg").gameObject;
    }

    /// <summary>
    /// Returns the panel to the prepare view with face 1 of every card showing and no step in
    /// progress. The coin card keeps a Z rotation of 90, which its flips in Update preserve. It
    /// clears the three flap flags, which is why OnConfirm saves them before calling it.
    /// </summary>
    public void Init()
    {                
        m_coin1.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
        m_coin1.SetActive(true);
        m_diamond1.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        m_diamond1.SetActive(true);
        m_holy1.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
        m_holy1.SetActive(true);

        m_coin2.SetActive(false);
        m_diamond2.SetActive(false);
        m_holy2.SetActive(false);

        m_PrepareDraw.SetActive(true);
        m_DrawResult.SetActive(false);
        m_Drawing.SetActive(false);
        m_CardShow.SetActive(false);

        OnCloseCardShow();

        m_bCoinFlap = false;
        m_bDiamondFlap = false;
        m_bHolyFlap = false;

        m_eDCSTstep = eDrawCardStep.eDCS_Init;

        // Only the holy face is refreshed here. Coin and diamond prices are kept current by the
        // one-second timer at the end of Update.
        RefreshHoly1();
    }
    
    /// <summary>
    /// Handles exactly one step branch per frame, then runs the price-refresh timer whatever the
    /// step is.
    /// </summary>
    void Update()
    {
        if (m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapIn)
        {
            // The angle is computed before deltaTime is added, so face 1 turns from 0 to -90
            // degrees around Y; at m_fTime 0.125 it is at -45. Once 0.25 s has passed, face 1 is
            // hidden and face 2 appears edge-on at 90 degrees, so the turn continues without a
            // visible jump.
            m_coin1.transform.localRotation = Quaternion.Euler(0f, -m_fTime * 90f / ms_flapTime, 90f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_coin1.SetActive(false);
                m_coin2.SetActive(true);
                m_coin2.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);

                m_eDCSTstep = eDrawCardStep.eDCS_CoinFlapOut;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapOut)
        {
            // Face 2 turns from 90 down to 0 over 0.25 s. Because the last sample lags one frame,
            // the angle is set to exactly 0 when the step ends.
            m_coin2.transform.localRotation = Quaternion.Euler(0f, 90f - 90f / ms_flapTime * m_fTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_coin2.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

                m_eDCSTstep = eDrawCardStep.eDCS_FlapOver;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapIn)
        {
            // The holy and diamond flips use the same formulas as the coin flip but without the
            // coin's Z offset of 90.
            m_holy1.transform.localRotation = Quaternion.Euler(0f, -m_fTime * 90f / ms_flapTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_holy1.SetActive(false);
                m_holy2.SetActive(true);
                m_holy2.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);

                m_eDCSTstep = eDrawCardStep.eDCS_HolyFlapOut;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapOut)
        {
            m_holy2.transform.localRotation = Quaternion.Euler(0f, 90f - 90f / ms_flapTime * m_fTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_holy2.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

                m_eDCSTstep = eDrawCardStep.eDCS_FlapOver;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapIn)
        {
            m_diamond1.transform.localRotation = Quaternion.Euler(0f, -m_fTime * 90f / ms_flapTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_diamond1.SetActive(false);
                m_diamond2.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
                m_diamond2.SetActive(true);

                m_eDCSTstep = eDrawCardStep.eDCS_DiamondFlapOut;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapOut)
        {
            m_diamond2.transform.localRotation = Quaternion.Euler(0f, 90f - 90f / ms_flapTime * m_fTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_diamond2.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

                m_eDCSTstep = eDrawCardStep.eDCS_FlapOver;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapIn)
        {
            // Reverse flip: face 2 turns from 0 to -90, then face 1 is shown at -90 and turns back
            // to 0 in the matching FlapOut step.
            m_coin2.transform.localRotation = Quaternion.Euler(0f, -90f / ms_flapTime * m_fTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_coin2.SetActive(false);
                m_coin1.transform.localRotation = Quaternion.Euler(0f, -90f, 90f);
                m_coin1.SetActive(true);

                m_eDCSTstep = eDrawCardStep.eDCS_Coin2FlapOut;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapOut)
        {
            m_coin1.transform.localRotation = Quaternion.Euler(0f, -90f + 90f / ms_flapTime * m_fTime, 90f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_coin2.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

                m_eDCSTstep = eDrawCardStep.eDCS_FlapOver;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapIn)
        {
            m_diamond2.transform.localRotation = Quaternion.Euler(0f, -90f / ms_flapTime * m_fTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_diamond2.SetActive(false);
                m_diamond1.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
                m_diamond1.SetActive(true);

                m_eDCSTstep = eDrawCardStep.eDCS_Diamond2FlapOut;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapOut)
        {
            m_diamond1.transform.localRotation = Quaternion.Euler(0f, -90f + 90f / ms_flapTime * m_fTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_diamond2.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

                m_eDCSTstep = eDrawCardStep.eDCS_FlapOver;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapIn)
        {
            m_holy2.transform.localRotation = Quaternion.Euler(0f, -90f / ms_flapTime * m_fTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_holy2.SetActive(false);
                m_holy1.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
                m_holy1.SetActive(true);

                m_eDCSTstep = eDrawCardStep.eDCS_Holy2FlapOut;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapOut)
        {
            m_holy1.transform.localRotation = Quaternion.Euler(0f, -90f + 90f / ms_flapTime * m_fTime, 0f);

            m_fTime += Time.deltaTime;
            if (m_fTime > ms_flapTime)
            {
                m_holy2.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);

                m_eDCSTstep = eDrawCardStep.eDCS_FlapOver;
                m_fTime = 0f;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_Drawing)
        {
            // m_fTime is not reset in this branch. DealingCard resets it and changes the step, so
            // the hand-off to the result view happens on a single frame.
            m_fTime += Time.deltaTime;
            if (m_fTime > ms_drawingTime)
            {
                m_Drawing.SetActive(false);
                m_DrawResult.SetActive(true);

                DealingCard();
            }
            else if (m_fTime > ms_drawingTime - 1.5f)
            {
                Color tmpColor = m_drawCharacter.color;
                // Alpha falls linearly during the last 1.5 s: at m_fTime 1.75 it is 1 - (1.75 -
                // 2.5 + 1.5) / 1.5 = 0.5, and at 2.5 it reaches 0.
                m_drawCharacter.color = new Color(tmpColor.r, tmpColor.g, tmpColor.b, 1f - (m_fTime - ms_drawingTime + 1.5f) / 1.5f);
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_DrawingEnd)
        {
            m_fTime += Time.deltaTime;
            // The branch is chosen by how many results there are. A count other than 1, 6 or 10
            // matches none of the branches, and the step stays in DrawingEnd.
            if (m_templatelist.Count == 1)
            {
                // The deal sound fires once at 0.5 s and the first flip follows at 0.9 s. FlapCard
                // moves the step to CardFlaping, so this branch stops running.
                if (ms_bDealCardSound && m_fTime > ms_fDealOneCardSoundTime)
                {
                    ms_bDealCardSound = false;
                    Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/card_appear.wav");
                }
                if (m_fTime > ms_onedrawingEnd)
                {
                    FlapCard(m_CardIndex);
                }
            }
            else if (m_templatelist.Count == 10)
            {
                // For ten cards, the sound plays at 1.0 s and the first flip comes at 3.4 s, after
                // the ten slot tweens started by DealingCard have had time to run.
                if (ms_bDealCardSound && m_fTime > ms_fDealTenCardSoundTime)
                {
                    ms_bDealCardSound = false;
                    Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_3/ten_card.wav");
                }
                if (m_fTime > ms_tendrawingEnd)
                {
                    FlapCard(m_CardIndex);
                }
            }
            else if(m_templatelist.Count == 6)
            {
                // Six results skip the timed wait: SetCardPos lays out the grid and calls
                // FlapCard, which leaves DrawingEnd on the same frame.
                SetCardPos();
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_CardShowing)
        {
            // A pet card stays in this step until CardShowOver is called; the branch only times
            // two one-shot sounds, at 0.5 s and 1.5 s.
            m_fTime += Time.deltaTime;
            if (ms_bCardShowSound && m_fTime > ms_fCardShowSoundTime)
            {
                ms_bCardShowSound = false;
                Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/one_pet.wav");
            }
            if (ms_bPetSound && m_fTime > ms_fPetSoundTime)
            {
                ms_bPetSound = false;
                if (m_templatelist[m_CardIndex].bPet)
                {
                    // Pet voices are keyed by the pet id, templateID % 1000, the same id used by
                    // hasPet and LoadPetModel. A converted duplicate has bPet false and plays no
                    // voice.
                    Singleton<sdUICharacter>.Instance.PlayPetVoice(m_templatelist[m_CardIndex].templateID % 1000);
                }
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_CardShowingEnd)
        {
            m_fTime += Time.deltaTime;
            // Pause after a pet showcase before the next card: 0.8 s with several results, 1.3 s
            // with one.
            bool bOne = m_templatelist.Count == 1?true:false;
            if ((m_fTime > 0.8f && !bOne) || (m_fTime > 1.3f && bOne))
            {
                m_CardIndex++;
                FlapCard(m_CardIndex);
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_CardFlaping)
        {
            m_fTime += Time.deltaTime;
            // The wait is 0.34 s when there are several results and 1 s when there is one.
            if ((m_fTime > ms_tenflapcardTime && m_templatelist.Count > 1) || (m_fTime > ms_oneflapcardTime && m_templatelist.Count == 1))
            {
                if (m_CardIndex < m_templatelist.Count)
                {
                    GameObject parent = (m_templatelist.Count == 1) ? m_onecard : m_tencard;

                    // A pet card opens the showcase and waits for CardShowOver. Any other card is
                    // revealed here, and the next card is flipped straight away.
                    if (m_templatelist[m_CardIndex].petcard)
                    {
                        m_eDCSTstep = eDrawCardStep.eDCS_CardShowing;
                        m_fTime = 0f;
                        ms_bCardShowSound = true;
                        ms_bPetSound = true;
                        LoadPetModel(m_templatelist[m_CardIndex].templateID);
                    }
                    else
                    {
                        Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/one_item.wav");
                        if (m_templatelist.Count == 1)
                        {
                            if (m_bSmallEffectStart)
                            {
                                m_bSmallEffectStart = false;
                                // For a single result, effect2 is switched on, and the effect
                                // container is set to scale 0 and activated, so the scale tween
                                // started by OpenItem grows it from nothing.
                                parent.transform.FindChild("item" + m_CardIndex.ToString()).FindChild("item_Y").FindChild("effect2").gameObject.SetActive(true);
                                parent.transform.FindChild("item" + m_CardIndex.ToString()).FindChild("item_Y").FindChild("effect").localScale = Vector3.zero;
                                parent.transform.FindChild("item" + m_CardIndex.ToString()).FindChild("item_Y").FindChild("effect").gameObject.SetActive(true);
                            }
                        }
                        else
                        {
                            if (m_bSmallEffectStart)
                            {
                                m_bSmallEffectStart = false;
                                parent.transform.FindChild("item" + m_CardIndex.ToString()).FindChild("item_Y").FindChild("effect2").gameObject.SetActive(true);
                            }
                        }

                        // Advances to the next card. After the last card the index equals Count,
                        // no further flip is started, and the check below ends the reveal.
                        m_CardIndex++;
                        if (m_CardIndex < m_templatelist.Count)
                        {
                            FlapCard(m_CardIndex);
                        }
                    }
                }
            }

            // This check runs every frame, not only after the wait. It also catches the case where
            // FlapCard was called past the end from CardShowingEnd, so after the last pet showcase
            // closes the step moves on one frame later.
            if (m_CardIndex >= m_templatelist.Count)
            {
                m_eDCSTstep = eDrawCardStep.eDCS_FlapContinue;
            }
        }
        else if (m_eDCSTstep == eDrawCardStep.eDCS_FlapContinue)
        {
            // Item colliders are enabled only now; OnBuyPetAck disabled them so results cannot be
            // tapped during the reveal.
            for (int i = 0; i < m_templatelist.Count; ++i)
            {
                GameObject parent = (m_templatelist.Count == 1) ? m_onecard : m_tencard;
                Transform trans = parent.transform.FindChild("item" + i.ToString()).FindChild("item_Y").FindChild("item");
                trans.GetComponent<BoxCollider>().enabled = true;
            }
            m_Continue.SetActive(true);
            // Holy6 shows only the single repeat button, with a different word sprite and size,
            // and hides the tips label and the ten-draw price. Every other type shows both
            // buttons.
            if (m_buyType == HeaderProto.EBuyPetType.EBuyPetType_Holy6)
            {
                m_Continue.transform.FindChild("petcard_againten").gameObject.SetActive(false);
                UISprite petcard_againone_word = m_Continue.transform.FindChild("petcard_againone/word").GetComponent<UISprite>();
                petcard_againone_word.spriteName = "zh";
                petcard_againone_word.width = 72;
                petcard_againone_word.height = 32;
                m_Continue.transform.FindChild("Label").gameObject.SetActive(false);
                m_Continue.transform.FindChild("bg_moneyten").gameObject.SetActive(false);
            }
            else
            {
                m_Continue.transform.FindChild("petcard_againten").gameObject.SetActive(true);
                UISprite petcard_againone_word = m_Continue.transform.FindChild("petcard_againone/word").GetComponent<UISprite>();
                petcard_againone_word.spriteName = "12";
                petcard_againone_word.width = 112;
                petcard_againone_word.height = 32;
                m_Continue.transform.FindChild("Label").gameObject.SetActive(true);
                m_Continue.transform.FindChild("bg_moneyten").gameObject.SetActive(true);
            }
            m_eDCSTstep = eDrawCardStep.eDCS_Over;
        }

        // 倒计时的问题，兼容pause界面的问题
        m_fInterval += Time.unscaledDeltaTime;
        // Subtracting 1 rather than zeroing keeps the refresh on a one-second cadence: 1.3 becomes
        // 0.3, so the next refresh comes 0.7 s later.
        if (m_fInterval > 1.0f)
        {
            m_fInterval -= 1.0f;
            RefreshCoin();
            RefreshDiamond();
        }
    }

    /// <summary>
    /// Fills face 1 of the holy card from today's holy row. Below the row's VIP level it hides the
    /// price and shows the VIP requirement tip; otherwise it shows the price, with the original
    /// price beside it when a discount applies. With no row for today nothing changes.
    /// </summary>
    public void RefreshHoly1()
    {
        sdHashtable subTable = GetHolySubTable();
        if (subTable != null)
        {
            int oldCostcoin = (int)subTable["Price"];
            int discount = (int)subTable["Discount"];
            int vipLevel = (int)subTable["VIPLevel"];
            if (Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel < vipLevel)
            {
                m_holy1.transform.FindChild("bg_money").gameObject.SetActive(false);
                UILabel lb = m_holy1.transform.FindChild("Sprite_tips/Label").GetComponent<UILabel>();
                lb.text = "需VIP" + vipLevel + "開啟";
                m_holy1.transform.FindChild("Sprite_tips").gameObject.SetActive(true);
                m_holy1.transform.FindChild("petcard_diamond").gameObject.SetActive(false);
            }
            else
            {
                m_holy1.transform.FindChild("Sprite_tips").gameObject.SetActive(false);
                m_holy1.transform.FindChild("bg_money").gameObject.SetActive(true);
                m_holy1.transform.FindChild("petcard_diamond").gameObject.SetActive(true);
                UILabel lb = m_holy1.transform.FindChild("bg_money/label_money").GetComponent<UILabel>();
                GameObject priceNormal = m_holy1.transform.FindChild("bg_money/PriceNormal").gameObject;
                if (discount != 0)
                {
                    priceNormal.SetActive(true);
                    // Discount is applied in thousandths and rounded down: price 200 with discount
                    // 800 gives floor(200 * 800 * 0.001) = 160. GetCost with id 6 then applies any
                    // running activity percentage on top.
                    discount = (int)Mathf.FloorToInt(oldCostcoin * discount * 0.001f);
                    priceNormal.GetComponent<UILabel>().text = oldCostcoin.ToString();
                    lb.text = GetCost((uint)discount, 6).ToString();
                }
                else
                {
                    priceNormal.SetActive(false);
                    lb.text = GetCost((uint)oldCostcoin, 6).ToString();
                }
                // The holy activity badge uses the same id 6 that GetCost uses for holy prices.
                bool inAct = sdConfDataMgr.Instance().IsInActivityBuyFavorable(6);
                GameObject dicount = m_holy1.transform.FindChild("bg_money/dicount").gameObject;
                if (inAct)
                {
                    dicount.SetActive(true);
                }
                else
                {
                    dicount.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Applies the activity percentage for a buy id when that activity is running, and otherwise
    /// returns the cost unchanged. The ids used across this class are 2 and 3 for coin single and
    /// ten, 4 and 5 for diamond single and ten, and 6 for holy.
    /// </summary>
    public int GetCost(uint cost, int buyType)
    {
        int realCost = 0;
        int disCount = 0;
        bool inAct = sdConfDataMgr.Instance().IsInActivityBuyFavorable(buyType);
        if (inAct)
        {
            disCount = sdConfDataMgr.Instance().GetCalParaPercentByType(buyType);
            // uint times int is computed as long, divided as float and truncated by the cast: cost
            // 300 at 80 gives 240, and cost 99 at 85 gives 84.15, which becomes 84.
            realCost = (int)(cost * disCount / 100.0f);
        }                
        else
        {
            realCost = (int)cost;
        }

        return realCost;
    }

    /// <summary>
    /// Updates face 2 of the coin card: activity badges for ids 2 and 3, the single-draw price or
    /// the free label, the free-count or countdown line, and the ten-draw price. Update calls it
    /// every second, and OnCoinClick calls it once so the face is current as it turns.
    /// </summary>
    public void RefreshCoin()
    {
        bool inAct = sdConfDataMgr.Instance().IsInActivityBuyFavorable(2);
        GameObject dicount = m_coin2.transform.FindChild("bg_money").FindChild("dicount").gameObject;
        if (inAct)
        {
            dicount.SetActive(true);
        }
        else
        {
            dicount.SetActive(false);
        }

        inAct = sdConfDataMgr.Instance().IsInActivityBuyFavorable(3);
        GameObject dicount2 = m_coin2.transform.FindChild("bg_money2").FindChild("dicount").gameObject;
        if (inAct)
        {
            dicount2.SetActive(true);
        }
        else
        {
            dicount2.SetActive(false);
        }

        // A remaining time of zero means no cooldown, so the free label depends only on whether
        // free draws remain today.
        if (Singleton<sdMallManager>.Instance.PetRemainTimeCheap == 0)
        {
            if (Singleton<sdMallManager>.Instance.PetRemainCount != 0)
            {
                coin1.text = "免費";
                // The remaining count is shown against a fixed total of 5.
                coinfree.text = "免費次數：" + Singleton<sdMallManager>.Instance.PetRemainCount + "/" + 5;
                // The discount badge is hidden while the single draw is free.
                dicount.SetActive(false);
            }
            else
            {
                coinfree.text = "今日免費次數已用完";
                coin1.text = GetCost(sdMallManager.coincost, 2).ToString();
            }
            coin10.text = GetCost(sdMallManager.coin10cost, 3).ToString();
        }
        else
        {
            coin1.text = GetCost(sdMallManager.coincost, 2).ToString();
            long remainTime = Singleton<sdMallManager>.Instance.PetRemainTimeCheap;
            // Remaining time arrives in milliseconds. Anything below 1000 ms truncates to 0
            // seconds and is treated as free.
            int timeSeconds = (int)(remainTime / 1000);
            if (timeSeconds <= 0)
            {
                coinfree.text = "免費次數：" + Singleton<sdMallManager>.Instance.PetRemainCount + "/" + 5;
                coin1.text = "免費";
                dicount.SetActive(false);
            }
            else
            {
                int timeHour = timeSeconds / 3600;
                timeSeconds = timeSeconds - timeHour * 3600;
                int timeMinute = timeSeconds / 60;
                int timeSecond = timeSeconds % 60;
                // Example: 3725000 ms gives 3725 s, then 1 hour with 125 s left, then 2 minutes
                // and 5 seconds, shown as 01:02:05. D2 is a minimum width, so 100 hours or more
                // prints three hour digits.
                string timeStr = timeHour.ToString("D2") + ":" + timeMinute.ToString("D2") + ":" + timeSecond.ToString("D2");
                string sstr = "後免費";
                string whole = timeStr + sstr;
                coinfree.text = whole;
            }
            coin10.text = GetCost(sdMallManager.coin10cost, 3).ToString();
        }

        // The tip on face 1 mirrors face 2's free text, and its parent is hidden when that text is
        // empty.
        m_lbcoinTime.gameObject.transform.parent.gameObject.SetActive(coinfree.text.Length != 0);
        m_lbcoinTime.text = coinfree.text;
    }


    /// <summary>
    /// Sets the four pet icons on holy face 2 from the Icon1 to Icon4 columns of today's row,
    /// leaving them unchanged when there is no row.
    /// </summary>
    public void RefreshHoly2()
    {
        sdHashtable subTable = GetHolySubTable();
        if (subTable != null)
        {
            petIcon[0].SetInfo((ulong)((int)subTable["Icon1"]));
            petIcon[1].SetInfo((ulong)((int)subTable["Icon2"]));
            petIcon[2].SetInfo((ulong)((int)subTable["Icon3"]));
            petIcon[3].SetInfo((ulong)((int)subTable["Icon4"]));
        }
    }

    /// <summary>
    /// Returns the first row of the holy-pet shop table whose Month and Day match the server date;
    /// the year is ignored. Null means no holy offer today, and callers then skip both the VIP
    /// check and the price display.
    /// </summary>
    public static sdHashtable GetHolySubTable()
    {
        System.DateTime dateTime = Singleton<sdGlobalDatabase>.Instance.ServerDateTime;
        sdHashtable superTable = sdConfDataMgr.Instance().GetTable("dmdsshopconfig.shop_holypets");
        for (int i = 0; i < superTable.Count; i++)
        {
            sdHashtable subTable = superTable.ValueByIndex(i) as sdHashtable;
            if (dateTime.Month == (int)subTable["Month"] && dateTime.Day == (int)subTable["Day"])
            {
                return subTable;
            }
        }
        return null;
    }

    /// <summary>
    /// Same layout as RefreshCoin for the diamond card with ids 4 and 5, except that there is no
    /// daily count. It also writes m_bDiamondFree, which OnOnceagain reads to let a free single
    /// diamond draw through without a cash check.
    /// </summary>
    public void RefreshDiamond()
    {
        bool inAct = sdConfDataMgr.Instance().IsInActivityBuyFavorable(4);
        GameObject dicount = m_diamond2.transform.FindChild("bg_money").FindChild("dicount").gameObject;
        if (inAct)
        {
            dicount.SetActive(true);
        }
        else
        {
            dicount.SetActive(false);
        }

        inAct = sdConfDataMgr.Instance().IsInActivityBuyFavorable(5);
        GameObject dicount2 = m_diamond2.transform.FindChild("bg_money2").FindChild("dicount").gameObject;
        if (inAct)
        {
            dicount2.SetActive(true);
        }
        else
        {
            dicount2.SetActive(false);
        }

        if (Singleton<sdMallManager>.Instance.PetRemainTimeExpensive == 0)
        {
            diamond1.text = "免費";
            diamondfree.text = "本次免費";
            diamond10.text = GetCost(sdMallManager.diamond10cost, 5).ToString();
            Singleton<sdMallManager>.Instance.m_bDiamondFree = true;
            dicount.SetActive(false);
        }
        else
        {
            diamond1.text = GetCost(sdMallManager.diamondcost, 4).ToString();
            long remainTime = Singleton<sdMallManager>.Instance.PetRemainTimeExpensive;
            int timeSeconds = (int)(remainTime / 1000);
            if (timeSeconds <= 0)
            {
                diamondfree.text = "本次免費";
                diamond1.text = "免費";
                Singleton<sdMallManager>.Instance.m_bDiamondFree = true;
                dicount.SetActive(false);
            }
            else
            {
                int timeHour = timeSeconds / 3600;
                timeSeconds = timeSeconds - timeHour * 3600;
                int timeMinute = timeSeconds / 60;
                int timeSecond = timeSeconds % 60;
                string timeStr = timeHour.ToString("D2") + ":" + timeMinute.ToString("D2") + ":" + timeSecond.ToString("D2");
                string sstr = "後免費";
                string whole = timeStr + sstr;
                diamondfree.text = whole;
                Singleton<sdMallManager>.Instance.m_bDiamondFree = false;
            }
            diamond10.text = GetCost(sdMallManager.diamond10cost, 5).ToString();
        }

        m_lbdiamondTime.gameObject.transform.parent.gameObject.SetActive(diamondfree.text.Length != 0);
        m_lbdiamondTime.text = diamondfree.text;
    }

    /// <summary>
    /// Turns the coin card to face 2. Flips of the other cards block it, and so does its own
    /// FlapIn, so repeated clicks do not restart the turn. Refreshing here gives face 2 correct
    /// text as it appears instead of up to a second later.
    /// </summary>
    public void OnCoinClick()
    {
        if (m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapIn)
        {
            return;
        }

        m_eDCSTstep = eDrawCardStep.eDCS_CoinFlapIn;
        m_fTime = 0f;
        m_bCoinFlap = true;

        RefreshCoin();
    }

    /// <summary>
    /// Turns the coin card back to face 1. Only flips of the other two cards block it.
    /// </summary>
    public void OnCoin2Click()
    {
        if (m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapOut)
        {
            return;
        }

        m_eDCSTstep = eDrawCardStep.eDCS_Coin2FlapIn;
        m_fTime = 0f;
        m_bCoinFlap = false;
    }

    /// <summary>
    /// Turns the diamond card back to face 1. Only coin and holy flips block it.
    /// </summary>
    public void OnDiamond2Click()
    {
        if (m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapOut)
        {
            return;
        }

        m_eDCSTstep = eDrawCardStep.eDCS_Diamond2FlapIn;
        m_fTime = 0f;
        m_bDiamondFlap = false;
    }

    /// <summary>
    /// Turns the diamond card to face 2, blocked by coin and holy flips and by its own FlapIn; the
    /// refresh fills face 2 before it shows.
    /// </summary>
    public void OnDiamondClick()
    {
        if (m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapOut ||
             m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_HolyFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Holy2FlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapIn)
        {
            return;
        }

        m_eDCSTstep = eDrawCardStep.eDCS_DiamondFlapIn;
        m_fTime = 0f;
        m_bDiamondFlap = true;

        RefreshDiamond();
    }

    /// <summary>
    /// Opening the holy card first checks today's VIP level and shows a message instead of flipping
    /// when it is too low. With no row for today the check is skipped. RefreshHoly2 loads the pet
    /// icons for face 2.
    /// </summary>
    public void OnHolyClick()
    {
        sdHashtable subTable = GetHolySubTable();
        if (subTable != null)
        {
            int vipLevel = (int)subTable["VIPLevel"];
            if (Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel < vipLevel)
            {
                Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("holy"), vipLevel), MSGCOLOR.Yellow);
                return;
            }
        }
        if (m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapOut ||
             m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapIn)
        {
            return;
        }

        m_eDCSTstep = eDrawCardStep.eDCS_HolyFlapIn;
        m_fTime = 0f;
        m_bHolyFlap = true;
        RefreshHoly2();
    }
    /// <summary>
    /// Turns the holy card back to face 1 and refreshes its price, since the VIP level or activity
    /// may have changed.
    /// </summary>
    public void OnHoly2Click()
    {
        if (m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_CoinFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Coin2FlapOut ||
             m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_DiamondFlapOut ||
            m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapIn ||
            m_eDCSTstep == eDrawCardStep.eDCS_Diamond2FlapOut)
        {
            return;
        }

        m_eDCSTstep = eDrawCardStep.eDCS_Holy2FlapIn;
        m_fTime = 0f;
        m_bHolyFlap = false;

        RefreshHoly1();
    }

    /// <summary>
    /// Checks the player can afford the chosen draw before sending the buy request; on failure it
    /// shows a message and sends nothing. A single coin or diamond draw skips the money check when
    /// the mall manager flags it free. Holy6 prices use the same per-mille discount and GetCost id
    /// 6 as RefreshHoly1, but with no row for today no check is made. Types not listed here are
    /// sent without a check. The result comes back through BuyPetAck.
    /// </summary>
    public void OnOnceagain(HeaderProto.EBuyPetType type)
    {
        if (type == HeaderProto.EBuyPetType.EBuyPetType_Cheap)
        {
            int cost = GetCost(sdMallManager.coincost, 2);
            if (!Singleton<sdMallManager>.Instance.m_bCoinFree && !Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_MONEY, (uint)cost))
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("nomoney"));
                return;
            }
        }
        else if (type == HeaderProto.EBuyPetType.EBuyPetType_Cheap10)
        {
            int cost = GetCost(sdMallManager.coin10cost, 3);
            if (!Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_MONEY, (uint)cost))
            {
                Singleton<sdUICharacter>.Instance.ShowOkMsg(sdConfDataMgr.Instance().GetShowStr("nomoney"));
                return;
            }
        }
        else if (type == HeaderProto.EBuyPetType.EBuyPetType_Expensive)
        {
            int cost = GetCost(sdMallManager.diamondcost, 4);
            if (!Singleton<sdMallManager>.Instance.m_bDiamondFree && !Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, (uint)cost))
            {
                Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
                return;
            }
        }
        else if (type == HeaderProto.EBuyPetType.EBuyPetType_Expensive10)
        {
            int cost = GetCost(sdMallManager.diamond10cost, 5);
            if (!Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, (uint)cost))
            {
                Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
                return;
            }
        }
        else if (type == HeaderProto.EBuyPetType.EBuyPetType_Holy6)
        {
            sdHashtable subTable = GetHolySubTable();
            if (subTable != null)
            {
                int vipLevel = (int)subTable["VIPLevel"];
                if (Singleton<sdMallManager>.Instance.m_iCurrentVIPLevel < vipLevel)
                {
                    Singleton<sdUICharacter>.Instance.ShowMsgLine(string.Format(sdConfDataMgr.Instance().GetShowStr("holy"), vipLevel), MSGCOLOR.Yellow);
                    return;
                }
                int oldCostcoin = (int)subTable["Price"];
                int discount = (int)subTable["Discount"];
                if (discount != 0)
                {
                    oldCostcoin = (int)Mathf.FloorToInt(oldCostcoin * discount * 0.001f);
                }
                int cost = GetCost((uint)oldCostcoin, 6);
                if (!Singleton<sdUICharacter>.Instance.CheckMoney(HeaderProto.EMoneyType.MONEYTYPE_CASH, (uint)cost))
                {
                    Singleton<sdUICharacter>.Instance.ShowReChargeOkCanel();
                    return;
                }
            }
        }
        // The enum value travels as a single byte, and the ack's m_Type uses the same numbering.
        sdMallMsg.Send_CS_SHOP_BUY_PET_REQ((byte)type);
    }

    /// <summary>
    /// Returns to the prepare view after a draw while keeping each card on the face it showed. Init
    /// clears the flap flags, so they are copied first and restored afterwards.
    /// </summary>
    public void OnConfirm()
    {
        bool bCoin = m_bCoinFlap;
        bool bDiamond = m_bDiamondFlap;
        bool bHoly = m_bHolyFlap;

        Init();
        
        m_bDiamondFlap = bDiamond;
        m_bCoinFlap = bCoin;
        m_bHolyFlap = bHoly;
        if (m_bCoinFlap)
        {
            m_coin1.SetActive(false);
            m_coin2.SetActive(true);
        }
        if (m_bDiamondFlap)
        {
            m_diamond1.SetActive(false);
            m_diamond2.SetActive(true);
        }
        if (m_bHolyFlap)
        {
            m_holy1.SetActive(false);
            m_holy2.SetActive(true);
        }
    }

    /// <summary>
    /// Builds the whole result view from the server ack. It sets the continue-panel icons and tips,
    /// fills m_templatelist, prepares each slot's card, item, effects and collider, picks the
    /// layout, then replaces the magic-ball effect, whose load starts the Drawing step.
    /// </summary>
    private void OnBuyPetAck(CliProto.SC_SHOP_BUY_PET_ACK refMsg)
    {
        m_bNeedBuyPetAck = false;
        if (refMsg == null)
        {
            return;
        }

        // Types 1 and 2 show one currency icon on both continue prices, and every other type shows
        // the second icon.
        onecosttype.spriteName = (refMsg.m_Type==1 || refMsg.m_Type==2)?"icon_jinb":"icon_xz";
        tencosttype.spriteName = (refMsg.m_Type == 1 || refMsg.m_Type == 2) ? "icon_jinb" : "icon_xz";
        if (refMsg.m_Type == 1)
        {
            m_lbTips.text = "[ffb30f]購買[2dd212]低級戰魂經驗藥水[ffb30f]1個，贈送：";
        }
        else if (refMsg.m_Type == 2)
        {
            m_lbTips.text = "[ffb30f]購買[2dd212]低級戰魂經驗藥水[ffb30f]10個，贈送：";
        }
        else if (refMsg.m_Type == 3)
        {
            m_lbTips.text = "[ffb30f]購買[ff27f0]高級戰魂經驗藥水[ffb30f]1個，贈送：";
        }
        else if (refMsg.m_Type == 4)
        {
            m_lbTips.text = "[ffb30f]購買[ff27f0]高級戰魂經驗藥水[ffb30f]10個，贈送：";
        }
        else if (refMsg.m_Type == 7)
        {
            m_lbTips.text = "[ffb30f]購買[ff27f0]高級戰魂經驗藥水[ffb30f]10個，贈送：";
        }

        // Stored for FlapContinue and for the ball-effect choice further down.
        m_buyType = (HeaderProto.EBuyPetType)refMsg.m_Type;
        // Only types 1 and 3 use the single-card layout. Every other type, including Holy6 with
        // its six results, uses the ten-slot layout.
        bool bOne = (refMsg.m_Type == 1 || refMsg.m_Type == 3) ? true : false;
        GameObject parent = bOne ? m_onecard : m_tencard;

        m_lbTips.transform.localPosition = bOne ? ms_oneTipsPos : ms_tenTipsPos;
        m_templatelist.Clear();

        // Entries with a count of zero or less are skipped, so m_templatelist can be shorter than
        // m_Count. Holy6 reads each result's info entry 0, and the other types read entry 1.
        for (int i = 0; i < refMsg.m_Count; i++)
        {
            if (refMsg.m_BuyPetInfos[i].m_Count <= 0)
            {
                Debug.Log("refMsg.m_BuyPetInfos[index].m_Count <= 0");
                continue;
            }
            stItem item = new stItem();
            if (m_buyType == HeaderProto.EBuyPetType.EBuyPetType_Holy6)
            {
                item.templateID = refMsg.m_BuyPetInfos[i].m_BuyPetInfo[0].m_ItemTemplateID;
                item.count = refMsg.m_BuyPetInfos[i].m_BuyPetInfo[0].m_Num;
            }
            else
            {
                item.templateID = refMsg.m_BuyPetInfos[i].m_BuyPetInfo[1].m_ItemTemplateID;
                item.count = refMsg.m_BuyPetInfos[i].m_BuyPetInfo[1].m_Num;
            }
            m_templatelist.Add(item);
        }

        if (!bOne)
        {
            // Random.Range with int arguments excludes the maximum, so the index lies in [0,
            // m_templatelist.Count). The swap moves a random result to the front, so it is revealed first.
            int randomindex = UnityEngine.Random.Range(0, m_templatelist.Count);
            stItem temp = m_templatelist[0];
            m_templatelist[0] = m_templatelist[randomindex];
            m_templatelist[randomindex] = temp;
        }

        // Resets each slot. The single card starts at scale 0 so its deal-in tween grows it, while
        // multi-card slots start at 0.8, matching ms_tenCardScale. Item icons start at scale 0 and
        // are grown by OpenItem.
        for (int i = 0; i < m_templatelist.Count; ++i)
        {
            Transform trans = null;
            GameObject inFromCard = (parent.transform.FindChild("item" + i.ToString()).FindChild("item_Y").FindChild("card")).gameObject;
            inFromCard.SetActive(true);
            if (bOne)
            {
                inFromCard.transform.localScale = Vector3.zero;
            }
            else
            {
                inFromCard.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            inFromCard.transform.localRotation = Quaternion.identity;

            trans = parent.transform.FindChild("item" + i.ToString()).FindChild("item_Y").FindChild("item");
            if (bOne)
            {
                trans.gameObject.SetActive(false);
            }
            // Colliders stay off until FlapContinue so results cannot be tapped mid-reveal.
            trans.GetComponent<BoxCollider>().enabled = false;
            trans.localScale = Vector3.zero;
            sdItemIcon_1 icon = trans.GetComponent<sdItemIcon_1>();
            icon.panelType = PanelType.Panel_PVPRankReward;

            uint templateID = m_templatelist[i].templateID;

            
            sdItemProperty prop = sdConfDataMgr.Instance().GetItemById((int)templateID);

            Transform effect = parent.transform.FindChild("item" + i.ToString()).FindChild("item_Y").FindChild("effect");
            // Destroy only takes effect at the end of the frame, so DetachChildren removes the old
            // effects from the hierarchy now, leaving these containers holding only the effects
            // added below.
            for (int j = 0; j < effect.childCount; j++)
            {
                Transform effectChild = effect.GetChild(j);
                if (effectChild != null)
                {
                    UnityEngine.Object.Destroy(effectChild.gameObject);
                }
            }
            effect.DetachChildren();
            Transform effect2 = parent.transform.FindChild("item" + i.ToString()).FindChild("item_Y").FindChild("effect2");
            for (int k = 0; k < effect2.childCount; k++)
            {
                Transform effectChild = effect2.GetChild(k);
                if (effectChild != null)
                {
                    UnityEngine.Object.Destroy(effectChild.gameObject);
                }
            }
            effect2.DetachChildren();

            GameObject smalleffect = null;
            // Pet items are checked against pets already obtained. Two results with pet id 23 in
            // one draw show this: the first becomes a new pet and is added to m_petlst, and the
            // second is converted to template 7023 with count 20.
            if (prop.Class == 101 && prop.SubClass == 1)//宠物
            {
                m_templatelist[i].petcard = true;
                uint petTemId = templateID % 1000;
                if (hasPet(petTemId))
                {
                    templateID = petTemId + 7000;//petid+7000 = magicstoneID
                    m_templatelist[i].templateID = templateID;
                    m_templatelist[i].count = 20;
                    m_templatelist[i].bPet = false;

                    // The item property is re-read so the converted item's quality and name drive
                    // the effect and label below.
                    prop = sdConfDataMgr.Instance().GetItemById((int)templateID);
                }
                else
                {
                    m_templatelist[i].bPet = true;
                    m_petlst.Add(petTemId);
                }
            }
            else
            {
                // For non-pet items, effect2 is hidden and a small-effect clone is placed inside
                // it. The CardFlaping branch switches effect2 on when this card is revealed.
                effect2.gameObject.SetActive(false);
                m_templatelist[i].petcard = false;
                smalleffect = UnityEngine.Object.Instantiate(m_smallEffect) as GameObject;
                smalleffect.SetActive(true);
                smalleffect.transform.parent = effect2;
                smalleffect.transform.localScale = new Vector3(100f, 100f, 100f);
                smalleffect.transform.localRotation = Quaternion.identity;
                smalleffect.transform.localPosition = Vector3.zero;
            }

            GameObject effect1 = null;
            // Quality 4 gets a purple glow and quality 3 a blue one; other qualities get none. The
            // 0.05 scale matches the templates' scale.
            if (prop.Quility == 4)
            {
                effect1 = UnityEngine.Object.Instantiate(m_purpleEffect) as GameObject;
            }
            else if (prop.Quility == 3)
            {
                effect1 = UnityEngine.Object.Instantiate(m_blueEffect) as GameObject;
            }
            if (effect1 != null)
            {
                effect1.SetActive(true);
                effect1.transform.parent = effect;
                effect1.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
                effect1.transform.localRotation = Quaternion.identity;
                effect1.transform.localPosition = Vector3.zero;

                // With a single card, the glow container is hidden until OpenItem switches it back
                // on at reveal.
                if (m_templatelist.Count == 1)
                {
                    effect.gameObject.SetActive(false);
                }
            }

            uint count = m_templatelist[i].count;
            // The icon uses the possibly converted template id and count.
            icon.SetInfo(templateID, (int)count);

            UILabel lb = trans.FindChild("Label_name").GetComponent<UILabel>();
            lb.text = prop.ShowName;
            lb.color = sdConfDataMgr.Instance().GetItemQuilityColor(prop.Quility);
        }
        m_onecard.SetActive(bOne);
        m_tencard.SetActive(!bOne);

        // Passes the raw ack type, which RfreshContinueCostPnl maps to GetCost ids.
        RfreshContinueCostPnl(refMsg.m_Type);

        m_DrawResult.SetActive(false);
        m_CardShow.SetActive(false);
        OnCloseCardShow();
        m_Continue.SetActive(false);

        // The old ball effect must be destroyed and nulled, or OnLoadEffect's null guard would
        // reject the new one and drawing would never start.
        if (m_mofaqiuEffect != null)
        {
            GameObject.Destroy(m_mofaqiuEffect);
            m_mofaqiuEffect = null;
            CommonMemmory.ClearResource();
        }

        // The diamond types use the second ball effect, and the coin types and Holy6 use the
        // first. Each type also gets its own character sprite and ball position.
        if (m_buyType == HeaderProto.EBuyPetType.EBuyPetType_Expensive || m_buyType == HeaderProto.EBuyPetType.EBuyPetType_Expensive10)
        {
            LoadEffect(m_mofaqiuEffect, "Effect/MainChar/FX_UI/$Fx_Chouka/Fx_Chouka_Mofaqiu_2.prefab", "mofaqiu2", null);
            m_drawCharacter.spriteName = "npc3";
            m_mofaqiu.transform.localPosition = ms_diamonddrawPos;
        }
        else if (m_buyType == HeaderProto.EBuyPetType.EBuyPetType_Cheap || m_buyType == HeaderProto.EBuyPetType.EBuyPetType_Cheap10)
        {
            LoadEffect(m_mofaqiuEffect, "Effect/MainChar/FX_UI/$Fx_Chouka/Fx_Chouka_Mofaqiu_1.prefab", "mofaqiu1", null);
            m_drawCharacter.spriteName = "npc1";
            m_mofaqiu.transform.localPosition = ms_coindrawPos;
        }
        else if (m_buyType == HeaderProto.EBuyPetType.EBuyPetType_Holy6)
        {
            LoadEffect(m_mofaqiuEffect, "Effect/MainChar/FX_UI/$Fx_Chouka/Fx_Chouka_Mofaqiu_1.prefab", "mofaqiu1", null);
            m_drawCharacter.spriteName = "npc2";
            m_mofaqiu.transform.localPosition = ms_holydrawPos;
        }

        
        m_drawCharacter.color = new Color(1f, 1f, 1f, 1f);       
        // OnLoadEffect sets the step to Drawing once it has created the ball. Until then the step
        // is Init, which has no Update branch, so nothing animates. Buy types that load no ball
        // also stay at Init.
        if (m_mofaqiuEffect == null)
        {
            m_eDCSTstep = eDrawCardStep.eDCS_Init;//特效如果没有加载完毕，等加载完之后走原先的播放逻辑
        }
    }


    /// <summary>
    /// Fills the continue panel's prices and badges for the ack type: 1 or 2 use GetCost ids 2 and
    /// 3, 3 or 4 use ids 4 and 5, and 6 or 7 use id 6 for the single price only. For 6 or 7 the
    /// ten-price text is left as it was; FlapContinue hides that widget for Holy6.
    /// </summary>
    public void RfreshContinueCostPnl(byte mCurCallType)
    {
        GameObject dicount1 = m_Continue.transform.FindChild("bg_moneyone").FindChild("dicount").gameObject;
        GameObject dicount2 = m_Continue.transform.FindChild("bg_moneyten").FindChild("dicount").gameObject;

        if (mCurCallType == 1 || mCurCallType == 2)
        {
            onecost.text = GetCost(sdMallManager.coincost, 2).ToString();
            tencost.text = GetCost(sdMallManager.coin10cost, 3).ToString();

            bool inAct1 = sdConfDataMgr.Instance().IsInActivityBuyFavorable(2);
            if (inAct1)
            {
                dicount1.SetActive(true);
            }
            else
            {
                dicount1.SetActive(false);
            }

            bool inAct10 = sdConfDataMgr.Instance().IsInActivityBuyFavorable(3);
            if (inAct10)
            {
                dicount2.SetActive(true);
            }
            else
            {
                dicount2.SetActive(false);
            }
        }
        else if (mCurCallType == 3 || mCurCallType == 4)
        {
            onecost.text = GetCost(sdMallManager.diamondcost, 4).ToString();
            tencost.text = GetCost(sdMallManager.diamond10cost, 5).ToString();

            bool inAct4 = sdConfDataMgr.Instance().IsInActivityBuyFavorable(4);
            if (inAct4)
            {
                dicount1.SetActive(true);
            }
            else
            {
                dicount1.SetActive(false);
            }

            bool inAct10 = sdConfDataMgr.Instance().IsInActivityBuyFavorable(5);
            if (inAct10)
            {
                dicount2.SetActive(true);
            }
            else
            {
                dicount2.SetActive(false);
            }
        }
        else if (mCurCallType == 6 || mCurCallType == 7)
        {
            sdHashtable subTable = GetHolySubTable();
            if (subTable != null)
            {
                int oldCostcoin = (int)subTable["Price"];
                int discount = (int)subTable["Discount"];
                if (discount != 0)
                {
                    oldCostcoin = (int)Mathf.FloorToInt(oldCostcoin * discount * 0.001f);
                }
                onecost.text =  GetCost((uint)oldCostcoin, 6).ToString();
            }

            bool inAct6 = sdConfDataMgr.Instance().IsInActivityBuyFavorable(6);
            if (inAct6)
            {
                dicount1.SetActive(true);
            }
            else
            {
                dicount1.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Entry point for the buy acknowledgement. It processes the ack at once when all three effect
    /// templates exist, otherwise it marks the ack as pending and requests the templates.
    /// </summary>
    public void BuyPetAck(CliProto.SC_SHOP_BUY_PET_ACK refMsg)
    {
        if (m_blueEffect != null && m_purpleEffect != null && m_smallEffect != null)
        {
            OnBuyPetAck(refMsg);
        }
        else
        {
            m_bNeedBuyPetAck = true;

            // OnLoadEffect ignores a template that already exists, so only the missing ones are
            // created. Each created template calls OnEffectLoad, which processes the ack once all
            // three are present.
            LoadEffect(m_blueEffect, "Effect/MainChar/FX_UI/$Fx_Chouka/Fx_Chouka_Languang.prefab", "blueEffect", refMsg);
            LoadEffect(m_purpleEffect, "Effect/MainChar/FX_UI/$Fx_Chouka/Fx_Chouka_Ziguang.prefab", "purpleEffect", refMsg);
            LoadEffect(m_smallEffect, "Effect/MainChar/FX_UI/$Fx_Chouka/Fx_Chouka_Xiaoshan.prefab", "smallEffect", refMsg);
        }
    }

    /// <summary>
    /// Called from outside to close the pet showcase. It reveals that card's item in the result
    /// view and waits in CardShowingEnd before flipping the next card.
    /// </summary>
    public void CardShowOver()
    {
        m_CardShow.SetActive(false);
        OnCloseCardShow();
        m_DrawResult.SetActive(true);

        OpenItem(m_CardIndex);
        
        m_eDCSTstep = eDrawCardStep.eDCS_CardShowingEnd;
        m_fTime = 0f;
    }

    /// <summary>
    /// Opens the pet showcase: name in quality colour, a description chosen by whether the pet is
    /// new, the background clone and the card-show tween, then a load of the pet's UI model. When
    /// the pet template is missing nothing is shown, and the step stays in CardShowing.
    /// </summary>
    private void LoadPetModel(uint templateID)
    {
        
        uint PetTID = templateID % 1000;
        sdPetProperty propPet = sdConfDataMgr.Instance().GetPetTemplate(PetTID);
        if (propPet != null)
        {
            m_lbPetName.text = propPet.Name;

            sdItemProperty prop = sdConfDataMgr.Instance().GetItemById((int)templateID);
            m_lbPetName.color = sdConfDataMgr.Instance().GetItemQuilityColor(prop.Quility);
            if (m_templatelist[m_CardIndex].bPet)
            {
                m_lbDescription.text = "恭喜您獲得新戰魂！";
            }
            else
            {
                m_lbDescription.text = "你已擁有該戰魂，該戰魂將轉化成20個魂晶，魂晶可用於戰魂突破。";
            }

            m_CardShow.SetActive(true);
            if (m_templatelist.Count == 1)
            {
                // In the single layout, the glow container is hidden while the showcase is up;
                // OpenItem reactivates it after CardShowOver.
                Transform effect = m_onecard.transform.FindChild("item" + m_CardIndex.ToString()).FindChild("item_Y").FindChild("effect");
                effect.gameObject.SetActive(false);
            }

            CloneEffectBg();
            Singleton<sdUICharacter>.Instance.OnPlayTweenAnimation(m_CardShow);

            ResLoadParams param = new ResLoadParams();
            param.pos = new Vector3(0f, -130f, -200f);
            param.scale = new Vector3(140f, 140f, 140f);

            // The UI model path swaps the ".prefab" suffix, so "X.prefab" becomes "X_UI.prefab".
            string strModelPath = propPet.Res.Replace(".prefab", "_UI.prefab");
            Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(strModelPath, OnPetLoad, param);
        }
    }

    /// <summary>
    /// Places the loaded pet model in front of the pet camera and shows that camera's texture in
    /// the card-show view. The position and scale in param are not read here; the model's placement
    /// is set below.
    /// </summary>
    private void OnPetLoad(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            return;
        }
        
        GameObject model = UnityEngine.Object.Instantiate(obj) as GameObject;
        sdConfDataMgr.Instance().OnModelPlayAnm(model, "cheer02");
        
        // The fixed name lets the next load find this model and remove it.
        model.name = "petModel";

        // 如果之前已经加载过，删除之前
        if (sdGameLevel.instance.petCamera.transform.FindChild("petModel") != null)
        {
            // The new model is not parented yet, so this finds only the previous one.
            // DestroyImmediate removes it before the new model takes its place.
            UnityEngine.Object.DestroyImmediate(sdGameLevel.instance.petCamera.transform.FindChild("petModel").gameObject);
        }
        
        model.transform.parent = sdGameLevel.instance.petCamera.transform;
        model.transform.localPosition = new Vector3(0f, -1f, 5.0f);
        // Turned 180 degrees around Y and enlarged by half again relative to its prefab scale.
        model.transform.localRotation = Quaternion.AngleAxis(180f, Vector3.up);
        model.transform.localScale *= 1.5f;
        
        int layer = LayerMask.NameToLayer("PetNode");
        // GetComponentsInChildren includes the root, so the model and all its descendants get the
        // PetNode layer.
        Transform[] trans = model.GetComponentsInChildren<Transform>();
        foreach (Transform tran in trans)
        {
            tran.gameObject.layer = layer;
        }

        // Found relative to this component's own transform, not the cached parent from Awake.
        UITexture petTexture = base.transform.FindChild("cardshow/Texture").GetComponent<UITexture>();
        petTexture.mainTexture = sdGameLevel.instance.petTexture;
        sdGameLevel.instance.petCamera.enabled = true;
        petTexture.gameObject.SetActive(true);
    }

    /// <summary>
    /// Callback for every LoadEffect request, dispatched on the tag in param.info. A null object is
    /// ignored. Each branch keeps the first instance it creates and ignores later loads while its
    /// field is set.
    /// </summary>
    private void OnLoadEffect(ResLoadParams param, UnityEngine.Object obj)
    {
        if (obj == null)
        {
            return;
        }

        if (param.info == "mofaqiu1")
        {
            if (m_mofaqiuEffect != null)
            {
                return;
            }
            m_mofaqiuEffect = UnityEngine.Object.Instantiate(obj) as GameObject;
            m_mofaqiuEffect.transform.parent = m_mofaqiu.transform;
            m_mofaqiuEffect.transform.localPosition = Vector3.zero;
            m_mofaqiuEffect.transform.localRotation = Quaternion.identity;
            m_mofaqiuEffect.transform.localScale = new Vector3(1000f, 1000f, 1000f);
            m_mofaqiuEffect.SetActive(true);

            // A ball effect arriving starts the draw: prepare view hidden, card index and timer
            // reset, drawing view shown, ball sound played.
            m_PrepareDraw.SetActive(false);
            m_eDCSTstep = eDrawCardStep.eDCS_Drawing;
            m_CardIndex = 0;
            m_fTime = 0f;
            m_Drawing.SetActive(true);
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/magic_ball.wav");
        }
        else if (param.info == "mofaqiu2")
        {
            if (m_mofaqiuEffect != null)
            {
                return;
            }
            m_mofaqiuEffect = UnityEngine.Object.Instantiate(obj) as GameObject;
            m_mofaqiuEffect.transform.parent = m_mofaqiu.transform;
            m_mofaqiuEffect.transform.localPosition = Vector3.zero;
            m_mofaqiuEffect.transform.localRotation = Quaternion.identity;
            m_mofaqiuEffect.transform.localScale = new Vector3(1000f, 1000f, 1000f);
            m_PrepareDraw.SetActive(false);
            m_mofaqiuEffect.SetActive(true);
            m_eDCSTstep = eDrawCardStep.eDCS_Drawing;
            m_CardIndex = 0;
            m_fTime = 0f;
            m_Drawing.SetActive(true);
            Singleton<sdUICharacter>.Instance.PlayAudio("$UI_sound_2/magic_ball.wav");
        }
        else if (param.info == "blueEffect")
        {
            if (m_blueEffect != null)
            {
                return;
            }
            // The blue, purple and small templates are kept inactive under m_DrawResult for
            // OnBuyPetAck to clone, then OnEffectLoad is told about the ack carried in userdata0.
            m_blueEffect = UnityEngine.Object.Instantiate(obj) as GameObject;
            m_blueEffect.transform.parent = m_DrawResult.transform;
            m_blueEffect.transform.localPosition = Vector3.zero;
            m_blueEffect.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
            m_blueEffect.SetActive(false);

            OnEffectLoad((CliProto.SC_SHOP_BUY_PET_ACK)param.userdata0);
        }
        else if (param.info == "purpleEffect")
        {
            if (m_purpleEffect != null)
            {
                return;
            }
            m_purpleEffect = UnityEngine.Object.Instantiate(obj) as GameObject;
            m_purpleEffect.transform.parent = m_DrawResult.transform;
            m_purpleEffect.transform.localPosition = Vector3.zero;
            m_purpleEffect.transform.localScale = new Vector3(0.05f, 0.05f, 0.05f);
            m_purpleEffect.SetActive(false);
            OnEffectLoad((CliProto.SC_SHOP_BUY_PET_ACK)param.userdata0);
        }
        else if (param.info == "smallEffect")
        {
            if (m_smallEffect != null)
            {
                return;
            }
            m_smallEffect = UnityEngine.Object.Instantiate(obj) as GameObject;
            m_smallEffect.transform.parent = m_DrawResult.transform;
            m_smallEffect.transform.localPosition = Vector3.zero;
            m_smallEffect.transform.localScale = new Vector3(200f, 200f, 200f);
            m_smallEffect.SetActive(false);
            OnEffectLoad((CliProto.SC_SHOP_BUY_PET_ACK)param.userdata0);
        }
    }

    /// <summary>
    /// Processes the queued ack only while one is pending and all three templates exist. Calls from
    /// Awake's loads carry a null ack and pass the first test only after BuyPetAck sets the flag.
    /// </summary>
    private void OnEffectLoad(CliProto.SC_SHOP_BUY_PET_ACK refmsg)
    {
        if (m_bNeedBuyPetAck && m_smallEffect != null && m_purpleEffect != null && m_blueEffect != null)
        {
            OnBuyPetAck(refmsg);
        }
    }

    /// <summary>
    /// Destroys the object passed in and requests the prefab, tagging the request with strType and
    /// carrying msg in userdata0. The matching field is filled by OnLoadEffect according to
    /// strType, not here.
    /// </summary>
    private void LoadEffect(GameObject effect, string strName, string strType, CliProto.SC_SHOP_BUY_PET_ACK msg)
    {
        if (effect)
        {
            GameObject.Destroy(effect);
            CommonMemmory.ClearResource();
        }
        effect = null;

        ResLoadParams param = new ResLoadParams();
        param.info = strType;
        param.userdata0 = msg;

        Singleton<sdResourceMgr>.Instance.LoadResourceImmediately(strName, OnLoadEffect, param);
    }

    private void OnCloseDrawing()
    {
        if (m_mofaqiuEffect)
        {
            GameObject.Destroy(m_mofaqiuEffect);
            CommonMemmory.ClearResource();
        } 
    }

    private void OnCloseCardShow()
    {

    }

    /// <summary>
    /// Linear search of m_petlst; OnBuyPetAck calls it once per pet result.
    /// </summary>
    private bool hasPet(uint id)
    {
        for (int i = 0; i < m_petlst.Count; ++i)
        {
            if (m_petlst[i] == id)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Called when Drawing times out. It moves to DrawingEnd and resets the deal tweens for the
    /// current layout. A single card plays its deal-in scale tweens and title; ten cards play their
    /// position and rotation tweens; six cards get no tweens because SetCardPos places them.
    /// </summary>
    private void DealingCard()
    {
        ms_bDealCardSound = true;
        m_eDCSTstep = eDrawCardStep.eDCS_DrawingEnd;
        m_fTime = 0f;
        if (m_templatelist.Count == 1)
        {
            stOneTweenUI tweenUI = m_onetweenUI[0];
            tweenUI.card_scale[0].enabled = true;
            tweenUI.card_scale[1].enabled = true;
            tweenUI.sprite_title.enabled = true;
            tweenUI.card_objrotate.enabled = false;

            tweenUI.card_scale[0].ResetToBeginning();
            tweenUI.card_scale[1].ResetToBeginning();
            tweenUI.sprite_title.ResetToBeginning();
            // The single card and title are forced to scale 0 so the deal-in starts from nothing
            // even if a previous draw left them visible.
            tweenUI.card_scale[1].transform.localScale = Vector3.zero;
            tweenUI.card_scale[1].transform.localRotation = Quaternion.identity;
            tweenUI.sprite_title.transform.localScale = Vector3.zero;

            tweenUI.card_scale[0].PlayForward();
            tweenUI.card_scale[1].PlayForward();
            tweenUI.sprite_title.PlayForward();
            tweenUI.item_scale.enabled = false;
            tweenUI.effect1_scale.enabled = false;
            tweenUI.effect_scale.enabled = false;

            tweenUI.effect_scale.transform.gameObject.SetActive(false);
        }
        else if (m_templatelist.Count == 10)
        {
            for (int i = 0; i < 10; ++i)
            {
                stTweenUI tweenUI = null;
                tweenUI = m_tentweenUI[i];
                tweenUI.item_pos.enabled = true;
                tweenUI.item_y_pos.enabled = true;
                tweenUI.card_rotate.enabled = true;
                tweenUI.card_objrotate.enabled = false;
                tweenUI.effect1_scale.enabled = false;
                tweenUI.item_scale.enabled = false;
                tweenUI.effect_scale.enabled = false;
                    
                tweenUI.item_pos.ResetToBeginning();
                tweenUI.item_y_pos.ResetToBeginning();
                tweenUI.card_rotate.ResetToBeginning();
                // Each ten-card slot is parked far off-screen, and its enabled item_y_pos tween
                // moves it back as it plays.
                tweenUI.item_y_pos.transform.localPosition = new Vector3(99999f, 99999f, 99999f);
                tweenUI.card_scale.transform.localScale = ms_tenCardScale;
                tweenUI.effect_scale.transform.localScale = Vector3.zero;

                tweenUI.item_pos.PlayForward();
                tweenUI.item_y_pos.PlayForward();
                tweenUI.card_rotate.PlayForward();
            }
        }
        else if (m_templatelist.Count == 6)
        {
            // For six results, all ten slots' tweens are disabled so nothing animates them while
            // SetCardPos sets fixed positions.
            for (int i = 0; i < 10; ++i)
            {
                stTweenUI tweenUI = null;
                tweenUI = m_tentweenUI[i];
                tweenUI.item_pos.enabled = false;
                tweenUI.item_y_pos.enabled = false;
                tweenUI.card_rotate.enabled = false;
                tweenUI.card_objrotate.enabled = false;
                tweenUI.effect1_scale.enabled = false;
                tweenUI.item_scale.enabled = false;
                tweenUI.effect_scale.enabled = false;

                tweenUI.effect_scale.transform.localScale = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Lays out a six-result draw in rows of three and moves unused slots off-screen, then starts
    /// the reveal. Slot i goes to x = 120 + (i % 3) * 340 and y = 20 + (i / 3) * -260; slot 4, for
    /// example, lands at (460, -240).
    /// </summary>
    private void SetCardPos()
    {
        int defaultX = 120;
        int defaultY = 20;
        int offsetX = 340;
        int offsetY = -260;
        int i = 0;
        for (; i < m_templatelist.Count; ++i)
        {
            Transform trans = m_tencard.transform.FindChild("item" + i.ToString());
            trans.localPosition = new Vector3(defaultX + i % 3 * offsetX, defaultY + i / 3 * offsetY, trans.localPosition.z);
            // Only the sixth slot has its item_Y offset reset to the origin.
            if (i == 5)
            {
                trans.FindChild("item_Y").localPosition = Vector3.zero;
            }
        }
        for (; i < 10; ++i)
        {
            Transform trans = m_tencard.transform.FindChild("item" + i.ToString());
            trans.localPosition = new Vector3(9999f, 9999f, 0f);
        }

        FlapCard(m_CardIndex);
    }

    /// <summary>
    /// Starts the flip of card index and enters CardFlaping with the timer reset. An index outside
    /// the list only changes the step, which the CardFlaping branch then ends on its next frame.
    /// The single layout uses card tween groups 2 and 3, and slots use their own card tween.
    /// </summary>
    private void FlapCard(int index)
    {
        m_eDCSTstep = eDrawCardStep.eDCS_CardFlaping;
        m_fTime = 0f;

        if (index >= 0 && index < m_templatelist.Count)
        {
            m_bSmallEffectStart = true;

            if (m_templatelist.Count == 1)
            {
                stOneTweenUI tweenUI = m_onetweenUI[0];
                tweenUI.card_scale[2].enabled = true;
                tweenUI.card_scale[3].enabled = true;
                tweenUI.card_objrotate.enabled = true;
                tweenUI.effect1_scale.enabled = true;
                tweenUI.card_objrotate.Reset();
                tweenUI.card_scale[2].ResetToBeginning();
                tweenUI.card_scale[3].ResetToBeginning();
                tweenUI.effect1_scale.ResetToBeginning();
                tweenUI.card_scale[2].PlayForward();
                tweenUI.card_scale[3].PlayForward();
                tweenUI.effect1_scale.PlayForward();
            }
            else
            {
                stTweenUI tweenUI = null;
                tweenUI = m_tentweenUI[index];
                tweenUI.card_objrotate.enabled = true;
                tweenUI.card_scale.enabled = true;
                tweenUI.effect1_scale.enabled = true;
                tweenUI.card_scale.ResetToBeginning();
                tweenUI.effect1_scale.ResetToBeginning();
                tweenUI.card_objrotate.Reset();
                tweenUI.card_scale.PlayForward();
                tweenUI.effect1_scale.PlayForward();
            }

            // Items are revealed together with the flip. Pet cards wait until CardShowOver opens
            // them.
            if (m_templatelist[index].petcard == false)
            {
                OpenItem(index);
            }
        }
    }

    /// <summary>
    /// Grows the item icon and its glow from scale 0 for the given index; an index outside the list
    /// does nothing. The single layout also reactivates the glow and item objects hidden earlier.
    /// </summary>
    private void OpenItem(int index)
    {
        if (index >= 0 && index < m_templatelist.Count)
        {
            if (m_templatelist.Count == 1)
            {
                stOneTweenUI tweenUI = m_onetweenUI[0];
                tweenUI.item_scale.enabled = true;
                tweenUI.effect_scale.enabled = true;
                tweenUI.item_scale.ResetToBeginning();
                tweenUI.effect_scale.ResetToBeginning();

                tweenUI.effect_scale.gameObject.SetActive(true);
                tweenUI.item_scale.transform.localScale = Vector3.zero;
                tweenUI.item_scale.PlayForward();
                tweenUI.effect_scale.PlayForward();
                tweenUI.item_scale.gameObject.SetActive(true);
            }
            else
            {
                stTweenUI tweenUI = m_tentweenUI[index];
                tweenUI.item_scale.enabled = true;
                tweenUI.effect_scale.enabled = true;
                tweenUI.item_scale.ResetToBeginning();
                tweenUI.effect_scale.ResetToBeginning();

                tweenUI.item_scale.transform.localScale = Vector3.zero;
                tweenUI.effect_scale.transform.localScale = Vector3.zero;
                tweenUI.item_scale.PlayForward();
                tweenUI.effect_scale.PlayForward();
            }
        }        
    }

    /// <summary>
    /// Replaces any earlier copy with a fresh clone of m_EffectBg under m_CardShow, starting at
    /// scale 0.
    /// </summary>
    private void CloneEffectBg()
    {
        DestoryEffectBgCopy();

        if (m_EffectBg)
        {
            m_EffectBgCopy = UnityEngine.Object.Instantiate(m_EffectBg) as GameObject;
            m_EffectBgCopy.transform.parent = m_CardShow.transform;
            m_EffectBgCopy.transform.localPosition = new Vector3(0f, 0f, 0f);
            m_EffectBgCopy.transform.localScale = new Vector3(0f, 0f, 0f);
            m_EffectBgCopy.SetActive(true);
        }
    }

    /// <summary>
    /// Destroys the current copy if there is one. The field is nulled and
    /// CommonMemmory.ClearResource is called even when there was nothing to destroy.
    /// </summary>
    private void DestoryEffectBgCopy()
    {
        if (m_EffectBgCopy)
        {
            UnityEngine.Object.Destroy(m_EffectBgCopy);
        }
        CommonMemmory.ClearResource();
        m_EffectBgCopy = null;
    }
}
