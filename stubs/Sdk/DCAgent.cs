// Stand-in for the DataEye analytics agent (DCAgent, beside the commit's DC* classes): calls are logged only.
namespace Caltano
{
    public class DCAgent
    {
        private static DCAgent s_Instance;

        private DCAgent()
        {
        }

        public static DCAgent getInstance()
        {
            if (s_Instance == null)
            {
                s_Instance = new DCAgent();
            }
            return s_Instance;
        }

        public void initWithAppIdAndChannelId(string appId, string channelId, bool reportMode)
        {
            UnityEngine.Debug.Log("DCAgent.initWithAppIdAndChannelId " + channelId);
        }
    }
}
