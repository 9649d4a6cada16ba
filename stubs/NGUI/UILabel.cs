// Stand-in for NGUI's UILabel: keeps the text (or the language key it shows), font and style settings, and measures the text it would print.
using System.Text;
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Shadow,
        Outline,
        Outline8,
    }

    public enum Overflow
    {
        ShrinkContent,
        ClampContent,
        ResizeFreely,
        ResizeHeight,
    }

    [SerializeField] private string mText = "";
    [SerializeField] private UIFont mFont;
    [SerializeField] private int mFontSize = 16;
    [SerializeField] private int mSpacingX = 0;
    [SerializeField] private int mSpacingY = 0;
    [SerializeField] private Effect mEffectStyle = Effect.None;
    [SerializeField] private Color mEffectColor = new Color(0f, 0f, 0f, 1f);
    [SerializeField] private Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] private bool mApplyGradient = false;

    // The language key this label shows; while it is set, the label takes its text from the
    // game's language table when it is enabled.
    public string textKey = "";

    public string TextKey
    {
        get { return textKey; }
        set
        {
            textKey = value;
            ApplyTextKey();
        }
    }

    public string text
    {
        get { return mText; }
        set
        {
            mText = value ?? "";
            ProcessText();
        }
    }

    public UIFont bitmapFont
    {
        get { return mFont; }
        set { mFont = value; }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set
        {
            mFontSize = Mathf.Clamp(value, 0, 256);
            ProcessText();
        }
    }

    public int spacingX
    {
        get { return mSpacingX; }
        set
        {
            mSpacingX = value;
            ProcessText();
        }
    }

    public int spacingY
    {
        get { return mSpacingY; }
        set
        {
            mSpacingY = value;
            ProcessText();
        }
    }

    public Effect effectStyle
    {
        get { return mEffectStyle; }
        set { mEffectStyle = value; }
    }

    public Color effectColor
    {
        get { return mEffectColor; }
        set { mEffectColor = value; }
    }

    public Overflow overflowMethod
    {
        get { return mOverflow; }
        set
        {
            mOverflow = value;
            ProcessText();
        }
    }

    public bool applyGradient
    {
        get { return mApplyGradient; }
        set { mApplyGradient = value; }
    }

    // Size of the printed text: glyphs are measured as fontSize wide for wide (CJK) characters
    // and half of it for the others; lines wrap at the widget's width unless it resizes freely.
    public Vector2 printedSize
    {
        get
        {
            string plain = StripSymbols(mText);
            float maxWidth = mOverflow == Overflow.ResizeFreely ? float.MaxValue : mWidth;
            float widest = 0f;
            float lineWidth = 0f;
            int lines = plain.Length == 0 ? 0 : 1;
            for (int i = 0; i < plain.Length; i++)
            {
                char c = plain[i];
                if (c == '\n')
                {
                    widest = Mathf.Max(widest, lineWidth);
                    lineWidth = 0f;
                    lines++;
                    continue;
                }
                float glyph = (c >= 0x2E80 ? mFontSize : mFontSize * 0.5f) + mSpacingX;
                if (lineWidth > 0f && lineWidth + glyph > maxWidth)
                {
                    widest = Mathf.Max(widest, lineWidth);
                    lineWidth = 0f;
                    lines++;
                }
                lineWidth += glyph;
            }
            widest = Mathf.Max(widest, lineWidth);
            float textHeight = lines == 0 ? 0f : lines * mFontSize + (lines - 1) * mSpacingY;
            return new Vector2(widest, textHeight);
        }
    }

    protected virtual void OnEnable()
    {
        ApplyTextKey();
    }

    private void ApplyTextKey()
    {
        if (string.IsNullOrEmpty(textKey))
        {
            return;
        }
        string resolved = LookUpText(textKey);
        if (resolved != null)
        {
            text = resolved;
        }
    }

    // The game's language table (NManagerLanguage) is reached by name so that the labels do not
    // depend on it being built; before the table exists the text stays as it is.
    private static string LookUpText(string key)
    {
        System.Type table = typeof(UILabel).Assembly.GetType("NManagerLanguage");
        if (table == null)
        {
            return null;
        }
        System.Reflection.PropertyInfo instance = table.GetProperty("Instance");
        if (instance == null || instance.GetValue(null) == null)
        {
            return null;
        }
        System.Reflection.MethodInfo lookUp = table.GetMethod("TextByKeyAndValue", new System.Type[] { typeof(string), typeof(object[]) });
        if (lookUp == null)
        {
            return null;
        }
        return lookUp.Invoke(null, new object[] { key, new object[0] }) as string;
    }

    private void ProcessText()
    {
        if (mOverflow == Overflow.ResizeFreely)
        {
            Vector2 size = printedSize;
            SetDimensions(Mathf.CeilToInt(size.x), Mathf.CeilToInt(size.y));
        }
        else if (mOverflow == Overflow.ResizeHeight)
        {
            SetDimensions(mWidth, Mathf.CeilToInt(printedSize.y));
        }
    }

    // Drops NGUI's colour and style tags ([ff0000], [-], [b], [/b], ...) which print nothing.
    private static string StripSymbols(string s)
    {
        StringBuilder sb = new StringBuilder(s.Length);
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '[')
            {
                int close = s.IndexOf(']', i + 1);
                if (close > i && IsTag(s.Substring(i + 1, close - i - 1)))
                {
                    i = close;
                    continue;
                }
            }
            sb.Append(s[i]);
        }
        return sb.ToString();
    }

    private static bool IsTag(string body)
    {
        switch (body)
        {
            case "-":
            case "b":
            case "/b":
            case "i":
            case "/i":
            case "u":
            case "/u":
            case "s":
            case "/s":
            case "c":
            case "/c":
            case "sub":
            case "/sub":
            case "sup":
            case "/sup":
            case "/url":
                return true;
        }
        if (body.StartsWith("url="))
        {
            return true;
        }
        if (body.Length != 6 && body.Length != 8)
        {
            return false;
        }
        for (int i = 0; i < body.Length; i++)
        {
            if (!System.Uri.IsHexDigit(body[i]))
            {
                return false;
            }
        }
        return true;
    }
}
