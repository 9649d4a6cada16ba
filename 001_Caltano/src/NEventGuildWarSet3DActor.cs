/*
 * Stages a two-side fight between 3D hero models. TreeData resets state, plays the fight music and
 * starts one Create3DActor coroutine per side, using the heroes from the war package when its army
 * info exists and a fixed id otherwise. Each coroutine loads or reuses its model, runs a skill
 * with hit sounds and particles, moves that side's blood slider to its remaining power share, then
 * plays a win or lose pose. ClosePanel either jumps to those end poses or deletes the models and
 * goes back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NEventGuildWarSet3DActor : NTreeLeaf
{
    public GameObject[] render3DPoint;
    public NSliderTranform[] m_bloodSliders;
    public GameObject fightParticle;

    /// <summary>
    /// Both lists hold exactly two slots, index 0 for the challenger side and 1 for the defender,
    /// which the coroutines fill in.
    /// </summary>
    private List<GameObject> renderModel = new List<GameObject>();
    private List<NAnimationController> m_pAnimControllers = new List<NAnimationController>();

    private com.norbelio.common.proto.client.GuildBattleEventFight fightData;

    protected override void TreeData(string eventKey, object data)
    {
        m_pAnimControllers.Clear();
        NManagerSoundEffect.Instance.PlayBGMSound("arena_boss");
        renderModel.Clear();

        // Null placeholders let each coroutine write its own index, whichever finishes first.
        for (int i = 0; i < 2; i++)
        {
            renderModel.Add(null);
            m_pAnimControllers.Add(null);
        }
        fightParticle.SetActive(false);
        int heroId = 100016;
        if (NGlobal.MGame.GuildPackage.GuildWarPackage.MyArmyInfo!=null)
        {
            heroId = NGlobal.MGame.GuildPackage.GuildWarPackage.GetFirstHeroInfo().HeroId;
        }
        StartCoroutine(Create3DActor(0, heroId));

        int heroId2 = 100030;
        if (NGlobal.MGame.GuildPackage.GuildWarPackage.EnemyInfo != null)
        {
            heroId2 = NGlobal.MGame.GuildPackage.GuildWarPackage.GetFirstDefenceHeroInfo().HeroId;
        }
        StartCoroutine(Create3DActor(1, heroId2));
    }

    #region
    IEnumerator Create3DActor(int point, int actorId)
    {
        // Each side runs this setup. It resets both current power values, sets IsPlayAnimFinish so
        // that ClosePanel takes the skip path, and pushes _managerFight.
        NViewContainerBase.Instance.RunWait();
        fightData = null;
        NDataGuildWarPackage warPackage = NGlobal.MGame.GuildPackage.GuildWarPackage;
        //重新赋值英雄的血量
        warPackage.MyCurrentPowerPercent = warPackage.GetMyOneTeamCurrentPower();
        warPackage.DefencePowerPercent = warPackage.GetDefenceOneTeamCurrentPower();
        warPackage.IsPlayAnimFinish = true;
        Push("_managerFight", null);

        // A model is created only when the container does not already hold one for this id.
        if (!NViewContainerBase.Instance.Have3DActor(actorId,true))
        {
            yield return StartCoroutine(NViewContainerBase.Instance.Create3DActor(actorId,true));
        }

        GameObject pInstance = NViewContainerBase.Instance.Get3DActor(actorId, true);

        pInstance.transform.parent = render3DPoint[point].transform;
        pInstance.transform.localPosition = new Vector3(0, 10000, 0);
        pInstance.SetActive(true);
        pInstance.transform.localPosition = Vector3.zero;
        pInstance.transform.localRotation = Quaternion.AngleAxis(180, new Vector3(0, 1, 0));
        renderModel[point] = pInstance;

        NViewContainerBase.Instance.CloseWait();
        yield return null;
        yield return new WaitForSeconds(0.2f);

        //获取动画组件
        NAnimationController pAnimController = pInstance.GetComponent<NAnimationController>();
        m_pAnimControllers[point] = pAnimController;
        pAnimController.SetState(EAnimState.EAS_Idle, true);
        pAnimController.SetState(EAnimState.EAS_Pose1, true);
        yield return new WaitForSeconds(1.6f);
        // fightData stays null until either side reaches this point, after the 1.6 s pose, so a
        // ClosePanel before then deletes the models instead of skipping.
        fightData = warPackage.GuildBattleFightData;
        pAnimController.SetState(EAnimState.EAS_Skill01, true);
        StartCoroutine(playHitSound());
        fightParticle.SetActive(true);
        bool iswin = false;
        float fightValue = 0;
        float fromValue = 0;
        // Side 0 wins when IsChallengerWin is true, and its share is RemainFightNum over its full
        // team power. For example, 300 remaining of 1000 gives 0.3. A losing side drops to 0.
        if (point == 0)
        {
            fromValue = warPackage.GetMyOneTeamCurrentPower();
            if (fightData != null && fightData.IsChallengerWin)
            {
                iswin = true;
                fightValue = (float)fightData.RemainFightNum / (float)warPackage.GetMyOneTeamPower();
            }
            else
            {
                iswin = false;
                fightValue = 0f;
            }
            warPackage.MyCurrentPowerPercent = fightValue;
            NDebug.Log("warPackage.MyCurrentPowerPercent = {0}", warPackage.MyCurrentPowerPercent);
        }
        else
        {
            fromValue = warPackage.GetDefenceOneTeamCurrentPower();
            // A missing fight result counts as a loss on this side too, so without fightData both
            // sliders fall to 0.
            if (fightData == null || fightData.IsChallengerWin)
            {
                iswin = false;
                fightValue = 0f;
            }
            else
            {
                iswin = true;
                fightValue = (float)fightData.RemainFightNum / (float)warPackage.GetDefenceOneTeamPower();
            }
            warPackage.DefencePowerPercent = fightValue;
            NDebug.Log("warPackage.DefencePowerPercent = {0}", warPackage.DefencePowerPercent);
        }
        // Animates the bar from the side's current power to its new share.
        m_bloodSliders[point].StartTransformSlider(fromValue, fightValue);
        yield return new WaitForSeconds(5f);
        SetFightFinishAnim(pAnimController, iswin, false);
    }

    IEnumerator playHitSound()
    {
        for (int j = 0; j < 10; j++)
        {
            NManagerSoundEffect.Instance.PlayGameSound("rangehit");
            yield return new WaitForSeconds(0.5f);
        }
    }
    /// <summary>
    /// Stops the fight music and the running animation. It clears IsPlayAnimFinish so that a later
    /// ClosePanel deletes the models, plays win or lose, and pushes _managerFight again. With
    /// isSkip set, it first stops every coroutine on this object, including the other side's.
    /// </summary>
    private void SetFightFinishAnim(NAnimationController pAnim, bool isWin, bool isSkip)
    {
        NAnimationController tempAnim = pAnim;
        if (isSkip)     // 跳过不能开
        {
            StopAllCoroutines();
        }
        NManagerSoundEffect.Instance.SetStopSoundBySoundName("arena_boss");
        tempAnim.StopRunning();
        NGlobal.MGame.GuildPackage.GuildWarPackage.IsPlayAnimFinish = false;
        NDebug.Log("2222 iswin = {0}", isWin);
        if (isWin)
        {
            tempAnim.SetState(EAnimState.EAS_Win, true);
        }
        else
        {
            tempAnim.SetState(EAnimState.EAS_Lose, true);
        }
        fightParticle.SetActive(false);
        Push("_managerFight", null);
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    public void ClosePanel()
    {
        // While the animation flag is set and a result exists, closing only skips each loaded side
        // to its end pose. The models remain until the next ClosePanel, which finds the flag
        // cleared.
        if (NGlobal.MGame.GuildPackage.GuildWarPackage.IsPlayAnimFinish &&  fightData != null)   // 播放动画中的语音
        {
            for (int i = 0; i < m_pAnimControllers.Count; i++)
            {
                if (m_pAnimControllers[i] == null)
                {
                    continue;
                }
                // Same outcome as the coroutine: side 0 wins with the challenger, and side 1 wins
                // otherwise.
                bool iswin = false;
                if (i == 0) // 我
                {
                    if (fightData.IsChallengerWin)
                    {
                        iswin = true;
                    }
                    else
                    {
                        iswin = false;
                    }
                }
                else        // 对方
                {
                    if (fightData.IsChallengerWin)
                    {
                        iswin = false;
                    }
                    else
                    {
                        iswin = true;
                    }
                }
                NDebug.Log("iswin = {0}",iswin);
                SetFightFinishAnim(m_pAnimControllers[i], iswin, true);
            }
        }
        else
        {
            Delete3DActor();
        }
    }

    /// <summary>
    /// 删除3d模型
    /// </summary>
    void Delete3DActor()
    {
        // Either model may still be missing if loading has not finished.
        StopAllCoroutines();
        for (int i = 0; i < 2; i++)
        {
            if (renderModel[i] != null)
            {
                NViewContainerBase.Instance.Delete3DActor(renderModel[i].gameObject);
            }
        }
        // renderModel keeps its entries here; TreeData clears both lists before the next fight.
        m_pAnimControllers.Clear();
        NViewContainerBase.Instance.BackView();
    }
    #endregion
}
