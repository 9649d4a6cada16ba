/*
 * Checks that an NRange built from 3, 5 and 7 covers exactly 3 through 5.
 */
using Xunit;

public class NRangeTests
{
    [Fact]
    public void IsRangeIncludesBothEnds()
    {
        NRange range = NRange.CreateRange(3, 5, 7);
        Assert.False(range.IsRange(2));
        Assert.True(range.IsRange(3));
        Assert.True(range.IsRange(5));
        Assert.False(range.IsRange(6));
    }
}
