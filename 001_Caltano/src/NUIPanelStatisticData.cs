/*
 * Lays out a statistics table once from the scene hierarchy in Awake and fills it on each
 * OpenPanel. Turn-count labels are ordered left to right by world x. Each row under the hero or
 * monster root is a name label whose child labels are the columns, with rows ordered top to bottom
 * and columns left to right. ShowData writes the turn counts and gives each row the statistic at
 * the same index.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;


public class NUIPanelStatisticData : NViewBase
{
	/// <summary>
	/// One table row: its name label plus the value labels ordered by x.
	/// </summary>
	private struct SUIData
	{
		public UILabel NameLabel;
		public UILabel[] DataLabels;
		
		public void Show(NStatisticData pData)
		{
		}
	}

    public GameObject m_pTurnCount;

    public Transform m_pHero;

    public Transform m_pMonster;

    private UILabel[] m_pTurnCounts;

    private int[] m_pTurnCountDatas;


    private List<SUIData> m_pUIDataHeroList = new List<SUIData>();

    private List<SUIData> m_pUIDataMonsterList = new List<SUIData>();


    private Dictionary<int, NStatisticData> m_pHeroStatisticDataDict = new Dictionary<int, NStatisticData>();

    private Dictionary<int, NStatisticData> m_pMonsterStatisticDataDict = new Dictionary<int, NStatisticData>();

    protected override void Awake()
	{
        base.Awake();

        // Sorting by world x lets label i match turn-count entry i regardless of hierarchy order.
        m_pTurnCounts = m_pTurnCount.GetComponentsInChildren<UILabel>().OrderBy(c => c.transform.position.x).ToArray();

        InitDataUI(m_pHero, ref m_pUIDataHeroList);
        InitDataUI(m_pMonster, ref m_pUIDataMonsterList);
	}
	
	public override void OpenPanel(NIntent data)
	{
        base.OpenPanel(data);
		
        PullData();
        ShowData();
	}

    /// <summary>
    /// 拉数据
    /// </summary>
    private void PullData()
	{
	}

    /// <summary>
    /// 显示
    /// </summary>
    private void ShowData()
    {
        // A label gets empty text when the data array is null or shorter than the label list.
        for (int i = 0; i < m_pTurnCounts.Length; i++)
        {
            if (m_pTurnCountDatas != null && m_pTurnCountDatas.Length > i)
            {
                m_pTurnCounts[i].text = m_pTurnCountDatas[i].ToString();
            }
            else
            {
                m_pTurnCounts[i].text = string.Empty;
            }
        }

        ShowDataUI(m_pHeroStatisticDataDict.Values.ToArray(), m_pUIDataHeroList);
        ShowDataUI(m_pMonsterStatisticDataDict.Values.ToArray(), m_pUIDataMonsterList);
        
    }

    private void InitDataUI(Transform pParent, ref List<SUIData> m_pUIDataList)
    {
        // Rows are sorted by descending y so the top row comes first.
        UILabel[] _valueNames = pParent.Childs().OrderByDescending(c => c.position.y).Select(c => c.GetComponent<UILabel>()).ToArray();
        for (int i = 0; i < _valueNames.Length; i++)
        {
            SUIData _uiData = new SUIData();
            _uiData.NameLabel = _valueNames[i];
            _uiData.DataLabels = _valueNames[i].transform.Childs().OrderBy(c => c.position.x).Select(c => c.GetComponent<UILabel>()).ToArray();

            m_pUIDataList.Add(_uiData);
        }
    }

    /// <summary>
    /// Rows follow the dictionary's enumeration order, and rows beyond the data count are given
    /// null.
    /// </summary>
    private void ShowDataUI(NStatisticData[] pStatisticDatas, List<SUIData> pUIDataList)
    {
       for(int i = 0; i < pUIDataList.Count; i++)
       {
           if (pStatisticDatas.Length > i)
           {
               pUIDataList[i].Show(pStatisticDatas[i]);
           }
           else
           {
               pUIDataList[i].Show(null);
           }
       }
    }
}
