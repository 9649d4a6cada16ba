/*
 * Holds one reward's type, id, count and VIP value.
 */
using com.norbelio.common.proto.client;

public class NRewardItemData  {
    private CommonAwardType m_awardType;
    public CommonAwardType AwardType
    {
        get { return m_awardType; }
        set { m_awardType = value; }
    }
    public int AwardId { get; set; }

    public int AwardCount { get; set; }

    private int m_rewardVip;
    public int RewardVip 
    {
        get { return m_rewardVip; }
        set { m_rewardVip = value; }
    }

    /// <summary>
    /// Builds a separate instance with the four values copied, so reassigning a property on the
    /// copy leaves the source as it was; a null argument throws.
    /// </summary>
    public static NRewardItemData CloneRewardData(NRewardItemData data)
    {
        return new NRewardItemData
        {
            AwardType = data.AwardType,
            AwardId = data.AwardId,
            AwardCount = data.AwardCount,
            RewardVip = data.RewardVip
        };
    }
}
