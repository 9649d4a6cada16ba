/// <summary>
/// Holds one audio table row: an audio type, a UI audio type, a volume and a priority. SaveData
/// appends the four tags after the base element's data, and LoadData reads the same tag names back,
/// so the two methods must list the same tags when a field is added. Each field's current value is
/// passed to ReadOneTag as its fallback. On a fresh instance, that fallback is volume 1.0 and
/// priority 128.
/// </summary>
public class NAudioInfo : NDataElement
{
    private EAudioType m_eAudioType;
    private EUIAuidoType m_eUIAudioType;
    private float m_fVolume = 1.0f;
    private int m_iPriority = 128;

    public float Volume
    {
        get { return m_fVolume; }
        set { m_fVolume = value; }
    }

    public int Priority
    {
        get { return m_iPriority; }
        set { m_iPriority = value; }
    }

    public EAudioType AudioType
    {
        get { return m_eAudioType; }
        set { m_eAudioType = value; }
    }

    public EUIAuidoType UIAudioType
    {
        get { return m_eUIAudioType; }
        set { m_eUIAudioType = value; }
    }

    public override NCSVElement SaveData()
    {
        NCSVElement pParentElement = base.SaveData();
        NCSVHelper.AddTag("Volume", m_fVolume, pParentElement);
        NCSVHelper.AddTag("Priority", m_iPriority, pParentElement);
        NCSVHelper.AddTag("AudioType", m_eAudioType, pParentElement);
        NCSVHelper.AddTag("UIAudioType", m_eUIAudioType, pParentElement);
        return pParentElement;
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        m_fVolume = NCSVHelper.ReadOneTag("Volume", pElement, m_fVolume);
        m_iPriority = NCSVHelper.ReadOneTag("Priority", pElement, m_iPriority);
        m_eAudioType = (EAudioType)NCSVHelper.ReadOneTag("AudioType", pElement, m_eAudioType);
        m_eUIAudioType = (EUIAuidoType)NCSVHelper.ReadOneTag("UIAudioType", pElement, m_eUIAudioType);
    }
}
