/*
 * Ties an event object to the nearest NForestRoot above it, found lazily and cached, so that Open
 * starts and Close stops its receipt of global broadcasts.
 */
using UnityEngine;

public class NForestTree : NForestEvent {

    private NForestRoot m_forestRoot;

    NForestRoot ForestRoot
    {
        get
        {
            if (m_forestRoot == null)
            {
                m_forestRoot = NGUITools.FindInParents<NForestRoot>(gameObject);
            }
            return m_forestRoot;
        }
    }

	public bool m_closeExit;

	public void Open()
	{
		if (ForestRoot != null)
		{
			m_forestRoot.AddEventListener(this);
		}
		else
		{
			NDebug.LogWarning("ForestTree open failed!");
		}
	}

	public void Close()
	{
		// With m_closeExit set, a closed tree stays registered and keeps receiving broadcasts.
		if (!m_closeExit)
		{
			if (ForestRoot != null)
			{
				m_forestRoot.RemoveEventListener(this);
			}
		}
	}

	void OnDestroy()
	{
		// Uses the field, so the root is told only if an earlier lookup has already resolved it.
		if (m_forestRoot != null)
		{
			m_forestRoot.RemoveEventListener(this);
		}
	}

}
