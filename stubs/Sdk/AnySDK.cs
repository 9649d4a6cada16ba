// Stand-in for the AnySDK analytics plugin: calls are logged only; AnySDKUtil parses its "k=v&k=v" messages.
using System.Collections.Generic;

namespace anysdk
{
    public class AnySDKParam
    {
        private readonly object m_Value;

        public AnySDKParam(string value)
        {
            m_Value = value;
        }

        public AnySDKParam(Dictionary<string, string> value)
        {
            m_Value = value;
        }

        public override string ToString()
        {
            Dictionary<string, string> map = m_Value as Dictionary<string, string>;
            if (map == null)
            {
                return (string)m_Value;
            }
            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> pair in map)
            {
                pairs.Add(pair.Key + "=" + pair.Value);
            }
            return string.Join("&", pairs.ToArray());
        }
    }

    public class AnySDKAnalytics
    {
        private static AnySDKAnalytics s_Instance;

        private AnySDKAnalytics()
        {
        }

        public static AnySDKAnalytics getInstance()
        {
            if (s_Instance == null)
            {
                s_Instance = new AnySDKAnalytics();
            }
            return s_Instance;
        }

        public void startSession()
        {
            UnityEngine.Debug.Log("AnySDKAnalytics.startSession");
        }

        public void stopSession()
        {
            UnityEngine.Debug.Log("AnySDKAnalytics.stopSession");
        }

        public void logEvent(string eventId, Dictionary<string, string> paramMap)
        {
            string values = string.Empty;
            if (paramMap != null)
            {
                foreach (KeyValuePair<string, string> value in paramMap)
                {
                    values += " " + value.Key + "=" + value.Value;
                }
            }
            UnityEngine.Debug.Log("AnySDKAnalytics.logEvent " + eventId + values);
        }

        public void callFuncWithParam(string functionName, AnySDKParam param)
        {
            UnityEngine.Debug.Log("AnySDKAnalytics." + functionName + " " + param);
        }
    }

    public class AnySDKUtil
    {
        // "code=5&msg=text" -> {code: 5, msg: text}; the value runs to the next '&'.
        public static Dictionary<string, string> stringToDictionary(string message)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(message))
            {
                return result;
            }
            foreach (string part in message.Split('&'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                {
                    result[part.Substring(0, eq)] = part.Substring(eq + 1);
                }
            }
            return result;
        }
    }
}
