using Xunit;

// Left out of the test build until NClass.cs (NDataElement) and the *List tables compile.
public class OwnClassesTableTests
{
    [Fact]
    public void AiTableLoadsItsRowsFromAtSeparatedText()
    {
        NAIInfoList list = new NAIInfoList();
        list.Load("\ufeffID@Selector0@Param0@RotAngle1\r\n7@Near@1.5,2@30\r\n\r\n9@Far@@45\r\n");

        Assert.Equal(2, list.ElementList.Count);
        Assert.Equal("Near", list[7].Selector0);
        Assert.Equal(new float[] { 1.5f, 2f }, list[7].Params0);
        Assert.Equal(30f, list[7].RotAngle1);
        Assert.Empty(list[9].Params0);
        Assert.Equal(45f, list[9].RotAngle1);
        Assert.Null(list[8]);
    }

    // A ring's decimals read the same on a device whose culture writes a decimal comma (German: "0.5" would be 5).
    [Fact]
    public void RingTableReadsDecimalsTheSameUnderACommaCulture()
    {
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try
        {
            NRingInfoList list = new NRingInfoList();
            list.Load("ID@Radius@Side\r\n3@2.5@0.5,1.5\r\n");

            Assert.Equal(2.5f, list[3].Radius);
            Assert.Equal(new float[] { 0.5f, 1.5f }, list[3].Side);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }
    }
}
