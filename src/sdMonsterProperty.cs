/// <summary>
/// Holds a monster's values on top of the shared actor properties: knock defenses, sight and chase
/// sizes, ten numbered skill ids, money, experience and drop ids, an AI id, and HP-bar settings.
/// Clone returns a new sdMonsterProperty filled by InternalCopyMonster, which runs the base
/// InternalClone first and then assigns the monster's scalar fields.
/// </summary>
public class sdMonsterProperty : sdActorProperty
{
	public int[] DeathEffect;

	public int[] DeathHitPoint;

	public int[] sSkillEffectHitPoint;

    public int TemplateID;

    public byte Ability;

    public int DfSkill;

    public int KnockDownDef;

    public int KnockFlyDef;

    public int KnockBackDef;

    public int EyeSize;

    public int ChaseSize;

    public int Skill1;

    public int Skill2;

    public int Skill3;

    public int Skill4;

    public int Skill5;

    public int Skill6;

    public int Skill7;

    public int Skill8;

    public int Skill9;

    public int Skill10;

    public int DropMoney;

    public int DropExp;     

    public int AIID;

    public int Speed;

    public int BeatPriority;

    public int DisappearTime;

    public int HPBarNum;

    public int HPBarHeight;

    public int DropID;

    public sdMonsterProperty()
    {
    }

    public void Init(byte[] data)
    {
    }

    public override sdActorProperty Clone()
    {
        sdMonsterProperty newPro = new sdMonsterProperty();
        // The copy goes into a fresh instance, so the caller can change the result's scalar values
        // without altering this object. It is returned typed as sdActorProperty.
        this.InternalCopyMonster(newPro);

        return newPro;
    }

    /// <summary>
    /// Takes the target as a parameter and is protected, so a derived class's own copy routine can
    /// call it to fill the monster part of its instance.
    /// </summary>
    protected void InternalCopyMonster(sdMonsterProperty pro)
    {
        this.InternalClone(pro);

        pro.AIID = this.AIID;
        pro.TemplateID = this.TemplateID;
        pro.Ability = this.Ability;
        pro.DfSkill = this.DfSkill;
        pro.KnockDownDef = this.KnockDownDef;
        pro.KnockFlyDef = this.KnockFlyDef;
        pro.KnockBackDef = this.KnockBackDef;
        pro.EyeSize = this.EyeSize;
        pro.ChaseSize = this.ChaseSize;
        pro.Skill1 = this.Skill1;
        pro.Skill2 = this.Skill2;
        pro.Skill3 = this.Skill3;
        pro.Skill4 = this.Skill4;
        pro.Skill5 = this.Skill5;
        pro.Skill6 = this.Skill6;
        pro.Skill7 = this.Skill7;
        pro.Skill8 = this.Skill8;
        pro.Skill9 = this.Skill9;
        pro.Skill10 = this.Skill10;
        pro.DropMoney = this.DropMoney;
        pro.DropExp = this.DropExp;
        pro.AIID = this.AIID;
        pro.Speed = this.Speed;
        pro.BeatPriority = this.BeatPriority;
        pro.DisappearTime = this.DisappearTime;
        pro.HPBarNum = this.HPBarNum;
        pro.HPBarHeight = this.HPBarHeight;
        pro.DropID = this.DropID;
    }
}
