// The game's store of notice texts waiting to be shown.
using System.Collections.Generic;

public class NNoticeManager
{
    private static NNoticeManager s_pInstance = new NNoticeManager();

    private List<string> m_pCache = new List<string>();

    public static NNoticeManager Instance
    {
        get { return s_pInstance; }
    }

    // An empty text or one already waiting is not added again.
    public void AddToCache(string text)
    {
        if (!string.IsNullOrEmpty(text) && !m_pCache.Contains(text))
        {
            m_pCache.Add(text);
        }
    }
}
