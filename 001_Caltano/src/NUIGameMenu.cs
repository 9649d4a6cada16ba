/*
 * Drives the in-battle menu in two modes chosen by the intent's "Menu" flag. With the flag set, it
 * shows Continue plus either Again or GiveUp; without it, it shows GiveUp and Again only.
 * bOpenByMenu records the mode on open and decides what OnQuit and OnAgain do; every path through
 * them ends the level as a loss.
 */
using UnityEngine;

public class NUIGameMenu : NViewBase
{
    public GameObject btnContinue;
    public GameObject btnGiveUp;
    public GameObject btnAgain;
    public GameObject mask;
    private bool bOpenByMenu;

    #region MonoBehaviour Functions
    public override void OpenPanel(NIntent panelData)
    {
        NDebug.LogError("OpenMenuPanel1");
        // Instead of calling base.OpenPanel, it pushes the intent and an open-animation entry onto
        // treeRoot and opens forestTree itself, skipping each step when its object is null.
        if (treeRoot != null)
        {
            NDebug.LogError("OpenMenuPanel2");
            treeRoot.Push("_intentData", panelData);
            treeRoot.Push("_openPanelAnimation", (NIntent)null);
        }
        if (forestTree != null)
        {
            NDebug.LogError("OpenMenuPanel3");
            forestTree.Open();
        }
        NDebug.LogError("OpenMenuPanel4");
        if (panelData.HaveKey("Menu") && (bool)panelData.Value("Menu"))
        {
            NDebug.LogError("OpenMenuPanel5");
            bOpenByMenu = true;
            // Again is offered for God Road, Demon Tower and Cloister, GiveUp for other modes;
            // this branch only switches buttons on.
            if (NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_GodRoad) || 
                NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_DemonTower) || 
                NGlobal.MBattleField.LevelSceneData.gameType.Equals(EGameType.EGT_Cloister))
            {
                btnAgain.SetActive(true);
            }
            else
            {
                btnGiveUp.SetActive(true);
            }
            btnContinue.SetActive(true);
        }
        else
        {
            NDebug.LogError("OpenMenuPanel6");
            bOpenByMenu = false;
            // GiveUp takes Continue's position before Continue is hidden, so it fills the empty
            // slot.
            btnGiveUp.transform.position = btnContinue.transform.position;
            btnContinue.SetActive(false);
            btnGiveUp.SetActive(true);
            btnAgain.SetActive(true);
        }
    }
    public void OnQuit()
    {
        // In menu mode, OnQuit and OnAgain both close the menu and quit the level with a loss.
        if (bOpenByMenu)
        {
            NContainerGame.Instance.CloseMenu();
            NGlobal.MBattleField.QuitLevel(EBattleRes.EBR_Lose);
        }
        else
        {
            OpenByAttackDead(false);
        }
    }

    public void OnAgain()
    {
        if (bOpenByMenu)
        {
            NContainerGame.Instance.CloseMenu();
            NGlobal.MBattleField.QuitLevel(EBattleRes.EBR_Lose);
        }
        else
        {
            OpenByAttackDead(true);
        }
    }

    public void OnContinue()
    {
        NContainerGame.Instance.CloseMenu();
        // Clears only bit 0x2 of ControlState, leaving the other bits, and restores the music to
        // full volume.
        NGlobal.MBattleField.ControlState &= (~ 0x2);
        NGlobal.MAudio.BGMVolume(1f);
    }

    /// <summary>
    /// Only closes forestTree; base.ClosePanel is not called.
    /// </summary>
    public override void ClosePanel()
    {
        if (forestTree != null)
        {
            forestTree.Close();
        }
    }
    #endregion

    #region Help Functions
    private void OpenByAttackDead(bool bQuit)
    {
        // All buttons and the mask are hidden first. When bQuit is true the level is quit,
        // otherwise it is ended, both as a loss with a matching stage state. Only after that is
        // the menu closed, the level unloaded and the final phase ended.
        btnContinue.SetActive(false);
        btnGiveUp.SetActive(false);
        btnAgain.SetActive(false);
        mask.SetActive(false);
        if (bQuit)
        {
            NContainerGame.Instance.ChangeStageState(EStageState.ESS_Quit);
            NGlobal.MBattleField.BattleFieldState.QuitLevel(EBattleRes.EBR_Lose);
        }
        else
        {
            NContainerGame.Instance.ChangeStageState(EStageState.ESS_Lose);
            NGlobal.MBattleField.BattleFieldState.EndLevel(EBattleRes.EBR_Lose);
        }
        NContainerGame.Instance.CloseMenu();
        NGlobal.MBattleField.UnloadLevel();
        NGlobal.MPhase.EndFinalPhase();
    }
    #endregion
}
