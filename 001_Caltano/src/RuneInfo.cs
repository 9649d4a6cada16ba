/*
 * Holds one placed rune as item id, rank and total exp. Its star is not stored; it is read from
 * the item table on each access.
 */
using com.norbelio.common.proto.client;

public class RuneInfo
{
    private int m_itemId;
    private int m_rank;
    private int m_totalExp;

    public RuneInfo() // 就使用最基础的属性:itemid , rank , 以及当前周期获得的exp的值 , 其他属性都可以通过itemid去读取配置表文件获得
    {
    }

    public int ItemId
    {
        get { return m_itemId; }
        set { m_itemId = value; }
    }

    public int Rank
    {
        get { return m_rank; }
        set { m_rank = value; }
    }

    public int TotalExp
    {
        get { return m_totalExp; }
        set { m_totalExp = value; }
    }

    /// <summary>
    /// Looked up again on every read, so it always matches the current item table entry for
    /// m_itemId.
    /// </summary>
    public int RuneStar
    {
        get
        {
            NSysItemInfo runeItem = NGlobal.SysItemInfoList.GetItemByIndex(m_itemId);
            return runeItem.RuneStar;
        }
    }

}
