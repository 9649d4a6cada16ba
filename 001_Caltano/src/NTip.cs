// The game's tip kinds and placements, as the "type" and "oriention" values of a tip intent.
public class NTip
{
    public enum ENomarlTipType
    {
        // An actor's description (the value 1 actor tips push).
        HeroDesc = 1,
    }

    public enum EUITipOriention
    {
        // Right of the icon (the value 1 the other tips push).
        UITipOriention_Right = 1,
    }
}
