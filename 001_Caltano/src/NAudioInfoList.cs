/// <summary>
/// Table of audio rows read from elements tagged "AudioInfo". Load sets m_bID to false before
/// running the base load.
/// </summary>
public class NAudioInfoList : NData<NAudioInfo>
{
    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "AudioInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = false;
        base.Load(sStr);
    }
}
