// The game's VIP function id of the artifact shop (one of the ids EVipType leaves free, 9 to 14).
namespace RENRELOR
{
    public enum SysViPFunctionProto
    {
        VIPFT_SHOP_ARTIFACT = 9,
    }
}
