/// <summary>
/// Requires implementers to expose three bone-update events and a LateUpdate method.
/// </summary>
public interface ISkeletonAnimation
{
    event UpdateBonesDelegate UpdateLocal;
    event UpdateBonesDelegate UpdateWorld;
    event UpdateBonesDelegate UpdateComplete;
    void LateUpdate();
}
