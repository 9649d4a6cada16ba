/*
 * On a tree event pushes "_myVipLevel" and "_init", records the VIP level and shows m_obj[0];
 * OnClickChangeBtn toggles between objects 0 and 1, pushing "_vipTableData" with the level when
 * switching to 1.
 */
using UnityEngine;

public class NEventRefreshVipPanel : NTreeLeaf {

	public GameObject[] m_obj;
	public UILabel m_btnLabel;
	private int m_vipLevel = 0;
	private int m_vipIndex = 0;

	private int curIndex = 0;

	protected override void TreeData(string eventKey, object data)
	{
		curIndex = 0;
		this.Push("_myVipLevel",null);
		this.Push("_init",null);

		m_vipLevel = NGlobal.MGame.Vip.VipLevel;

		m_vipIndex = m_vipLevel;

		SetChangeObj();
	}

	void SetChangeObj ()
	{
		for (int i = 0; i < m_obj.Length; i++) {
			m_obj[i].SetActive(false);
		}

		// The button text uses key 2006 while object 0 shows and key 2004 otherwise.
		if(curIndex.Equals(0))
		{
			m_btnLabel.text = NManagerLanguage.TextByKeyAndValue(2006);
		}
		else
		{
			m_btnLabel.text = NManagerLanguage.TextByKeyAndValue(2004);
		}

		m_obj[curIndex].SetActive(true);
	}

	public void OnClickChangeBtn()
	{
		if(curIndex.Equals(0))
		{
			curIndex = 1;
			this.Push("_vipTableData",m_vipIndex);
		}
		else
		{
			curIndex = 0;
		}
		SetChangeObj();
	}

}
