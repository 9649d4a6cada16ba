/// <summary>
/// Recipe table keyed by item ID, and looked up by it from NSysItemInfo.HasComposeFormula.
/// </summary>
public class NSysItemConfigList : NData<NSysItemConfig>
{
    public NSysItemConfigList()
    {
    }

    /// <summary>
    /// 返回配置文件名
    /// </summary>
    /// <returns></returns>
    public override string GetFileName()
    {
        return string.Empty;
    }

    /// <summary>
    /// 根标签
    /// </summary>
    /// <returns></returns>
    public override string GetElementTagName()
    {
        return "ROW";
    }

    /// <summary>
    /// 加载
    /// </summary>
    /// <param name="sStr"></param>
    public override void Load(string sStr)
    {
        // Must be set before base.Load so that rows are indexed by their ID.
        m_bID = true;
        base.Load(sStr);
    }
}
