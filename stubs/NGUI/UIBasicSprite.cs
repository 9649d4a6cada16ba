// Stand-in for NGUI's UIBasicSprite: the part that sprites and textures share (flip).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    public enum Flip
    {
        Nothing,
        Horizontally,
        Vertically,
        Both,
    }

    [SerializeField] protected Flip mFlip = Flip.Nothing;

    public Flip flip
    {
        get { return mFlip; }
        set { mFlip = value; }
    }
}
