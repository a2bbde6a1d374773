/// <summary>
/// Decides whether a skill effect fires and, if it does, hands it to sdEffectOperation.Do. Add runs
/// gate checks in order: the flag-3 player rule, the caster's buff check, then the target's buff
/// check and body-type mask, and finally a random roll. The first failing check returns false
/// before anything is built. On success it fills an OpParameter from the effect and skill ID and
/// returns whatever Do returns.
/// </summary>
public class sdSkillEffect
{
    public static bool Add( sdActorInterface castActor, sdActorInterface target, SkillEffect effect, UnityEngine.Transform customTrans, int skillID )
    {
        if( target != null && effect.byFlag == 3 && target.actorType == ActorType.AT_Player )
        {
            return false;
        }
        if( !castActor.CheckBuff( effect.bySelfCheckType, effect.dwSelfBuffID ) )
        {
            return false;
        }
        if( target != null )
        {
            if( !target.CheckBuff( effect.byTgtCheckType, effect.dwTgtBuffID ) )
            {
                return false;
            }
            int bodyType = effect.byMonsterBodyTypeFlag;
            ActorType targetType = target.GetActorType();
            if( target.Property == null )
            {
                return false;
            }
            int monsterBodyType = target.Property.BodyType;
            // The body-type flag is a bitmask indexed by the target's body type: with a mask of 6
            // (binary 110), body type 1 gives (6>>1)&1 = 1 and passes, while body type 0 gives 0
            // and is rejected.
            if( ( (bodyType >> monsterBodyType ) & 1 ) == 0 )
            {
                return false;
            }
        }
        // The roll is an integer from 0 to 9999 and fails only when above dwProbability: a value
        // of 2500 passes on rolls 0 through 2500.
        if( UnityEngine.Random.Range( 0, 10000 ) > effect.dwProbability )
        {
            return false;
        }
        sdEffectOperation.OpParameter opParameter = new sdEffectOperation.OpParameter();
        opParameter.id = effect.dwOperationID;
        opParameter.data = effect.dwOperationData;
        opParameter.data1 = effect.dwOperationData1;
        opParameter.data2 = skillID;
        opParameter.data3 = effect.byMonsterBodyTypeFlag;
        opParameter.data4 = 2;
        opParameter.data5 = effect.dwID;
        opParameter.layer = 1;
        opParameter.doType = 0;
        opParameter.attackActor = castActor;
        opParameter.targetActor = null;
        // A flag of 0, or any value other than 1 to 3, leaves targetActor null, and Do receives
        // null.
        if( effect.byFlag != 0 )
        {
            if( effect.byFlag == 1 )
            {
                opParameter.targetActor = castActor;
            }
            else if( effect.byFlag == 2 )
            {
                opParameter.targetActor = target;
            }
            else if( effect.byFlag == 3 )
            {
                opParameter.targetActor = target;
            }
        }
        if( castActor != null )
        {
            opParameter.trans = castActor.transform;
        }
        // A supplied transform replaces the caster's.
        if( customTrans != null )
        {
            opParameter.trans = customTrans;
        }
        opParameter.frombuff = false;
        return sdEffectOperation.Do( opParameter.targetActor, opParameter );
    }
}
