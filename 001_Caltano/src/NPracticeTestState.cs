/*
 * Local debug variant of the practice state whose level end loads scene index 6 instead of sending
 * the end request.
 */
using UnityEngine;

/// <summary>
/// NPracticeState排除NRequest后的本地调试版
/// </summary>
public class NPracticeTestState : NPracticeState
{
    public NPracticeTestState()
    {
    }

    public override void Enter()
    {
        base.Enter();
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        Application.LoadLevel(6);
    }
}
