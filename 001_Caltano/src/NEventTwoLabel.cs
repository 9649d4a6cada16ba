using UnityEngine;

/// <summary>
/// Shows two integers from the incoming intent, read under "_number1" and "_number2", in two
/// labels.
/// </summary>
public class NEventTwoLabel : NTreeLeaf
{
    public UILabel m_label1;
    public UILabel m_label2;

    protected override void TreeData(string eventKey, object data)
    {
        NIntent info = data as NIntent;
        m_label1.text = info.Value<int>("_number1").ToString();
        m_label2.text = info.Value<int>("_number2").ToString();
    }
}
