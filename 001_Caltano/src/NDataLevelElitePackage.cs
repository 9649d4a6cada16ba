/*
 * Elite levels reuse the level package with the elite level type, so the inherited map request and
 * GetCurLevelId work on elite maps.
 */
using com.norbelio.common.proto.client;

public class NDataLevelElitePackage : NDataLevelPackage
{
    override public LevelType levelType
    {
        get
        {
            return LevelType.LevelEliteType;
        }
    }

	public NDataLevelElitePackage()
	{

	}

    override protected void RequestData()
    {
        NRequest.RequestMapData(levelType);
    }

    /// <summary>
    /// Finished only when NGlobal.MGame.LevelInfoPackage reports chapter + 1 finished and the
    /// current elite level lies in this chapter or a later one.
    /// </summary>
    override public bool IsChapterFinish(int chapter)
    {
        if (NGlobal.MGame.LevelInfoPackage.IsChapterFinish(chapter + 1))
        {
            int levelId = GetCurLevelId();
            NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
            if (mapInfo.chapter >= chapter)
            {
                return true;
            }
        }
        return false;
    }
}
