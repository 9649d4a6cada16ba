/*
 * PVE test state with a time limit of 18000 set after base entry; ending the level loads scene 6,
 * runs a garbage collection and unloads unused assets instead of reporting a result.
 */
using System;
using UnityEngine;
using com.norbelio.common.proto.client;

/// <summary>
/// PVE测试关卡
/// </summary>
public class NPVETestState : NPVEState
{

    public NPVETestState()
    {
        
    }

    public override void Enter()
    {
        base.Enter();
        m_fTimeLimit = 18000f;
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        Application.LoadLevel(6);
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }
}
