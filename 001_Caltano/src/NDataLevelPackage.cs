/*
 * Caches the player's level results from the server, keyed by level id, together with the set of
 * three-star levels. SetData fills the map from a full reply. ReplaceLevelData patches one level
 * and records its previous star count in oldLevel. The query methods derive completion, star
 * totals and the current level from the map and the map info tables. Subclasses change only
 * levelType, which steers the request and GetCurLevelId.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class TempLevelData
{
	/// <summary>
	/// A value of -1 in both fields means no level has been recorded yet.
	/// </summary>
	public int levelid=-1;
	public int starcount=-1;
	public void Reset()
	{
		levelid=-1;
		starcount=-1;
	}
}

public class NDataLevelPackage : NDataPackage
{
    protected Dictionary<int, LevelData> m_levelMap = new Dictionary<int, LevelData>();
	/// <summary>
	/// Used as a set: only the presence of a key matters, and every value added is true.
	/// </summary>
	protected Dictionary<int, bool> m_level3StarMap = new Dictionary<int, bool>();
	public int lastaddLevelId=-1;
	public TempLevelData oldLevel =new TempLevelData();
    virtual public LevelType levelType
    {
        get
        {
            return LevelType.LevelNormalType;
        }
    }

    public void InitLevel3StarData(Level3StarData startData)
    {
        m_level3StarMap.Clear();
        for (int i = 0; i < startData.LevelIdCount; ++i)
        {
            int levelId = startData.GetLevelId(i);
            if (!m_level3StarMap.ContainsKey(levelId))
                m_level3StarMap.Add(levelId, true);
        }
    }

    public void AddLevel3Star(int levelId)
    {
        if (!m_level3StarMap.ContainsKey(levelId))
            m_level3StarMap.Add(levelId, true);
    }

    public bool IsLevel3Star(int levelId)
    {
        return m_level3StarMap.ContainsKey(levelId);
    }

	override public void SetData(object pData)
	{
		m_levelMap.Clear();
		LevelDataResponse response = pData as LevelDataResponse ;
		for (int i=0; i<response.MapDataCount; i++)
		{
            // Add throws if the reply lists the same level id twice.
            m_levelMap.Add(response.MapDataList[i].LevelId,response.MapDataList[i]);
		}
		base.SetData(pData);
	}

	override protected void RequestData()
	{
        NRequest.RequestMapData(levelType);
	}

    public bool LevelIsComplete(int levelId)
    {
        LevelData data = GetLevelData(levelId);
        if (data != null && data.Star > 0)
            return true;
        return false;
    }

    public int LevelCompleteCount()
    {
        int result = 0;
        foreach (LevelData data in m_levelMap.Values)
        {
            if (data.Star > 0)
                result++;
        }
        return result;
    }

    public int LevelCompleteStarCount(int chapter)
    {
        int result = 0;
        foreach (LevelData data in m_levelMap.Values)
        {
            NMapInfo mapInfo = NGlobal.MapInfoList[data.LevelId];
            // Levels without map info are logged and skipped rather than counted.
            if (mapInfo == null)
            {
                NDebug.LogError("LevelCompleteStarCount Error! levelData.LevelId = {0}", data.LevelId);
                continue;
            }
            int musicType = (int)mapInfo.BossType;
            // Only levels in this chapter whose boss type is the elite boss and that have stars
            // add their stars to the total.
            if (mapInfo.chapter.Equals(chapter) && musicType.Equals((int)LevelBossType.LevelBossTypeEliteBoss) && data.Star > 0)
            {
                result += data.Star;
            }
        }
        return result;
    }

	public LevelData GetLevelData(int levelId)
	{
		// No lookups happen until m_pData is set, even if m_levelMap already holds entries.
		if (m_pData == null)
			return null;
        if (m_levelMap.ContainsKey(levelId))
        {
            return m_levelMap[levelId];
        }
        return null;
	}

    public void ReplaceLevelData(LevelData data)
    {
        if (data == null || !data.HasLevelId)
            return;
        if (m_pData == null)
        {
            NDebug.Log("ReplaceLevelData m_pData is null!");
            return;
        }
        // Example: level 1005 stored with 2 stars and then replaced gives oldLevel 1005/2 and
        // lastaddLevelId -1. A new level 1006 gives oldLevel 1006/0 and lastaddLevelId 1006.
        lastaddLevelId=-1;
        if (m_levelMap.ContainsKey(data.LevelId))
        {
            oldLevel.levelid=data.LevelId;
            oldLevel.starcount=m_levelMap[data.LevelId].Star;
            m_levelMap[data.LevelId] = data;
        }
        else
        {
            m_levelMap.Add(data.LevelId, data);
            lastaddLevelId=data.LevelId;
            oldLevel.levelid=data.LevelId;
            oldLevel.starcount=0;
        }
    }

    virtual public bool IsChapterFinish(int chapter)
    {
        int levelId = GetCurLevelId();
        NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
        NMapInfo lastMapInfo = NGlobal.MapInfoList.GetLastByType(LevelType.LevelNormalType);
        // Finished when the current level has moved past this chapter, or when it is the last
        // normal-type level, so the final chapter also counts as finished.
        if (mapInfo.chapter > chapter || mapInfo == lastMapInfo)
        {
            return true;
        }
        return false;
    }

    public int GetCurLevelId()
    {
        int levelId = NGlobal.MapInfoList.GetFirstByType(levelType).ID;
        List<NMapInfo> levelList = NGlobal.MapInfoList.GetMapListByType((int)levelType);
        int lastFinishLevelIndex = 0;
        // Finds the highest index that has stars; gaps before it don't matter.
        for (int i = 0; i < levelList.Count; i++)
        {
            LevelData levelData = GetLevelData(levelList[i].ID);
            if (levelData != null && levelData.Star > 0)
            {
                lastFinishLevelIndex = i;
            }
        }
        // Example with levels A, B, C: stars on A and B point to C, and stars on all three stay on
        // C. No stars leave index 0, which is not complete, so A is returned.
        if (lastFinishLevelIndex < levelList.Count - 1 && LevelIsComplete(levelList[lastFinishLevelIndex].ID))
        {
            int nextLevelIndex = lastFinishLevelIndex + 1;
            levelId = levelList[nextLevelIndex].ID;
        }
        else
        {
            int nowLevelIndex = lastFinishLevelIndex;
            levelId = levelList[nowLevelIndex].ID;
        }
        return levelId;
    }
}
