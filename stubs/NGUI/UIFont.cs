// Stand-in for NGUI's UIFont (with this game's LoadFontType): a bitmap font from an atlas or a dynamic font, its symbols and the UV rectangle of its sprite; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIFont : MonoBehaviour
{
    // How the game finds the dynamic font for this UIFont when the language changes.
    public int LoadFontType;

    [SerializeField] private Material mMat;
    [SerializeField] private Rect mUVRect = new Rect(0f, 0f, 1f, 1f);
    [SerializeField] private BMFont mFont = new BMFont();
    [SerializeField] private UIAtlas mAtlas;
    [SerializeField] private UIFont mReplacement;
    [SerializeField] private List<BMSymbol> mSymbols = new List<BMSymbol>();
    [SerializeField] private Font mDynamicFont;
    [SerializeField] private int mDynamicFontSize = 16;
    [SerializeField] private FontStyle mDynamicFontStyle = FontStyle.Normal;

    public BMFont bmFont
    {
        get { return mReplacement != null ? mReplacement.bmFont : mFont; }
        set
        {
            if (mReplacement != null)
            {
                mReplacement.bmFont = value;
            }
            else
            {
                mFont = value;
            }
        }
    }

    public int texWidth
    {
        get { return bmFont != null ? bmFont.texWidth : 1; }
        set
        {
            if (bmFont != null)
            {
                bmFont.texWidth = value;
            }
        }
    }

    public int texHeight
    {
        get { return bmFont != null ? bmFont.texHeight : 1; }
        set
        {
            if (bmFont != null)
            {
                bmFont.texHeight = value;
            }
        }
    }

    public bool hasSymbols
    {
        get { return symbols != null && symbols.Count > 0; }
    }

    public List<BMSymbol> symbols
    {
        get { return mReplacement != null ? mReplacement.symbols : mSymbols; }
    }

    public UIAtlas atlas
    {
        get { return mReplacement != null ? mReplacement.atlas : mAtlas; }
        set
        {
            if (mReplacement != null)
            {
                mReplacement.atlas = value;
                return;
            }
            mAtlas = value;
            UpdateUVRect();
        }
    }

    public Material material
    {
        get
        {
            if (mReplacement != null)
            {
                return mReplacement.material;
            }
            if (mAtlas != null)
            {
                return mAtlas.spriteMaterial;
            }
            return mMat;
        }
        set
        {
            if (mReplacement != null)
            {
                mReplacement.material = value;
            }
            else
            {
                mMat = value;
            }
        }
    }

    public bool premultipliedAlphaShader
    {
        get { return ShaderNameHas("Premultiplied"); }
    }

    public bool packedFontShader
    {
        get { return ShaderNameHas("Packed"); }
    }

    private bool ShaderNameHas(string part)
    {
        Material mat = material;
        return mat != null && mat.shader != null && mat.shader.name.Contains(part);
    }

    public Texture2D texture
    {
        get
        {
            Material mat = material;
            return mat != null ? mat.mainTexture as Texture2D : null;
        }
    }

    public Rect uvRect
    {
        get { return mReplacement != null ? mReplacement.uvRect : mUVRect; }
        set
        {
            if (mReplacement != null)
            {
                mReplacement.uvRect = value;
            }
            else if (mAtlas == null)
            {
                mUVRect = value;
            }
        }
    }

    public string spriteName
    {
        get { return mReplacement != null ? mReplacement.spriteName : mFont.spriteName; }
        set
        {
            if (mReplacement != null)
            {
                mReplacement.spriteName = value;
                return;
            }
            mFont.spriteName = value;
            UpdateUVRect();
        }
    }

    public bool isValid
    {
        get { return mDynamicFont != null || (bmFont != null && bmFont.isValid); }
    }

    public int defaultSize
    {
        get
        {
            if (mReplacement != null)
            {
                return mReplacement.defaultSize;
            }
            if (isDynamic || mFont == null)
            {
                return mDynamicFontSize;
            }
            return mFont.charSize;
        }
        set
        {
            if (mReplacement != null)
            {
                mReplacement.defaultSize = value;
            }
            else
            {
                mDynamicFontSize = value;
            }
        }
    }

    public UISpriteData sprite
    {
        get
        {
            if (mReplacement != null)
            {
                return mReplacement.sprite;
            }
            return mAtlas != null ? mAtlas.GetSprite(mFont.spriteName) : null;
        }
    }

    // A font that stands for another one: every read and write goes to the replacement.
    public UIFont replacement
    {
        get { return mReplacement; }
        set
        {
            UIFont rep = value;
            if (rep == this)
            {
                rep = null;
            }
            mReplacement = rep;
        }
    }

    public bool isDynamic
    {
        get { return mReplacement != null ? mReplacement.isDynamic : mDynamicFont != null; }
    }

    public Font dynamicFont
    {
        get { return mReplacement != null ? mReplacement.dynamicFont : mDynamicFont; }
        set
        {
            if (mReplacement != null)
            {
                mReplacement.dynamicFont = value;
            }
            else
            {
                mDynamicFont = value;
            }
        }
    }

    public FontStyle dynamicFontStyle
    {
        get { return mReplacement != null ? mReplacement.dynamicFontStyle : mDynamicFontStyle; }
        set
        {
            if (mReplacement != null)
            {
                mReplacement.dynamicFontStyle = value;
            }
            else
            {
                mDynamicFontStyle = value;
            }
        }
    }

    // Two fonts are related when they are the same or one stands (through replacements) for the other.
    public static bool CheckIfRelated(UIFont a, UIFont b)
    {
        if (a == null || b == null)
        {
            return false;
        }
        return a == b || a.References(b) || b.References(a);
    }

    private bool References(UIFont font)
    {
        for (UIFont f = mReplacement; f != null; f = f.mReplacement)
        {
            if (f == font)
            {
                return true;
            }
            if (f == this)
            {
                break;
            }
        }
        return false;
    }

    // Labels keep no glyphs from their font, so there is nothing of theirs to rebuild.
    public void MarkAsChanged()
    {
    }

    // Takes the UV rectangle of the font's sprite in its atlas texture.
    public void UpdateUVRect()
    {
        if (mAtlas == null)
        {
            return;
        }
        UISpriteData sd = mAtlas.GetSprite(mFont.spriteName);
        Texture tex = mAtlas.spriteMaterial != null ? mAtlas.spriteMaterial.mainTexture : null;
        if (sd == null || tex == null || tex.width == 0 || tex.height == 0)
        {
            return;
        }
        float w = tex.width;
        float h = tex.height;
        mUVRect = new Rect(sd.x / w, 1f - (sd.y + sd.height) / h, sd.width / w, sd.height / h);
    }

    // The longest symbol whose sequence starts at offset within the first textLength characters.
    public BMSymbol MatchSymbol(string text, int offset, int textLength)
    {
        List<BMSymbol> list = symbols;
        if (list == null || text == null)
        {
            return null;
        }
        textLength = Mathf.Min(textLength, text.Length);
        BMSymbol best = null;
        for (int i = 0; i < list.Count; i++)
        {
            BMSymbol sym = list[i];
            int len = sym.length;
            if (len == 0 || offset + len > textLength || (best != null && best.length >= len))
            {
                continue;
            }
            if (string.CompareOrdinal(text, offset, sym.sequence, 0, len) == 0)
            {
                best = sym;
            }
        }
        return best;
    }

    public void AddSymbol(string sequence, string spriteName)
    {
        BMSymbol sym = GetSymbol(sequence);
        if (sym == null)
        {
            sym = new BMSymbol();
            sym.sequence = sequence;
            symbols.Add(sym);
        }
        sym.spriteName = spriteName;
    }

    public void RemoveSymbol(string sequence)
    {
        BMSymbol sym = GetSymbol(sequence);
        if (sym != null)
        {
            symbols.Remove(sym);
        }
    }

    public void RenameSymbol(string before, string after)
    {
        BMSymbol sym = GetSymbol(before);
        if (sym != null)
        {
            sym.sequence = after;
        }
    }

    public bool UsesSprite(string s)
    {
        if (string.IsNullOrEmpty(s))
        {
            return false;
        }
        if (s == spriteName)
        {
            return true;
        }
        List<BMSymbol> list = symbols;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].spriteName == s)
            {
                return true;
            }
        }
        return false;
    }

    private BMSymbol GetSymbol(string sequence)
    {
        List<BMSymbol> list = symbols;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].sequence == sequence)
            {
                return list[i];
            }
        }
        return null;
    }
}
