/*
 * Keeps one actor's runes in memory as a two-level map. ActorRuneInfo maps a quality number to a
 * OneQualityRuneInfo, which maps a sequence number to a RuneInfo. Writes go through
 * ActorRuneInfo.UpdateRuneInfo, which creates the quality bucket on first use and then updates or
 * inserts the rune at that sequence. Lookups return null instead of throwing when a key is
 * missing. RuneUnlockFetterActorInfo is a separate property holder with no behavior.
 */
using com.norbelio.common.proto.client;
using System.Collections.Generic;
//单个品质的符文信息
public class OneQualityRuneInfo
{
    private Dictionary<int, RuneInfo> m_oneQualityRuneInfo = new Dictionary<int, RuneInfo>();
    public OneQualityRuneInfo() { }
    public RuneInfo GetOneRuneInfo(int sequence)
    {
        if (m_oneQualityRuneInfo.ContainsKey(sequence))
            return m_oneQualityRuneInfo[sequence];
        else
            return null;
    }
    public void UpdateRuneInfo(int sequence, RuneInfo runeInfo)
    {
        if (m_oneQualityRuneInfo.ContainsKey(sequence))
        {
            // An existing sequence keeps its stored object and only ItemId, Rank and TotalExp are
            // copied into it, so holders of that reference see the change; other fields of the
            // incoming runeInfo are ignored.
            RuneInfo oneRuneInfo = m_oneQualityRuneInfo[sequence];
            oneRuneInfo.ItemId = runeInfo.ItemId;
            oneRuneInfo.Rank = runeInfo.Rank;
            oneRuneInfo.TotalExp = runeInfo.TotalExp;
        }
        else
        {
            // On first insert the passed instance itself is stored, so later updates at this
            // sequence change the caller's object.
            m_oneQualityRuneInfo.Add(sequence, runeInfo);
        }
    }
    [NoToLuaAttribute]
    public List<RuneInfo> GetOneQualityAllPutRuneInfo()
    {
        // The list is a fresh copy, so callers can change it without touching the map; its order
        // is the dictionary's enumeration order, not sorted by sequence.
        List<RuneInfo> allPutList = new List<RuneInfo>();
        foreach (RuneInfo rune in m_oneQualityRuneInfo.Values)
        {
            allPutList.Add(rune);
        }
        return allPutList;
    }
}
//一个战灵的符文信息
public class ActorRuneInfo
{
    private Dictionary<int, OneQualityRuneInfo> m_oneActorRuneInfo = new Dictionary<int, OneQualityRuneInfo>();
    public ActorRuneInfo() { }
    public OneQualityRuneInfo GetOneQualityRuneInfo(int quality)
    {
        if(m_oneActorRuneInfo.ContainsKey(quality))
            return m_oneActorRuneInfo[quality];
        else
            return null;
    }
    public void UpdateRuneInfo(int quality, int sequence, RuneInfo runeInfo)
    {
        OneQualityRuneInfo oneQualityRuneInfo = null;
        if(m_oneActorRuneInfo.ContainsKey(quality))
        {
            oneQualityRuneInfo = m_oneActorRuneInfo[quality];
            oneQualityRuneInfo.UpdateRuneInfo(sequence, runeInfo);
        }
        else
        {
            oneQualityRuneInfo = new OneQualityRuneInfo();
            oneQualityRuneInfo.UpdateRuneInfo(sequence, runeInfo);
            m_oneActorRuneInfo.Add(quality, oneQualityRuneInfo);
        }
    }
}
public class RuneUnlockFetterActorInfo
{
    public RuneUnlockFetterActorInfo() { }
    public int FetterActorId
    { get; set; }
    public int FetterActorQuality
    { get; set; }
    public int ActorId 
    { get; set; }
    public int 	RuneQuality
    { get; set; }
	public int 	RuneSeq
    { get; set; }
	public int 	RuneType
    { get; set; }
}
