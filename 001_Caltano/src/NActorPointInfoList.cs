/// <summary>
/// Table of actor point rows read from elements tagged "ActorPointInfo". Load sets m_bID to true
/// before running the base load.
/// </summary>
public class NActorPointInfoList : NData<NActorPointInfo>
{
    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "ActorPointInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
    }
}
