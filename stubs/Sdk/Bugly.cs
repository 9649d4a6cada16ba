// Stand-in for the Tencent Bugly crash-report plugin: calls are logged only.
public static class BuglyAgent
{
    public static void ConfigDebugMode(bool enable)
    {
        UnityEngine.Debug.Log("BuglyAgent.ConfigDebugMode " + enable);
    }

    public static void ConfigDefault(string channel, string version, string user, long delay)
    {
        // Version, user and delay are ignored here, unlike Bugly.
        UnityEngine.Debug.Log("BuglyAgent.ConfigDefault " + channel);
    }

    public static void InitWithAppId(string appId)
    {
        UnityEngine.Debug.Log("BuglyAgent.InitWithAppId");
    }

    public static void EnableExceptionHandler()
    {
        UnityEngine.Debug.Log("BuglyAgent.EnableExceptionHandler");
    }
}
