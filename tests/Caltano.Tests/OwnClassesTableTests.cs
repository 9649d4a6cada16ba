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
}
