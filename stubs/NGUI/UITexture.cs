// Stand-in for NGUI's UITexture: keeps the texture, material, shader and UV rectangle it shows; nothing is drawn.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    [SerializeField] private Texture mTexture;
    [SerializeField] private Material mMat;
    [SerializeField] private Shader mShader;
    [SerializeField] private Rect mRect = new Rect(0f, 0f, 1f, 1f);

    public Texture mainTexture
    {
        get { return mTexture; }
        set { mTexture = value; }
    }

    public Material material
    {
        get { return mMat; }
        set { mMat = value; }
    }

    public Shader shader
    {
        get
        {
            if ((UnityEngine.Object)mMat != (UnityEngine.Object)null)
            {
                return mMat.shader;
            }
            return mShader;
        }
        set { mShader = value; }
    }

    public Rect uvRect
    {
        get { return mRect; }
        set { mRect = value; }
    }

    // Takes the size of the part of the texture that uvRect shows.
    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if ((UnityEngine.Object)mTexture != (UnityEngine.Object)null)
        {
            SetDimensions(Mathf.RoundToInt(mTexture.width * mRect.width), Mathf.RoundToInt(mTexture.height * mRect.height));
        }
    }
}
