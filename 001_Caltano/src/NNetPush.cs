// The game's push registry of one connection: push name -> handler.
using System.Collections.Generic;

public class NNetPush
{
    private Dictionary<string, DelegatePushRPC> m_pPushMap = new Dictionary<string, DelegatePushRPC>();

    // Registering a name again replaces its handler.
    public void RegisterPush(string name, DelegatePushRPC rpc)
    {
        m_pPushMap[name] = rpc;
    }

    public void RemovePush(string name)
    {
        m_pPushMap.Remove(name);
    }

    public bool HaveKey(string name)
    {
        return m_pPushMap.ContainsKey(name);
    }

    public void ClearPush()
    {
        m_pPushMap.Clear();
    }

    // A push from the server; one with no handler is only logged.
    public void HandleNetPush(string name, NRpcParams results, NManagerNet.ENetType netType)
    {
        if (!HaveKey(name))
        {
            NDebug.LogWarning("<Net>{0} push {1} has no handler", netType, name);
            return;
        }
        PushNetEvent(name, results);
    }

    // Runs the handler of a push raised locally; a name with no handler does nothing.
    public void PushNetEvent(string name, NRpcParams results)
    {
        DelegatePushRPC rpc = null;
        if (m_pPushMap.TryGetValue(name, out rpc) && rpc != null)
        {
            rpc(name, results);
        }
    }
}
