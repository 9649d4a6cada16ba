/*
 * Ends a BeCome level by running the user-guide update first, then sending the result with a hash
 * of round and total turn count, and exiting with the server's data.
 */
using UnityEngine;

public sealed class NBeComeState : NPVEState
{
	public NBeComeState()
	{
	}

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        NGlobal.MIntro.GameEndUpdateUserGuide(() =>
        {
            string sMD5 = CreateMD5(eBR, string.Format("{0}{1}", NContainerGame.Instance.CurrentRound, NGlobal.MBattleField.SumTurnCount));
            NRequest.BecomeEnd(eBR, sMD5, data =>
            {
                ExitLevel(data);
            });
        });
    }
}
