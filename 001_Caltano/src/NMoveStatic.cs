/// <summary>
/// Mover that adds nothing to the NMove base class.
/// </summary>
public sealed class NMoveStatic : NMove
{
    public NMoveStatic()
    {

    }

    /* API */
}
