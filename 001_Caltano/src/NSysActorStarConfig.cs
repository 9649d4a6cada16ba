/// <summary>
/// One config row that gives an actor seven float values, one for each star level from one to
/// seven. LoadData reads the actor id and the seven STAR_ columns into a fixed array.
/// GetConfigByStar maps star 1 to the first value and star 7 to the last, and returns 0 for any
/// star outside 1 to 7.
/// </summary>
public class NSysActorStarConfig : NDataElement
{
    public int ActorId { get; private set; }

    private float[] m_starConfig = new float[7];

    public float GetConfigByStar(int star)
    {
        int starIndex = star - 1;
        if (starIndex >= 0 && starIndex < m_starConfig.Length)
        {
            return m_starConfig[starIndex];
        }
        return 0f;
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        ActorId = NCSVHelper.ReadOneTag("ACTOR", pElement, ActorId);
        m_starConfig[0] = NCSVHelper.ReadOneTag("STAR_ONE", pElement, m_starConfig[0]);
        m_starConfig[1] = NCSVHelper.ReadOneTag("STAR_TWO", pElement, m_starConfig[1]);
        m_starConfig[2] = NCSVHelper.ReadOneTag("STAR_THREE", pElement, m_starConfig[2]);
        m_starConfig[3] = NCSVHelper.ReadOneTag("STAR_FOUR", pElement, m_starConfig[3]);
        m_starConfig[4] = NCSVHelper.ReadOneTag("STAR_FIVE", pElement, m_starConfig[4]);
        m_starConfig[5] = NCSVHelper.ReadOneTag("STAR_SIX", pElement, m_starConfig[5]);
        m_starConfig[6] = NCSVHelper.ReadOneTag("STAR_SEVEN", pElement, m_starConfig[6]);
    }
}
