// Stand-in for the AppsFlyer attribution plugin: calls are logged only.
using System.Collections.Generic;

public class AppsFlyer
{
    public static void init(string devKey)
    {
        // The dev key is ignored and no tracking starts, unlike AppsFlyer's init.
        UnityEngine.Debug.Log("AppsFlyer.init");
    }

    public static void setAppID(string appleAppId)
    {
        UnityEngine.Debug.Log("AppsFlyer.setAppID " + appleAppId);
    }

    public static void setCustomerUserID(string id)
    {
        UnityEngine.Debug.Log("AppsFlyer.setCustomerUserID " + id);
    }

    public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
    {
        string values = string.Empty;
        if (eventValues != null)
        {
            foreach (KeyValuePair<string, string> value in eventValues)
            {
                values += " " + value.Key + "=" + value.Value;
            }
        }
        UnityEngine.Debug.Log("AppsFlyer.trackRichEvent " + eventName + values);
    }
}

public class AFInAppEventType
{
    public const string LOGIN = "af_login";
}
