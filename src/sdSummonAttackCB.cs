/*
 * Forwards attack and hit callbacks from a summoned skill object to the battle system and to the
 * summon itself; summon must be set before either callback runs.
 */
using static HeaderProto;

public class sdSummonAttackCB : sdAttackCB
{
    public sdSkillSummon summon;

    public sdSummonAttackCB()
    {
    }

    public override void OnAttack(sdActorInterface _gameActor, int index)
    {
        var battleSystem = sdGameLevel.instance.battleSystem;
        var num = battleSystem.DoSDAttack(_gameActor, summon.info, summon.transform.position, index, this, summon.id,
            AttackType.SkillSummon);
        // Shows the combo window with DoSDAttack's returned count only for the main character's
        // summons, and only when that count is positive.
        if (summon.ownerActor == Singleton<sdGlobalDatabase>.Instance.mainChar && num > 0)
            Singleton<sdUICharacter>.Instance.ShowComboWnd(true, num);
    }

    public override int OnHit(sdActorInterface _gameActor, ActorList lstMonster, int iHitPointIndex, object userdata,
        ESkillEffect eSkilleffect)
    {
        // The actor, hit point index and userdata are not passed on.
        return summon.OnHit(lstMonster, eSkilleffect);
    }
}
