/// <summary>
/// Holds one product row of the shop table. LoadData reads each column through
/// NCSVHelper.ReadOneTag, passing the field's current value as the third argument. The properties
/// then turn the stored numbers into one flag per product type, an icon resource name, a localized
/// corner label and localized descriptions. From GAIN_REWARDS it keeps the first reward's item id
/// for red packets, and that reward's count for every row. NProductInfoList uses these values to
/// index products by id, channel and item.
/// </summary>
public class NProductInfo : NDataElement
{
    private int m_available;
    private float m_rmb;
    private int m_diamond;
    private int m_diamondOffset;
    private int m_limitTimes;
    private int m_iconType;
    private int m_cornerType;
    private int m_desc1;
    public int m_desc2;
    private string m_productId = string.Empty;
    private string m_productName = string.Empty;
    /// <summary>
    /// Starts as Diamond, so DiamondCharge is true until LoadData reads a different PRODUCT_TYPE.
    /// </summary>
    private int m_productType = (int) ProductType.Diamond;
    private string m_channelNo = string.Empty;

    public string ProductId
    {
        get { return m_productId; }
    }

    public string ProductName
    {
        get { return m_productName; }
    }

    public bool DiamondCharge
    {
        get { return m_productType == (int) ProductType.Diamond; }
    }

    public bool MonthlyCard
    {
        get { return m_productType == (int) ProductType.Monthly; }
    }

    public bool LifeLongCard
    {
        get { return m_productType == (int) ProductType.LifeLong; }
    }

    public bool WeeklyCard
    {
        get { return m_productType == (int) ProductType.Weekly; }
    }

    public bool IsRedPacket
    {
        get { return m_productType == (int) ProductType.RedPacket; }
    }

    public bool IsRibbonCharge
    {
        get { return m_productType == (int) ProductType.RibbonCharge; }
    }

    public string ChannelNo
    {
        get { return m_channelNo; }
    }

    public bool Available
    {
        // Only the stored value 1 counts, and any other number keeps the row out of every
        // NProductInfoList map.
        get { return m_available == 1; }
    }

    public float RMB
    {
        get { return m_rmb; }
    }

    public int Diamond
    {
        get { return m_diamond; }
    }

    public int DiamondOffset
    {
        get { return m_diamondOffset; }
    }

    public int LimitTimes
    {
        get { return m_limitTimes; }
    }

    public string IconResourceName
    {
        get
        {
            // Card types are checked before the icon type, so their ICON_TYPE value is ignored.
            if (MonthlyCard)
            {
                return string.Format("{0}Acbg20.png", NConstValue.ActivityPic);
            }
            if (LifeLongCard)
            {
                return string.Format("{0}Acbg21.png", NConstValue.ActivityPic);
            }
            if (WeeklyCard)
            {
                return string.Format("{0}Acbg20_1.png", NConstValue.ActivityPic);
            }
            // Pads to at least three digits: icon type 7 gives "zs007", and 1234 gives "zs1234".
            string iconResName = string.Format("zs{0}", m_iconType.ToString("d3"));

            return iconResName;
        }
    }

    public string CornerResourceName
    {
        get
        {
            // Corner types other than 1 and 2, including 0, give an empty string.
            string corner = string.Empty;

            if (m_cornerType == 1)
            {
                corner = NManagerLanguage.TextByKeyAndValue("vippanel_sale");
            }
            else if (m_cornerType == 2)
            {
                corner = NManagerLanguage.TextByKeyAndValue("vippanel_hot");
            }

            return corner;
        }
    }

    public string Desc1
    {
        // The text is looked up through NManagerLanguage on every read, not stored.
        get { return NManagerLanguage.TextByKeyAndValue(m_desc1); }
    }

    public string Desc2
    {
        get { return NManagerLanguage.TextByKeyAndValue(m_desc2); }
    }

    /// <summary>
    /// Set only for red-packet rows whose GAIN_REWARDS yields at least one reward. Otherwise it
    /// stays 0, and NProductInfoList builds the red-packet key from it.
    /// </summary>
    public int ItemId { get; private set; }

    public int GainRewardCount { get; private set; }

    public override void LoadData(NCSVElement pElement)
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        m_productId = NCSVHelper.ReadOneTag("PRODUCT_ID", pElement, m_productId);

        m_productName = NCSVHelper.ReadOneTag("PRODUCT_NAME", pElement, m_productName);
        // The flag properties compare PRODUCT_TYPE against ProductType values, so a number
        // matching none of them leaves every flag false.
        m_productType = NCSVHelper.ReadOneTag("PRODUCT_TYPE", pElement, m_productType);
        m_rmb = NCSVHelper.ReadOneTag("RMB", pElement, m_rmb);
        m_diamond = NCSVHelper.ReadOneTag("DIAMOND", pElement, m_diamond);
        m_diamondOffset = NCSVHelper.ReadOneTag("DIAMOND_OFFSET", pElement, m_diamond);
        m_limitTimes = NCSVHelper.ReadOneTag("LIMIT_TIMES", pElement, m_limitTimes);
        m_iconType = NCSVHelper.ReadOneTag("ICON_TYPE", pElement, m_iconType);
        m_cornerType = NCSVHelper.ReadOneTag("CORNER_TYPE", pElement, m_cornerType);
        m_desc1 = NCSVHelper.ReadOneTag("DESC_1", pElement, m_desc1);
        m_desc2 = NCSVHelper.ReadOneTag("DESC_2", pElement, m_desc2);
        m_channelNo = NCSVHelper.ReadOneTag("CHANNEL_NO", pElement, m_channelNo);
        m_available = NCSVHelper.ReadOneTag("IS_AVAILABLE", pElement, m_available);
        if (IsRedPacket)
        {
            var gainReward = string.Empty;
            gainReward = NCSVHelper.ReadOneTag("GAIN_REWARDS", pElement, gainReward);
            var gainRewards = ParseAward(gainReward, false);

            if (gainRewards.Count > 0)
            {
                // Only the first parsed reward is used, and its AwardId becomes the item half of
                // the red-packet key.
                var reward = gainRewards[0] as NRewardItemData;
                ItemId = reward.AwardId;
            }
        }

        // Runs for every product type, red packets included, and reads GAIN_REWARDS again on its
        // own.
        var gainRewardString = string.Empty;
        gainRewardString = NCSVHelper.ReadOneTag("GAIN_REWARDS", pElement, gainRewardString);
        // An empty tag and a string that parses to no rewards both leave the count at 0. Otherwise
        // the first reward's AwardCount is kept.
        if (gainRewardString == string.Empty)
        {
            GainRewardCount = 0;
        }
        else
        {
            var gainRewards = ParseAward(gainRewardString, false);

            if (gainRewards.Count > 0)
            {
                var reward = gainRewards[0] as NRewardItemData;
                GainRewardCount = reward.AwardCount;
            }
            else
            {
                GainRewardCount = 0;
            }
        }
    }
}
