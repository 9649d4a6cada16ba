/*
 * Holds one row's EXP value, read after the base element data with the current Exp as fallback.
 */
using System.Xml.Serialization;

public class NGuildBufferExpInfo : NDataElement
{
    public int Exp { get; private set; }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        Exp = NCSVHelper.ReadOneTag("EXP", pElement, Exp);
    }
}
