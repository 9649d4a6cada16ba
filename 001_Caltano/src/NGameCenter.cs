/*
 * Defines the game-center contract and two implementations of it. NEditorGameCenter does nothing
 * and returns an empty achievement id. NAndroidGameCenter forwards each call by name to a function
 * on the Android activity through NUtils.CallAndroidActivityFunc. It also keeps a static table
 * from EAchievement values to id strings, which InitGameCenter fills. InitGameCenter must
 * therefore run before GetAchievementId, which reads the table without a null check. Callers look
 * an id up with GetAchievementId and then pass that string to AddAchievementById.
 */
using System.Collections.Generic;

public interface NGameCenter
{
    void InitGameCenter();

    void OpenGameCenter();

    void AddScoreById(string id, int value);

    void AddAchievementById(string id, double value);

    string GetAchievementId(EAchievement achievement);
}

public class NEditorGameCenter : NGameCenter
{
    #region NGameCenter Members

    public void InitGameCenter()
    {

    }

    public void OpenGameCenter()
    {

    }
    
    public void AddScoreById(string id, int value)
    {

    }

    public void AddAchievementById(string id, double value)
    {

    }

    public string GetAchievementId(EAchievement achievement)
    {
        // No ids exist in the editor, so every achievement maps to an empty string.
        return string.Empty;
    }

    #endregion
}

public class NAndroidGameCenter : NGameCenter
{
    #region Achievement Id

    /// <summary>
    /// Static, so all instances share it; it stays null until InitAchievementKeyForValue runs.
    /// </summary>
    private static Dictionary<EAchievement, string> mapAchievement = null;

    private void InitAchievementKeyForValue()
    {
        // Builds the table only when it is missing or empty, so repeated InitGameCenter calls
        // never hit Dictionary.Add's duplicate-key exception.
        if (null == mapAchievement || mapAchievement.Count == 0)
        {
            mapAchievement = new Dictionary<EAchievement, string>();
            mapAchievement.Add(EAchievement.NormalChapter, "ACHIEVEMENT_ID_NORMAL_CHAPTER");
            mapAchievement.Add(EAchievement.EliteChapter, "ACHIEVEMENT_ID_ELITE_CHAPTER");
            mapAchievement.Add(EAchievement.TeamLevel, "ACHIEVEMENT_ID_TEAM_LEVEL");
            mapAchievement.Add(EAchievement.WhiteCard20, "ACHIEVEMENT_ID_WHITE_CARD_20");
            mapAchievement.Add(EAchievement.PurpleCard12, "ACHIEVEMENT_ID_PURPLE_CARD_12");
            mapAchievement.Add(EAchievement.PataLevel, "ACHIEVEMENT_ID_PATA_LEVEL");
            mapAchievement.Add(EAchievement.JoinGuild, "ACHIEVEMENT_ID_JOIN_GUILD");
            mapAchievement.Add(EAchievement.Stars4Card12, "ACHIEVEMENT_ID_STARS4_CARD_12");
            mapAchievement.Add(EAchievement.Level50Card12, "ACHIEVEMENT_ID_LEVEL50_CARD_12");
            mapAchievement.Add(EAchievement.WhiteCard10, "ACHIEVEMENT_ID_WHITE_CARD_10");
            mapAchievement.Add(EAchievement.TeamLevel40, "ACHIEVEMENT_ID_TEAM_LEVEL_40");
            mapAchievement.Add(EAchievement.Stars4Card6, "ACHIEVEMENT_ID_STARS4_CARD_6");
            mapAchievement.Add(EAchievement.Level50Card6, "ACHIEVEMENT_ID_LEVEL50_CARD_6");
            mapAchievement.Add(EAchievement.PurpleCard6, "ACHIEVEMENT_ID_PURPLE_CARD_6");
        }
    }

    #endregion

    #region NGameCenter Members

    public void InitGameCenter()
    {
        // The activity function takes no arguments, hence the empty array; the id table is built
        // only after this call returns.
        NUtils.CallAndroidActivityFunc("InitGooglePlayGames", new object[0]);
        InitAchievementKeyForValue();
    }

    public void OpenGameCenter()
    {
        NUtils.CallAndroidActivityFunc("OpenAchievementView", new object[0]);
    }

    public void AddScoreById(string id, int value)
    {
        // Arguments go into the object array in the order the activity function receives them: id
        // first, then the score.
        NUtils.CallAndroidActivityFunc("AddScoreById", new object[] { id, value });
    }

    public void AddAchievementById(string id, double value)
    {
        NUtils.CallAndroidActivityFunc("AddAchievementById", new object[] { id, value });
    }

    public string GetAchievementId(EAchievement achievement)
    {
        // An enum value with no table entry yields an empty string rather than a
        // KeyNotFoundException.
        if (mapAchievement.ContainsKey(achievement))
        {
            return mapAchievement[achievement];
        }

        return string.Empty;
    }

    #endregion
}
