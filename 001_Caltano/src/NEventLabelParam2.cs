/// <summary>
/// Formats language text m_textIndex with the tree data as its parameter and shows it.
/// </summary>
public class NEventLabelParam2 : NTreeLeaf {

    public UILabel m_label;
    public int m_textIndex;

    #region implemented abstract members of NTreeLeaf

    protected override void TreeData (string eventKey, object data)
    {
        m_label.text = NManagerLanguage.TextByKeyAndValue(m_textIndex, data);
    }

    #endregion
}
