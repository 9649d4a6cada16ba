/// <summary>
/// Table of download records read from elements tagged "NDownloadInfo". Load sets m_bID to false
/// first. The FileName property is separate from GetFileName, which returns an empty string.
/// </summary>
public class NDownloadInfoList : NData<NDownloadInfo>
{
    private string m_sFileName = null;

    public string FileName
    {
        get { return m_sFileName; }
        set { m_sFileName = value; }
    }

    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "NDownloadInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = false;
        base.Load(sStr);
    }
}
