/*
 * Holds two lists of NBuyGoldData for gold top-up. The lists start as null and are filled only
 * through the public properties; SetData passes the data straight to the base class.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;

/// <summary>
/// 充值金币数据
/// </summary>
public class NDataRmbChangeGoldPackage : NDataPackage 
{
    private List<NBuyGoldData> m_list_buyGoldData;

    private List<NBuyGoldData> m_add_buyGoldData;

    public NDataRmbChangeGoldPackage()
        : base()
    {
    }

    #region implementation of NDataBase

    protected override void RequestData()
    {
        base.RequestData();
    }

    public override void SetData(System.Object pData)
    {
        base.SetData(pData);
    }
    #endregion

    public List<NBuyGoldData> List_buyGoldData
    {
        get { return m_list_buyGoldData; }
        set { m_list_buyGoldData = value; }
    }
    public List<NBuyGoldData> Add_buyGoldData
    {
        get { return m_add_buyGoldData; }
        set { m_add_buyGoldData = value; }
    }
}
