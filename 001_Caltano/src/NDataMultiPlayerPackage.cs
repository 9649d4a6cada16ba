// The game's base of its room packages (MPVE, MPVP): players who dropped out while a match was
// loading, kept until the battle state has handled them.
using System.Collections.Generic;

public class NDataMultiPlayerPackage : NDataPackage
{
    // "zone$user" entries, the form NUtils.ParseStringValue splits.
    protected List<string> m_closeCacheInfos = new List<string>();

    // The address the my-ip lookup stored.
    public string MyIp
    {
        get { return NGlobal.MGame.GamePackage.MyIp; }
    }

    public void AddClosePlayer(long userId, int zoneId)
    {
        string sInfo = NUtils.FormatStringValue(zoneId, userId);
        if (!m_closeCacheInfos.Contains(sInfo))
        {
            m_closeCacheInfos.Add(sInfo);
        }
    }

    public List<string> GetCloseCacheInfo()
    {
        return m_closeCacheInfos;
    }

    public virtual void ResetData()
    {
        m_closeCacheInfos.Clear();
    }
}
