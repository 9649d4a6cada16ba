// Stand-in for NGUI's BMFont: the size and texture page of a bitmap font (no glyph data is kept).
[System.Serializable]
public class BMFont
{
    public int charSize = 16;
    public int baseOffset = 0;
    public int texWidth = 0;
    public int texHeight = 0;
    public string spriteName;

    public bool isValid
    {
        get { return texWidth > 0 && texHeight > 0; }
    }
}
