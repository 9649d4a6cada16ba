/*
 * Nightmare levels reuse the level package with the nightmare level type, and add a daily count
 * that is only stored here.
 */
using com.norbelio.common.proto.client;

public class NDataLevelNightmarePackage : NDataLevelPackage
{
	#region PUBLIC_VIEW
    override public LevelType levelType
    {
        get
        {
            return LevelType.LevelNightmareType;
        }
    }

	public NDataLevelNightmarePackage()
	{

	}
    /// <summary>
    /// Nothing in this class writes the field, so its value comes only through the
    /// NightmareDailyCount setter.
    /// </summary>
    private int _nightmareDailyCount;
    public int NightmareDailyCount
    {
        get { return _nightmareDailyCount; }
        set { _nightmareDailyCount = value; }
    }
	#endregion

	override protected void RequestData()
	{
		NRequest.RequestMapData(levelType);
	}

    /// <summary>
    /// Same rule as the elite package: LevelInfoPackage must report chapter + 1 finished, and the
    /// current nightmare level must be in this chapter or a later one.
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
