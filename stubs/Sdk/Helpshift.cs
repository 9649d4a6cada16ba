// Stand-in for the Helpshift support SDK: no support service here; each call is logged only.
using System.Collections.Generic;

namespace Helpshift
{
    public class HelpshiftSdk
    {
        private static HelpshiftSdk s_Instance;

        private HelpshiftSdk()
        {
        }

        public static HelpshiftSdk getInstance()
        {
            if (s_Instance == null)
            {
                s_Instance = new HelpshiftSdk();
            }
            return s_Instance;
        }

        public void install()
        {
            UnityEngine.Debug.Log("HelpshiftSdk.install");
        }

        public void showFAQs()
        {
            UnityEngine.Debug.Log("HelpshiftSdk.showFAQs");
        }

        public void showConversationWithMeta(Dictionary<string, object> metaData)
        {
            UnityEngine.Debug.Log("HelpshiftSdk.showConversationWithMeta (" + metaData.Count + " fields)");
        }
    }
}
