/// <summary>
///  功能需求信息类
/// </summary>
public class NFunctionInfo : NDataElement
{
    //description:function id
    //Reference:EFunctionType
    private int m_functionId = 0;

    //description:rank limit
    private int m_rankLimit = 0;

    //description:level limit
    private int m_levelLimit = 0;

    public int FunctionId
    {
        get
        {
            return m_functionId;
        }
    }

    /// <summary>
    /// NFunctionInfoList compares this value against the player's Level.
    /// </summary>
    public int RankLimit
    {
        get
        {
            return m_rankLimit;
        }
    }

    /// <summary>
    /// NFunctionInfoList checks this stage through NGlobal.MGame.LevelIsComplete, and 0 means there
    /// is no stage requirement.
    /// </summary>
    public int LevelLimit
    {
        get
        {
            return m_levelLimit;
        }
    }

    public string FunctionName
    {
        get
        {
            // The text comes from the language table under "function_name_" plus the ID, so
            // function 12 looks up "function_name_12".
            return NManagerLanguage.TextByKeyAndValue("function_name_" + FunctionId.ToString());
        }
    }

    [NoToLua]
    public override void LoadData(NCSVElement pElement)
    {
        // LoadData skips base.LoadData and reads the ID tag into m_iID itself. Each of the three
        // limits falls back to its current value.
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        m_functionId = NCSVHelper.ReadOneTag("FUNCTION_ID", pElement, m_functionId);
        m_rankLimit = NCSVHelper.ReadOneTag("RANK_LIMIT", pElement, m_rankLimit);
        m_levelLimit = NCSVHelper.ReadOneTag("LEVEL_LIMIT", pElement, m_levelLimit);
    }
}
