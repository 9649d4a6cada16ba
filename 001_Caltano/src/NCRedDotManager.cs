// The game's red-dot store: the red-dot data a reply carries, by red-dot kind.
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NCRedDotManager
{
    private static NCRedDotManager s_pInstance = new NCRedDotManager();

    private Dictionary<CRedType, object> m_pRedData = new Dictionary<CRedType, object>();

    public static NCRedDotManager Instance
    {
        get { return s_pInstance; }
    }

    // Reads the reply bytes as T (a message that shares the reply's red-dot fields) and keeps it
    // as the latest data of that kind.
    public void CheckSarchCRedBall<T>(byte[] data, CRedType type)
    {
        System.Reflection.MethodInfo parse = typeof(T).GetMethod("ParseFrom", new System.Type[] { typeof(byte[]) });
        m_pRedData[type] = parse.Invoke(null, new object[] { data });
    }
}
