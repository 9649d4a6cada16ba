// Stand-in for NGUI's UISprite: keeps the name of the atlas sprite it shows; nothing is drawn.
using UnityEngine;

public class UISprite : UIBasicSprite
{
    [SerializeField] private UIAtlas mAtlas;
    [SerializeField] private string mSpriteName = "";

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value; }
    }

    // Takes the size of the sprite when the atlas knows it.
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        UISpriteData sprite = (UnityEngine.Object)mAtlas != (UnityEngine.Object)null ? mAtlas.GetSprite(mSpriteName) : null;
        if (sprite != null)
        {
            SetDimensions(sprite.width, sprite.height);
        }
    }
}
