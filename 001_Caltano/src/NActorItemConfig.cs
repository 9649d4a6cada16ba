/*
 * Loads a row linking an actor, an item, a quality value and a sequence number from upper-case CSV
 * columns. It sets the inherited ID and element name itself, without calling base.LoadData.
 * ConfigValue is a plain pair of an item ID and a sequence number.
 */
using com.norbelio.common.proto.client;



public class NActorItemConfig : NDataElement
{
    private int m_ActorID;
    private int m_ItemID;
    private int m_Quality;
    private int m_Seq;

    public int ActorID
    {
        get { return m_ActorID; }
        set { m_ActorID = value; }
    }

    public int ItemID
    {
        get { return m_ItemID; }
        set { m_ItemID = value; }
    }

    public int Quality
    {
        get { return m_Quality; }
        set { m_Quality = value; }
    }

    public int Seq
    {
        get { return m_Seq; }
        set { m_Seq = value; }
    }

    [NoToLua]
    public override void LoadData(NCSVElement pItemElement)
    {
        // ID and element name both come from the ID column, once as an int and once as a string.
        m_iID = NCSVHelper.ReadOneTag("ID", pItemElement, m_iID);


        m_sElementName = NCSVHelper.ReadOneTag("ID", pItemElement, m_sElementName);

        m_ActorID = NCSVHelper.ReadOneTag("ACTOR_ID", pItemElement, m_ActorID);

        m_ItemID = NCSVHelper.ReadOneTag("ITEM_ID", pItemElement, m_ItemID);



        m_Quality = NCSVHelper.ReadOneTag("QUALITY", pItemElement, m_Quality);

        m_Seq = NCSVHelper.ReadOneTag("SEQ", pItemElement, m_Seq);

    }
}

public class ConfigValue
{
    public int itemid;
    public int seq;

    public ConfigValue(int id, int se)
    {
        itemid = id;
        seq = se;
    }
}
