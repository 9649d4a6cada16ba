/*
 * Two NAnalytics implementations with the same call surface. NEditorAnalytics accepts every call
 * and does nothing. NAndroidAnalytics forwards each call by method name to one Java class through
 * NUtils.CallAndroidInstanceFunc, passing its arguments in the order received.
 */
using UnityEngine;

/// <summary>
/// Every method body is empty, so routing calls through this type makes every analytics call a
/// no-op.
/// </summary>
public class NEditorAnalytics : NAnalytics {
    public NEditorAnalytics() {
    }

    public void Init(string appId, string changel, bool debug) {
      
    }

    public void SetUser(string userId, string userName, int level, int userType, string serverName) {
   
    }

    public void SetLevel(int level) {
  
    }

    public void LevelStart(string levelId, string levelType) {

    }

    public void LevelFinish(string levelId) {

    }

    public void LevelFail(string levelId, string reason) {

    }

    public void OnCreateRole(string roleName) {

    }
}

public class NAndroidAnalytics : NAnalytics {
    /// <summary>
    /// Fully qualified Java class that receives every forwarded call; the method-name strings below
    /// must match methods on that class.
    /// </summary>
    private string m_className = "com.norbelio.game.NAnalytics";

    public NAndroidAnalytics() {
    }

    /// <summary>
    /// Arguments are passed by position, so reordering parameters here changes what the Java side
    /// receives.
    /// </summary>
    public void Init(string appId, string channel, bool debug) {
        NUtils.CallAndroidInstanceFunc(m_className, "init", appId, channel, debug);
    }

    public void SetUser(string userId, string userName, int level, int userType, string serverName) {
        NUtils.CallAndroidInstanceFunc(m_className, "setUser", userId, userName, level, userType, serverName);
    }

    public void SetLevel(int level) {
        NUtils.CallAndroidInstanceFunc(m_className, "setLevel", level);
    }

    public void LevelStart(string levelId, string levelType) {
        NUtils.CallAndroidInstanceFunc(m_className, "levelStart", levelId, levelType);
    }

    public void LevelFinish(string levelId) {
        NUtils.CallAndroidInstanceFunc(m_className, "levelFinish", levelId);
    }

    public void LevelFail(string level, string reason) {
        NUtils.CallAndroidInstanceFunc(m_className, "levelFail", level, reason);
    }

    public void OnCreateRole(string roleName) {
        
    }
}
