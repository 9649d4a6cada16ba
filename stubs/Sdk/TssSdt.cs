// Stand-in for the Tencent TSS protected value types: they hold their value and convert to and from it.
public struct TssSdtInt
{
    private int m_Value;

    public TssSdtInt(int value)
    {
        m_Value = value;
    }

    public static implicit operator int(TssSdtInt v) { return v.m_Value; }
    public static implicit operator TssSdtInt(int v) { return new TssSdtInt(v); }

    public override string ToString()
    {
        return m_Value.ToString();
    }
}

public struct TssSdtFloat
{
    private float m_Value;

    public TssSdtFloat(float value)
    {
        m_Value = value;
    }

    public static implicit operator float(TssSdtFloat v) { return v.m_Value; }
    public static implicit operator TssSdtFloat(float v) { return new TssSdtFloat(v); }

    public override string ToString()
    {
        return m_Value.ToString();
    }
}
