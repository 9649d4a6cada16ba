// The game's small conversions.
public static class NUtility
{
    // Text to a whole number; text that is not one gives 0.
    public static long S2IDefault(string s)
    {
        long value = 0;
        long.TryParse(s, out value);
        return value;
    }
}
