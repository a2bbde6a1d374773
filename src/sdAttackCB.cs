
/// <summary>
/// Base attack callback: OnAttack does nothing and OnHit returns 0 unless overridden.
/// </summary>
public class sdAttackCB//刀砍的回调
{
    public virtual void OnAttack(sdActorInterface _gameActor, int index) {  }//刀砍时的回调
    public virtual int OnHit(sdActorInterface _gameActor, ActorList lstMonster, int iHitPointIndex, object userdata, HeaderProto.ESkillEffect skilleffect) { return 0; }//击中时的回调
}
