/*
 * A Unity singleton, kept across scene loads, that fronts the game-center calls. Initialize
 * creates a GameObject carrying this component. The public methods pass through to a lazily
 * created NAndroidGameCenter, and achievement enums are turned into id strings before they are
 * reported. InitAchievement reads player and card data from NGlobal.MGame and reports each
 * achievement as a percentage of its target.
 */
using com.norbelio.common.proto.client;
using UnityEngine;

public class NManagerGameCenter : MonoBehaviour
{
    private NGameCenter m_gameCenterImpl = null;
    /// <summary>
    /// Set only by Initialize; Instance returns null until then.
    /// </summary>
    private static NManagerGameCenter m_instance = null;
    public static NManagerGameCenter Instance
    {
        get { return m_instance; }
    }

    public static void Initialize()
    {
        // Repeated calls keep the first object, so only one manager exists.
        if (null == m_instance)
        {
            GameObject gameobject = new GameObject("NManagerGameCenter");
            gameobject.AddComponent<NManagerGameCenter>();
            m_instance = gameobject.GetComponent<NManagerGameCenter>();
            DontDestroyOnLoad(gameobject);
        }
    }

    //平台相关的实现类
    private NGameCenter GameCenterImpl
    {
        get
        {
            if (null == m_gameCenterImpl)
            {
                // No platform check is made here, so every build uses the Android implementation.
                m_gameCenterImpl = new NAndroidGameCenter();
            }

            return m_gameCenterImpl;
        }
    }

    #region NGameCenter Members

    public void InitGameCenter()
    {
        GameCenterImpl.InitGameCenter();
    }

    public void OpenGameCenter()
    {
        GameCenterImpl.OpenGameCenter();
    }

    public void AddScoreById(string id, int value)
    {
        NDebug.Log("NManagerGameCenter AddScoreById id:{0},value:{1}", id, value);
        GameCenterImpl.AddScoreById(id, value);
    }

    public void AddAchievementById(EAchievement achievement, double value)
    {
        // An unmapped achievement gives an empty id, which is still passed on.
        string id = GameCenterImpl.GetAchievementId(achievement);
        NDebug.Log("NManagerGameCenter AddAchievementById type:{0},id:{1},value:{2}", achievement.ToString(), id, value);
        GameCenterImpl.AddAchievementById(id, value);
    }

    #endregion

    /// <summary>
    /// 每次进入主界面时，根据版本更新成就
    /// </summary>
    public void InitAchievement()
    {
        //等级
        int level = NGlobal.MGame.playerInfo.Level;
        // Progress is a percentage of the target. Level 20 gives 20 * 100.0 / 80 = 25 toward
        // TeamLevel and 50 toward TeamLevel40. The 100.0 makes the division floating-point, and
        // values above 100 are sent as they are.
        Instance.AddAchievementById(EAchievement.TeamLevel, level * 100.0 / 80);
        Instance.AddAchievementById(EAchievement.TeamLevel40, level * 100.0 / 40);

        //卡片数量
        int cardCount1 = NGlobal.MGame.CardInfoPackage.GetQualityCardCount(10);
        // Seven matching cards give 35 toward the 20-card goal and 70 toward the 10-card goal.
        Instance.AddAchievementById(EAchievement.WhiteCard20, cardCount1 * 100.0 / 20);
        Instance.AddAchievementById(EAchievement.WhiteCard10, cardCount1 * 100.0 / 10);

        //紫卡
        int cardCount2 = NGlobal.MGame.CardInfoPackage.GetQualityCardCount(40);
        Instance.AddAchievementById(EAchievement.PurpleCard12, cardCount2 * 100.0 / 12);
        Instance.AddAchievementById(EAchievement.PurpleCard6, cardCount2 * 100.0 / 6);

        //重生等级
        int pataLevel = NGlobal.MGame.PataPackage.curLayer;
        // Uses the current layer against a target of 80; layer 40 reports 50.
        Instance.AddAchievementById(EAchievement.PataLevel, pataLevel * 100.0 / 80);

        //加入公会
        if (NGlobal.MGame.playerInfo.GuildId > 0)
        {
            // Any positive GuildId reports full progress; no report is sent when GuildId is 0 or
            // below.
            Instance.AddAchievementById(EAchievement.JoinGuild, 100);
        }

        //对应星级的卡片
        int starCount = NGlobal.MGame.CardInfoPackage.GetStarCardCount(4);
        // The same count feeds two goals, so 6 cards give 50 for the 12-card goal and 100 for the
        // 6-card goal.
        Instance.AddAchievementById(EAchievement.Stars4Card12, starCount * 100.0 / 12);
        Instance.AddAchievementById(EAchievement.Stars4Card6, starCount * 100.0 / 6);

        //对应等级的卡片
        int levelCount = NGlobal.MGame.CardInfoPackage.GetLevelCardCount(50);
        Instance.AddAchievementById(EAchievement.Level50Card12, levelCount * 100.0 / 12);
        Instance.AddAchievementById(EAchievement.Level50Card6, levelCount * 100.0 / 6);
    }
}
