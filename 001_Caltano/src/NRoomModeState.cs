/// <summary>
/// 房间基类
/// </summary>
public abstract class NRoomModeState : NMultiPlayerState
{
    /// <summary>
    /// Room states derive from this; the protected constructor allows creation only through
    /// subclasses.
    /// </summary>
    protected NRoomModeState()
    {
    }
}
