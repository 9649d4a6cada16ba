/*
 * Shows either a stuff panel or a "no stuff" panel for the id pushed to this leaf, depending on
 * whether the player holds any of it. Two optional keys also drive "_dataId". The first key seeds
 * it once, guarded by "_dataInit". The update key re-pushes it, or falls back to "_tableFirstCell"
 * when that stuff is gone.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

/// <summary> 复合 碎片 更新 事件 </summary>
public class NEventUpdateStuff : NTreeLeaf
{
	public NEventDataStuffInfo m_stuffInfo;
	public GameObject m_stuffObject;
	public GameObject m_noStuffObject;

	public string m_updateEventKey;
    public string m_firstEventKey;

	protected override void OnStart()
	{
		base.OnStart();

		if(!string.IsNullOrEmpty(m_updateEventKey))
			TreeRoot.AddListener(m_updateEventKey, TreeData2);
        if (!string.IsNullOrEmpty(m_firstEventKey))
            TreeRoot.AddListener(m_firstEventKey, TreeData3);
	}

    private void TreeData3(string eventKey, object data)
    {
        NDebug.Log("first ... : {0}", data);

        // Only the first event of this key, while "_dataInit" reads 0, sets the id; later events
        // are ignored.
        int inited = this.Value<int>("_dataInit");
        if (inited == 0)
        {
            Push("_dataInit", 1);

            int id = System.Convert.ToInt32(data);
            Push("_dataId", id);
        }
    }

    private void TreeData2(string eventKey, object data)
	{
		int stuffId = this.Value<int>("_dataId");
		if(StuffHasExist(stuffId))
		{
			Push("_dataId", stuffId);
		}
		else
		{
			Push("_dataId", Value<int>("_tableFirstCell"));
		}
	}

	protected override void TreeData(string eventKey, object data)
	{
		int stuffId = System.Convert.ToInt32(data);

		HandEvent(stuffId);
	}

	bool StuffHasExist(int stuffId)
	{
		StuffInfo info = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffId);
		// An entry with Count 0 counts as missing, the same as no entry at all.
		if(info != null && info.Count > 0)
			return true;
		return false;
	}

	void HandEvent(int stuffId)
	{
		if(StuffHasExist(stuffId))
		{
			m_noStuffObject.gameObject.SetActive(false);
			m_stuffObject.gameObject.SetActive(true);

			m_stuffInfo.Event(stuffId);
		}
		else
		{
			m_noStuffObject.gameObject.SetActive(true);
			m_stuffObject.gameObject.SetActive(false);
		}
	}
}
