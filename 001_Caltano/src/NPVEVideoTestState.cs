/// <summary>
/// pve录制回放关卡
/// </summary>
public class NPVEVideoTestState : NPVEVideoState
{
    private string m_sVideoData = string.Empty;

    /// <summary>
    /// Adds no setup of its own; turns and syncs replay as in NPVEVideoState.
    /// </summary>
    public NPVEVideoTestState()
    {
    }
}
