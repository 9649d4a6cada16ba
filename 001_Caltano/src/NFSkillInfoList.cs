/*
 * Table of NFSkillInfo rows read from "FSkillInfo" elements, with m_bID set before the base parse.
 */
using Google.ProtocolBuffers;

public class NFSkillInfoList : NData<NFSkillInfo>
{
    public NFSkillInfoList() : base()
    {
    }

    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "FSkillInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
    }
}
