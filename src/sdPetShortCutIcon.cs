/// <summary>
/// Runs one of two pet team buttons in the battle HUD, each holding up to two pets by DB id, with
/// mOtherTeam pointing at the other button. InitPetTeam lays out the button from its GameObject
/// name and hides empty slots. ActiveTeam registers the pets with sdNewPetMgr and tuiTuLogic, while
/// DeactiveTeam releases them and starts a 30-second real-time cooldown. Update either drains the
/// cooldown overlay or, while the team is active, tracks pet HP, blinks low HP and drops dead pets.
/// OnClick swaps teams by deactivating the other button, then activating this one. InitPetTeam and
/// Update need the sprite lookups done in Awake.
/// </summary>
public class sdPetShortCutIcon : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 0 means the slot is empty. Update sets it to 0 when the pet's HP reaches 0, so later
    /// activations skip that pet.
    /// </summary>
    public ulong Pet_DBID1;

    public ulong Pet_DBID2;

    /// <summary>
    /// OnClick calls DeactiveTeam on this without a null check, so it must be assigned before the
    /// button is clicked.
    /// </summary>
    public sdPetShortCutIcon mOtherTeam;

    protected bool mActive;

    /// <summary>
    /// This is the real-time deadline at which the cooldown ends, and 0 means there is no cooldown.
    /// Only DeactiveTeam sets a deadline, and Init, Activate and the end of the cooldown in Update
    /// clear it.
    /// </summary>
    protected float mCDTime;

    protected UISprite mPetCD1;

    protected UISprite mPetCD2;

    protected UISprite mPetHP1;

    protected UISprite mPetHP2;

    /// <summary>
    /// Cooldown length in seconds. It is also the divisor that turns the remaining time into a 0..1
    /// fill.
    /// </summary>
    private static float CDTIME = 30f;

    private void Awake()
    {
        // The lookups run only while mPetCD1 is unset, so the slot sprites are found once.
        if (this.mPetCD1 == null)
        {
            this.mPetCD1 = base.gameObject.transform.FindChild("Pet1/cd").GetComponent<UISprite>();
            this.mPetCD2 = base.gameObject.transform.FindChild("Pet2/cd").GetComponent<UISprite>();
            this.mPetHP1 = base.gameObject.transform.FindChild("Pet1/Hp").GetComponent<UISprite>();
            this.mPetHP2 = base.gameObject.transform.FindChild("Pet2/Hp").GetComponent<UISprite>();
        }
    }

    public void InitPetTeam()
    {
        this.mCDTime = 0f;
        this.mActive = false;
        // PetTeam01 starts full size, white and not clickable. The other team starts smaller,
        // greyed and clickable so the player can switch to it.
        if (base.gameObject.name == "PetTeam01")
        {
            base.gameObject.transform.localScale = UnityEngine.Vector3.one;
            base.gameObject.transform.localPosition = new UnityEngine.Vector3(70f, 0f, 0f);
            base.gameObject.GetComponent<UnityEngine.BoxCollider>().enabled = false;
            this.SetTeamColor(new UnityEngine.Color(1f, 1f, 1f, 1f));
        }
        else
        {
            base.gameObject.transform.localScale = new UnityEngine.Vector3(0.85f, 0.85f, 1f);
            base.gameObject.transform.localPosition = new UnityEngine.Vector3(56f, -82f, 0f);
            base.gameObject.GetComponent<UnityEngine.BoxCollider>().enabled = true;
            this.SetTeamColor(new UnityEngine.Color(0.5f, 0.5f, 0.5f, 1f));
        }
        UnityEngine.Transform pet1Slot = base.gameObject.transform.FindChild("Pet1");
        UnityEngine.Transform pet2Slot = base.gameObject.transform.FindChild("Pet2");
        // Both slots are reset to the default layout first, so a slot hidden by an earlier call is
        // shown again when its pet returns.
        pet1Slot.localScale = UnityEngine.Vector3.one;
        pet2Slot.localScale = UnityEngine.Vector3.one;
        pet2Slot.localPosition = new UnityEngine.Vector3(35f, 0f, 0f);
        if (this.Pet_DBID1 == 0uL && this.Pet_DBID2 == 0uL)
        {
            // With no pets, scale zero hides the whole button.
            base.gameObject.transform.localScale = UnityEngine.Vector3.zero;
        }
        else if (this.Pet_DBID1 == 0uL || this.Pet_DBID2 == 0uL)
        {
            if (this.Pet_DBID1 == 0uL)
            {
                pet1Slot.localScale = UnityEngine.Vector3.zero;
                // With only the second pet, slot 1 is collapsed and slot 2 moves left into its
                // place.
                pet2Slot.localPosition = new UnityEngine.Vector3(-48f, 0f, 0f);
            }
            else
            {
                pet2Slot.localScale = UnityEngine.Vector3.zero;
            }
        }
        if (this.mPetCD1 != null)
        {
            this.mPetCD1.fillAmount = 0f;
        }
        if (this.mPetCD2 != null)
        {
            this.mPetCD2.fillAmount = 0f;
        }
        // HP bars start full with the blink turned off. Update sets the real values once the team
        // is active.
        this.mPetHP1.fillAmount = 1f;
        this.mPetHP2.fillAmount = 1f;
        this.mPetHP1.GetComponent<TweenAlpha>().enabled = false;
        this.mPetHP2.GetComponent<TweenAlpha>().enabled = false;
        this.mPetHP1.alpha = 1f;
        this.mPetHP2.alpha = 1f;
    }

    public void ActiveTeam(bool bPlayVoice)
    {
        this.mCDTime = 0f;
        this.mActive = true;
        // In WorldHero and GuildMine levels the active pet list is not cleared first, so the pets
        // added below are appended to it.
        if (sdGameLevel.instance.levelType != sdGameLevel.LevelType.WorldHero && sdGameLevel.instance.levelType != sdGameLevel.LevelType.GuildMine)
        {
            Singleton<sdNewPetMgr>.Instance.ClearActivePet();
        }
        // This holds the first non-zero id, preferring pet 1, and picks which pet's voice plays.
        ulong num = 0uL;
        if (this.Pet_DBID1 != 0uL)
        {
            Singleton<sdNewPetMgr>.Instance.AddActivePet(this.Pet_DBID1);
            sdGameLevel.instance.tuiTuLogic.ActivePet(this.Pet_DBID1);
            if (num == 0uL)
            {
                num = this.Pet_DBID1;
            }
        }
        if (this.Pet_DBID2 != 0uL)
        {
            Singleton<sdNewPetMgr>.Instance.AddActivePet(this.Pet_DBID2);
            sdGameLevel.instance.tuiTuLogic.ActivePet(this.Pet_DBID2);
            if (num == 0uL)
            {
                num = this.Pet_DBID2;
            }
        }
        if (num > 0uL && bPlayVoice)
        {
            sdPetProperty petInfo = Singleton<sdNewPetMgr>.Instance.GetPetInfo(num);
            if (petInfo != null)
            {
                Singleton<sdUICharacter>.Instance.PlayPetVoice(petInfo.TemplateID, false);
            }
        }
        // An empty team still becomes active and clears the pet list, but it keeps the layout from
        // InitPetTeam.
        if (this.Pet_DBID1 == 0uL && this.Pet_DBID2 == 0uL)
        {
            return;
        }
        base.gameObject.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
        if (base.gameObject.name == "PetTeam01")
        {
            base.gameObject.transform.localPosition = new UnityEngine.Vector3(70f, 0f, 0f);
        }
        else
        {
            base.gameObject.transform.localPosition = new UnityEngine.Vector3(70f, -76f, 0f);
        }
        base.gameObject.GetComponent<UnityEngine.BoxCollider>().enabled = false;
        this.SetTeamColor(new UnityEngine.Color(1f, 1f, 1f, 1f));
    }

    public void DeactiveTeam()
    {
        if (this.Pet_DBID1 == 0uL && this.Pet_DBID2 == 0uL)
        {
            return;
        }
        // Sets the cooldown deadline. For example, deactivating at realtime 100 blocks OnClick
        // until 130.
        this.mCDTime = UnityEngine.Time.realtimeSinceStartup + sdPetShortCutIcon.CDTIME;
        this.mActive = false;
        sdGameLevel.instance.tuiTuLogic.DeactiveAllPet();
        base.gameObject.transform.localScale = new UnityEngine.Vector3(0.85f, 0.85f, 1f);
        if (base.gameObject.name == "PetTeam01")
        {
            base.gameObject.transform.localPosition = new UnityEngine.Vector3(56f, 6f, 0f);
        }
        else
        {
            base.gameObject.transform.localPosition = new UnityEngine.Vector3(56f, -82f, 0f);
        }
        base.gameObject.GetComponent<UnityEngine.BoxCollider>().enabled = true;
        this.SetTeamColor(new UnityEngine.Color(0.5f, 0.5f, 0.5f, 1f));
    }

    private void SetTeamColor(UnityEngine.Color c)
    {
        UnityEngine.Transform transform = base.gameObject.transform.FindChild("sp_petTeamFrame");
        // Without the frame sprite the method returns before tinting the slot backgrounds too.
        if (transform == null)
        {
            return;
        }
        transform.GetComponent<UISprite>().color = c;
        transform = base.gameObject.transform.FindChild("Pet1/Bg1");
        if (transform != null)
        {
            transform.GetComponent<UISprite>().color = c;
        }
        transform = base.gameObject.transform.FindChild("Pet2/Bg1");
        if (transform != null)
        {
            transform.GetComponent<UISprite>().color = c;
        }
        transform = base.gameObject.transform.FindChild("Pet1/Bg");
        if (transform != null)
        {
            transform.GetComponent<UISprite>().color = c;
        }
        transform = base.gameObject.transform.FindChild("Pet2/Bg");
        if (transform != null)
        {
            transform.GetComponent<UISprite>().color = c;
        }
    }

    private void Update()
    {
        if (!this.mActive)
        {
            // Only a deadline set by DeactiveTeam gets this far. The overlays of slots whose HP
            // bar is empty are left alone, so a dead pet's full overlay stays.
            if (this.mCDTime > 0f)
            {
                if (UnityEngine.Time.realtimeSinceStartup > this.mCDTime)
                {
                    this.mCDTime = 0f;
                    if (this.mPetHP1.fillAmount > 0f)
                    {
                        this.mPetCD1.fillAmount = 0f;
                    }
                    if (this.mPetHP2.fillAmount > 0f)
                    {
                        this.mPetCD2.fillAmount = 0f;
                    }
                }
                else
                {
                    if (this.mPetHP1.fillAmount > 0f)
                    {
                        // The overlay shows the fraction of cooldown left. For example, 12 s
                        // remaining gives 12/30 = 0.4.
                        this.mPetCD1.fillAmount = (this.mCDTime - UnityEngine.Time.realtimeSinceStartup) / sdPetShortCutIcon.CDTIME;
                    }
                    if (this.mPetHP2.fillAmount > 0f)
                    {
                        this.mPetCD2.fillAmount = (this.mCDTime - UnityEngine.Time.realtimeSinceStartup) / sdPetShortCutIcon.CDTIME;
                    }
                }
            }
        }
        else
        {
            if (this.Pet_DBID1 != 0uL)
            {
                sdGameActor retainer = Singleton<sdGlobalDatabase>.Instance.mainChar.GetRetainer(this.Pet_DBID1);
                // If there is no retainer for this id, the HP bar keeps its last value.
                if (retainer != null)
                {
                    int currentHP = retainer.GetCurrentHP();
                    if (currentHP <= 0)
                    {
                        this.mPetHP1.fillAmount = 0f;
                    }
                    else
                    {
                        this.mPetHP1.fillAmount = (float)currentHP / (float)retainer.GetMaxHP();
                    }
                }
                // Below 30% HP the bar blinks through its TweenAlpha. Alpha is reset to 1 both
                // when the blink starts and when it stops.
                if (this.mPetHP1.fillAmount < 0.3 && this.mPetHP1.fillAmount > 0f)
                {
                    this.mPetHP1.alpha = 1f;
                    this.mPetHP1.GetComponent<TweenAlpha>().enabled = true;
                }
                else
                {
                    this.mPetHP1.GetComponent<TweenAlpha>().enabled = false;
                    this.mPetHP1.alpha = 1f;
                }
                if (this.mPetHP1.fillAmount <= 0f)
                {
                    // A dead pet gets a full cooldown overlay and is removed from the active list.
                    // Clearing the id stops any further updates for this slot.
                    this.mPetCD1.fillAmount = 1f;
                    Singleton<sdNewPetMgr>.Instance.RemoveActivePet(this.Pet_DBID1);
                    this.Pet_DBID1 = 0uL;
                }
            }
            if (this.Pet_DBID2 != 0uL)
            {
                sdGameActor retainer2 = Singleton<sdGlobalDatabase>.Instance.mainChar.GetRetainer(this.Pet_DBID2);
                if (retainer2 != null)
                {
                    int currentHP2 = retainer2.GetCurrentHP();
                    if (currentHP2 <= 0)
                    {
                        this.mPetHP2.fillAmount = 0f;
                    }
                    else
                    {
                        this.mPetHP2.fillAmount = (float)currentHP2 / (float)retainer2.GetMaxHP();
                    }
                }
                if (this.mPetHP2.fillAmount < 0.3 && this.mPetHP2.fillAmount > 0f)
                {
                    this.mPetHP2.alpha = 1f;
                    this.mPetHP2.GetComponent<TweenAlpha>().enabled = true;
                }
                else
                {
                    this.mPetHP2.GetComponent<TweenAlpha>().enabled = false;
                    this.mPetHP2.alpha = 1f;
                }
                if (this.mPetHP2.fillAmount <= 0f)
                {
                    this.mPetCD2.fillAmount = 1f;
                    Singleton<sdNewPetMgr>.Instance.RemoveActivePet(this.Pet_DBID2);
                    this.Pet_DBID2 = 0uL;
                }
            }
        }
    }

    public bool IsTeamActive()
    {
        return this.mActive;
    }

    public void OnClick()
    {
        // Clicks are ignored while the main character is dead, but this check only runs when a
        // level instance exists.
        if (sdGameLevel.instance != null)
        {
            sdMainChar mainChar = Singleton<sdGlobalDatabase>.Instance.mainChar;
            if (mainChar != null && mainChar.GetCurrentHP() <= 0)
            {
                return;
            }
        }
        if (this.Pet_DBID1 == 0uL && this.Pet_DBID2 == 0uL)
        {
            // Both ids are 0 either because the team was empty or because both pets have died, and
            // the message is the same in both cases.
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("petHPlow"), MSGCOLOR.Yellow);
            return;
        }
        if (this.mActive)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("petActive"), MSGCOLOR.Yellow);
            return;
        }
        if (this.mCDTime > UnityEngine.Time.realtimeSinceStartup)
        {
            Singleton<sdUICharacter>.Instance.ShowMsgLine(sdConfDataMgr.Instance().GetShowStr("petCooldown"), MSGCOLOR.Yellow);
            return;
        }
        // The other team is deactivated first, so its cooldown starts and DeactiveAllPet runs
        // before this team's pets are activated.
        this.mOtherTeam.DeactiveTeam();
        this.ActiveTeam(true);
    }
}
