/// <summary>
/// Holds one AI config record: a selector string and a float parameter array for slots 0 to 3 and
/// 10 to 11, plus a rotation angle for every slot except 0. LoadData runs the base loader first. It
/// then reads each selector and angle from its own CSV tag, passing the field's current value as
/// the default argument. Each parameter array is built by passing that slot's comma-separated Param
/// text to NExtension.ToFs. Every public member is a read-only getter, so only LoadData sets the
/// data.
/// </summary>
public class NAIInfo : NDataElement
{
	/// <summary>
	/// Slot 0 has a selector and parameters but no rotation angle; slots 1 to 3 and 10 to 11 each
	/// have all three.
	/// </summary>
	private string m_sSelector0 = string.Empty;
	private float[] m_pParams0;
	private string m_sSelector1 = string.Empty;
    private float[] m_pParams1;
    private float m_fRotAngle1;
	private string m_sSelector2 = string.Empty;
	private float[] m_pParams2;
    private float m_fRotAngle2;
	private string m_sSelector3 = string.Empty;
    private float[] m_pParams3;
    private float m_fRotAngle3;

    private string m_sSelector10 = string.Empty;
    private float[] m_pParams10;
    private float m_fRotAngle10;
    private string m_sSelector11 = string.Empty;
    private float[] m_pParams11;
    private float m_fRotAngle11;

	public string Selector0
    {
		get { return m_sSelector0; }
	}
	/// <summary>
	/// The array getters hand out the stored array itself, so a caller that writes into it changes
	/// the loaded record for every other reader too.
	/// </summary>
	public float[] Params0
    {
		get { return m_pParams0; }
	}
	public string Selector1
    {
		get { return m_sSelector1; }
	}
	public float[] Params1
    {
		get { return m_pParams1; }
	}
	public string Selector2
    {
		get { return m_sSelector2; }
	}
	public float[] Params2
    {
		get { return m_pParams2; }
	}
	public string Selector3
    {
		get { return m_sSelector3; }
	}
	public float[] Params3
    {
		get { return m_pParams3; }
	}
    public string Selector10
    {
        get { return m_sSelector10; }
    }
    public float[] Params10
    {
        get { return m_pParams10; }
    }
    public string Selector11
    {
        get { return m_sSelector11; }
    }
    public float[] Params11
    {
        get { return m_pParams11; }
    }

    public float RotAngle1
    {
        get { return m_fRotAngle1; }
    }
    public float RotAngle2
    {
        get { return m_fRotAngle2; }
    }
    public float RotAngle3
    {
        get { return m_fRotAngle3; }
    }
    public float RotAngle10
    {
        get { return m_fRotAngle10; }
    }
    public float RotAngle11
    {
        get { return m_fRotAngle11; }
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_sSelector0 = NCSVHelper.ReadOneTag("Selector0", pElement, m_sSelector0);
        // The Param tags default to an empty string rather than to the current array, so each load
        // rebuilds every parameter array from ToFs output.
        m_pParams0 = NExtension.ToFs(NCSVHelper.ReadOneTag("Param0", pElement, string.Empty),',');
        m_sSelector1 = NCSVHelper.ReadOneTag("Selector1", pElement, m_sSelector1);
        m_pParams1 = NExtension.ToFs(NCSVHelper.ReadOneTag("Param1", pElement, string.Empty), ',');
        m_sSelector2 = NCSVHelper.ReadOneTag("Selector2", pElement, m_sSelector2);
        m_pParams2 = NExtension.ToFs(NCSVHelper.ReadOneTag("Param2", pElement, string.Empty), ',');
        m_sSelector3 = NCSVHelper.ReadOneTag("Selector3", pElement, m_sSelector3);
        m_pParams3 = NExtension.ToFs(NCSVHelper.ReadOneTag("Param3", pElement, string.Empty), ',');

        m_sSelector10 = NCSVHelper.ReadOneTag("Selector10", pElement, m_sSelector10);
        m_pParams10 = NExtension.ToFs(NCSVHelper.ReadOneTag("Param10", pElement, string.Empty), ',');
        m_sSelector11 = NCSVHelper.ReadOneTag("Selector11", pElement, m_sSelector11);
        m_pParams11 = NExtension.ToFs(NCSVHelper.ReadOneTag("Param11", pElement, string.Empty), ',');

        // Angle tag names are RotAngle plus the slot number, matching the field suffixes:
        // RotAngle10 fills m_fRotAngle10.
        m_fRotAngle1 = NCSVHelper.ReadOneTag("RotAngle1", pElement, m_fRotAngle1);
        m_fRotAngle2 = NCSVHelper.ReadOneTag("RotAngle2", pElement, m_fRotAngle2);
        m_fRotAngle3 = NCSVHelper.ReadOneTag("RotAngle3", pElement, m_fRotAngle3);
        m_fRotAngle10 = NCSVHelper.ReadOneTag("RotAngle10", pElement, m_fRotAngle10);
        m_fRotAngle11 = NCSVHelper.ReadOneTag("RotAngle11", pElement, m_fRotAngle11);
    }
}
