/*
 * Looks up guild buffer experience rows through the indexer, using the buffer type as the key.
 * Load sets m_bID to true first.
 */
using System.Xml.Serialization;

public class NGuildBufferExpInfoList : NData<NGuildBufferExpInfo>
{
    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);
    }

    public NGuildBufferExpInfo GetBufferExpByType(int bufferType)
    {
        return this[bufferType];
    }

    public int GetBufferExpValueByType(int bufferType)
    {
        NGuildBufferExpInfo itemInfo = GetBufferExpByType(bufferType);
        if(itemInfo != null)
        {
            return itemInfo.Exp;
        }

        // A type with no row gives 0 rather than null.
        return 0;
    }
}
