// Stand-in for NGUI's BMSymbol: a character sequence that a font prints as an atlas sprite.
[System.Serializable]
public class BMSymbol
{
    public string sequence;
    public string spriteName;

    public int length
    {
        get { return string.IsNullOrEmpty(sequence) ? 0 : sequence.Length; }
    }
}
