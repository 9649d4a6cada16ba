// The game's names for the reward kinds it shows after a purchase.
using com.norbelio.common.proto.client;

public static class NBasicInfo
{
    public const CommonAwardType CommonAwardType_Gold = CommonAwardType.GOLD;
    // The paid currency.
    public const CommonAwardType CommonAwardType_GodGold = CommonAwardType.RMB;
    public const CommonAwardType CommonAwardType_StuffInfo = CommonAwardType.ITEM;
}
