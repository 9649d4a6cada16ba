/*
 * Tutorial variant of PvE that shows no win, lose or quit UI and reports false from LoseUI. Ending
 * runs the user-guide update, then the exit lowers the BGM to the pause volume and returns to the
 * lobby after one second, without using level-end data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NGuideState : NPVEState
{
    public NGuideState()
	{
	}

    public override void WinUI(EBattleRes eBR)
    {
    }

    public override bool LoseUI(EBattleRes eBR)
    {
        return false;
    }

    public override void QuitUI(EBattleRes eBR)
    {
    }

    protected override void RequestEndLevel(EBattleRes eBR)
    {
        NGlobal.MIntro.GameEndUpdateUserGuide(() =>
        {
            ExitLevel(null);
        });
    }

    /// <summary>
    /// Ignores pLevelEndData and skips the base exit; the one-second wait runs as a coroutine
    /// before the lobby opens.
    /// </summary>
    protected override void ExitLevel(LevelEndData pLevelEndData)
    {
        NGlobal.MAudio.BGMVolume(NGlobal.ParameterInfo.BGMPauseVolume);
        StartCoroutine(WaitBack2Lobby());
    }

    private IEnumerator WaitBack2Lobby()
    {
        yield return new WaitForSeconds(1.0f);
        
        NGlobal.MScene.OpenLobbyScene();
    }
}
