/// <summary>
/// Formats the language text under key m_textKey with the tree data as its parameter and shows it.
/// </summary>
public class NEventLabelParam3 : NTreeLeaf {

    public UILabel m_label;
    public string m_textKey;

    #region implemented abstract members of NTreeLeaf

    protected override void TreeData (string eventKey, object data)
    {
        m_label.text = NManagerLanguage.TextByKeyAndValue(m_textKey, data);
    }

    #endregion
}
