/*
 * PVE state variant that holds a turn count, default 100, settable only through a write-only
 * property.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

/// <summary>
/// 数值模拟关卡
/// </summary>
public class NPVENumModelState : NPVEState
{
    //模拟攻击总数
    private int m_iTotalTurnCount = 100;

    public NPVENumModelState()
    {
    }

    public int TotalTurnCount
    {
        set { m_iTotalTurnCount = value; }
    }

    private void ExportData()
	{

	}

}
