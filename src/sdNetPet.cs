/*
 * Pet driven by network sync. init must run before Update, because it creates the
 * MoveSyncController and finds the render node. It sets HP and SP to their maxima, picks idle01
 * and walk01 as the idle and run clips, and disables CharacterController and NavMeshAgent so only
 * sync moves the pet. Each frame, Update ticks the sync controller, copies its velocity and delay,
 * and shows or hides the model and HP bar to follow HP. Update does not call base.Update.
 */
using UnityEngine;

public class sdNetPet : sdNetChar
{
    public sdNetPet()
    {
    }

    public override float getRadius()
    {
        // Falls back to a 0.5 radius when no CharacterController has been assigned.
        if (this.MotionController == null)
        {
            return 0.5f;
        }
        return this.MotionController.radius;
    }

    public bool init(sdPetProperty prop)
    {
        this.mDBID = prop.DBID;
        this.mBaseProperty = prop;
        // mBaseProperty keeps prop itself, while Property is taken from prop.Clone() and then
        // filled to full HP and SP.
        this.Property = prop.Clone();
        this.Property.HP = this.Property.MaxHP;
        this.Property.SP = this.Property.MaxSP;
        if (this._moveSyncController == null)
        {
            this._moveSyncController = new MoveSyncController();
            this._moveSyncController.m_Owner = base.gameObject;
            this._moveSyncController.playidle += new PlayAnimCB(this.PlayIdle);
            this._moveSyncController.playrun += new PlayAnimCB(this.PlayRun);
        }
        this.m_ildeAnim = "idle01";
		this.m_maincity_idleAnim = "idle01";
        this.m_runAnim = "walk01";
		this.m_miancity_runAnim = "walk01";
        this.actorType = ActorType.AT_Pet;

        CharacterController mMotionController = base.gameObject.GetComponent<CharacterController>();
        if (mMotionController != null)
        {
            this.MotionController = mMotionController;
            mMotionController.enabled = false;
        }
        // The object must have a NavMeshAgent and a child named @RenderNode; neither lookup is
        // null-checked.
        NavMeshAgent mTerrainController = base.gameObject.GetComponent<NavMeshAgent>();
        mTerrainController.enabled = false;

        this.renderNode = base.transform.FindChild("@RenderNode").gameObject;
        this.mAnimController = this.renderNode.GetComponent<Animation>();
        this.CreateSummon_SkillEffectTable();
        this.m_bShowOnSmallMap = false;
        return true;
    }

    protected override void Update()
    {
        this.UpdateHexagonInject();
        // Height is corrected only once more than one second has passed since mLastHeightFixTime.
        if (Time.time - this.mLastHeightFixTime > 1f)
        {
            this.CorrectHeight();
        }
        this.UpdateCommonHPBar();
        this._moveSyncController.Tick(this);
        this._velocity = (float)this._moveSyncController._velocity;
        this._timedelay = (float)this._moveSyncController._timedelay;
        
        if (this.Property != null)
        {
            // The activeSelf checks mean SetActive is called only when visibility has to change,
            // not on every frame.
            if (this.Property.HP <= 0)
            {
                if (this.renderNode.activeSelf)
                {
                    this.renderNode.SetActive(false);
                    if (this.CommonHPBar != null)
                    {
                        this.CommonHPBar.SetActive(false);
                    }
                }
            }
            else if (this.Property.HP > 0)
            {
                if (!this.renderNode.activeSelf)
                {
                    this.renderNode.SetActive(true);
                    if (this.CommonHPBar != null)
                    {
                        this.CommonHPBar.SetActive(true);
                    }
                }
            }
        }
    }
}
