/*
 * Persistent singleton that forwards each broadcast request to an NBroadcast implementation.
 * Instance stays null until Initialize runs. The implementation is created on first use and is
 * always NEditorBroadcast, so the queries return false and the other calls do nothing.
 */
using UnityEngine;

public class NManagerBroadcast : MonoBehaviour
{
	private static NManagerBroadcast m_instance = null;

	public static NManagerBroadcast Instance
	{
		get
		{
			return m_instance;
		}
	}

	public static void Initialize()
	{
		// Calls after the first are ignored.
		if(m_instance == null)
		{
			GameObject obj = new GameObject("NManagerBroadcast");
			obj.AddComponent<NManagerBroadcast>();
			m_instance = obj.GetComponent<NManagerBroadcast>();
			
			
			GameObject.DontDestroyOnLoad(obj);
		}
	}

	public bool IsSupportRPBroadcast()
	{
		return BroadcastImpl.IsSupportRPBroadcast();
	}

	public bool IsBroadcasting()
	{
		return BroadcastImpl.IsBroadcasting();
	}

	public void ShowBrodacastView(float x, float y)
	{
		BroadcastImpl.ShowBrodacastView(x, y);
	}

	public void StartBroadcast()
	{
		BroadcastImpl.StartBroadcast();
	}

	public void PauseBroadcast()
	{
		BroadcastImpl.PauseBroadcast();
	}

	public void ResumeBroadcast()
	{
		BroadcastImpl.ResumeBroadcast();
	}

	public void FinishBroadcast()
	{
		BroadcastImpl.FinishBroadcast();
	}

	private NBroadcast m_broadcastImpl;
	private NBroadcast BroadcastImpl
	{
		get{
			if(m_broadcastImpl == null)
			{
				m_broadcastImpl = new NEditorBroadcast();
			}
			
			return m_broadcastImpl;
		}
	}
}
