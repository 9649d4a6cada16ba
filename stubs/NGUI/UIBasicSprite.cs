// Stand-in for NGUI's UIBasicSprite: the part that sprites and textures share (flip, with this game's Fragment look).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
        Fragment,
    }

    [SerializeField] protected Flip mFlip = Flip.Nothing;

    public Flip flip
    {
        get { return mFlip; }
        set { mFlip = value; }
    }
}
