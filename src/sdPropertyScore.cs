/// <summary>
/// Adds nothing to sdActorProperty beyond a constructor calling its base.
/// </summary>
public class sdPropertyScore : sdActorProperty
{
    public sdPropertyScore() : base()
    {
    }
};
