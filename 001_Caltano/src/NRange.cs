/// <summary>
/// Holds an inclusive index range and its value, built only through CreateRange; IsRange(4) is true
/// for 3..5, as are 3 and 5.
/// </summary>
public class NRange
{
    private NRange() { }

    public int fromIndex;
    public int toIndex;
    public int value; // 索引的值

    public static NRange CreateRange(int from_, int to_, int value_)
    {
        NRange range_ = new NRange();
        range_.fromIndex = from_;
        range_.toIndex = to_;
        range_.value = value_;
        return range_;
    }

    public bool IsRange(int index)
    {
        if (index >= fromIndex && index <= toIndex)
        {
            return true;
        }
        return false;
    }
}

//购买金币信息
public class NBuyGoldData
{
    public int costPrice;
    public int getGold;
    public int comboNum;//第几次购买
}//class
