/// <summary>
/// NBoltInfoList is a class that has a collection of Bolt information.
/// </summary>
public class NBoltInfoList : NData<NBoltInfo>
{
    /// <summary>
    /// Returns an empty file name.
    /// </summary>
    public override string GetFileName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Returns the element tag name.
    /// </summary>
    public override string GetElementTagName()
    {
        return "BoltInfo";
    }

    /// <summary>
    /// Loads the bolt information from the given string.
    /// </summary>
    public override void Load(string sStr)
    {
        // Set before base.Load so the flag is already in effect while the base parses sStr.
        m_bID = true;

        base.Load(sStr);
    }
}
