/// <summary>
/// Table of growth foundation rows. GetItemById reads position id - 1, so id 1 is the first loaded
/// row and lookups only line up when row ids run 1, 2, 3 in load order. GetNoticeById returns that
/// row's translated notice.
/// </summary>
public class NSysGrowthFoundationList : NData<NSysGrowthFoundation>
{

    public NSysGrowthFoundation GetItemById(int id)
    {
        return ElementList[id - 1];
    }

    public string GetNoticeById(int id)
    {
        NSysGrowthFoundation gf = GetItemById(id);
        string value = gf.Notice;
        
        return value;
    }

    [NoToLua]
    public override string GetFileName()
    {
        return string.Empty;
    }

    [NoToLua]
    public override string GetElementTagName()
    {
        return "ROW";
    }

    [NoToLua]
    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);
    }
}
