/*
 * Loads a level's scene into reusable groups and keeps those groups attached to the blocks the
 * camera can see. Init finds the level info for the selected map, initializes the blocks, prepares
 * SceneAssemble, records the blocks visible at zero offset and starts AssembleBlock. AssembleBlock
 * fills up to three normal groups and one boss group from the level's named resources, adds fog
 * and lightmap, parents groups to the visible blocks, then waits for SceneAssemble and raises
 * AfterAssemble. Afterwards NextVisibleBlock attaches a free group to a newly visible block, while
 * SetInvisibleBlock hides groups that left view and refreshes the shared visible-block list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

[System.Serializable]
public class NSceneManagerRealTime : MonoBehaviour
{
    /// <summary>
    /// Called with this manager once, when assembly finishes and after AssembleEnd has become true.
    /// </summary>
    public Delegate AfterAssemble;

    public NCameraFrustum m_pCameraFrustum;

    public NSceneBlock[] m_pBlocks;
    public NSceneGroup[] m_pGroups;

    bool m_bAssembleEnd;

    NLevelInfo m_pLevelInfo;

    List<NSceneBlock> m_pVisibleBlockList = new List<NSceneBlock>();

    public bool AssembleEnd { get { return m_bAssembleEnd; } }

    public void Init(NSysPhaseInfo[] pSysPhaseInfos)
    {
        // The selected level ID indexes MapInfoList, whose LevelSceneID then indexes
        // LevelInfoList.
        int iLevelSceneID = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID].LevelSceneID;

        m_pLevelInfo = NGlobal.LevelInfoList[iLevelSceneID];

        if (m_pLevelInfo != null)
        {
            InitBlock(m_pLevelInfo);

            NGlobal.SceneAssemble.Init(m_pLevelInfo);

            // The starting visible set is taken with no camera offset; AssembleBlock parents
            // groups to these blocks.
            m_pVisibleBlockList = CheckVisibleBlock(Vector3.zero);

            StartCoroutine(AssembleBlock(pSysPhaseInfos));
        }
        else
        {
            NDebug.LogError(string.Format("Can not find {0} in NGlobal.LevelInfoList", iLevelSceneID));
        }
    }

    public void NextVisibleBlock(Vector3 vBias)
    {        
        // vBias shifts the frustum test to look ahead. Only the first block not already in the
        // stored list gets a group, and the stored list is left for SetInvisibleBlock to refresh.
        List<NSceneBlock> pVisibleBlockList = CheckVisibleBlock(vBias);

        NSceneBlock pNextVisibleBlock = null;

        for (int i = 0; i < pVisibleBlockList.Count; i++)
        {
            if (!m_pVisibleBlockList.Contains(pVisibleBlockList[i]))
            {
                pNextVisibleBlock = pVisibleBlockList[i];
                break;
            }
        }

        if (pNextVisibleBlock != null)
        {
            ReParentBlockGroup(pNextVisibleBlock);
        }
    }

    public void SetInvisibleBlock(bool bBossPhase)
    {
        // 当前可见的BLOCK列表
        List<NSceneBlock> pVisibleBlockList = CheckVisibleBlock(Vector3.zero);

        // In the boss phase every non-boss group is hidden and the normal resources are unloaded.
        // Outside it, only the group of the first block that left view is hidden.
        if (bBossPhase)
        {
            // BOSS阶段隐藏所有的NORMAL GROUP
            for (int i = 0; i < m_pGroups.Length; i++)
            {
                if (!m_pGroups[i].BossGroup)
                {
                    m_pGroups[i].Hide();
                }
            }
            // 卸载所有的中static资源(re-assemble时会直接加载，节约时间)
            if (!string.IsNullOrEmpty(m_pLevelInfo.NormalStaticName))
            {
                NGlobal.SceneAssemble.UnloadTransform(m_pLevelInfo.NormalStaticName);
            }
            // 卸载所有的dynamic资源(re-assemble时会直接加载，节约时间)
            if (!string.IsNullOrEmpty(m_pLevelInfo.NormalDynamicName))
            {
                NGlobal.SceneAssemble.UnloadTransform(m_pLevelInfo.NormalDynamicName);
            }
        }
        else
        {
            // 找到消失的BLOCK
            NSceneBlock pInvisibleBlock = null;

            for (int i = 0; i < m_pVisibleBlockList.Count; i++)
            {
                if (!pVisibleBlockList.Contains(m_pVisibleBlockList[i]))
                {
                    pInvisibleBlock = m_pVisibleBlockList[i];
                    break;
                }
            }

            // 隐藏该BLOCK对应的GROUP
            if (pInvisibleBlock != null && pInvisibleBlock.Group != null)
            {
                pInvisibleBlock.Group.Hide();
            }
        }

        // Stores the current visible set, which NextVisibleBlock and the next call compare
        // against.
        m_pVisibleBlockList = pVisibleBlockList;
    }

    IEnumerator AssembleBlock(NSysPhaseInfo[] pSysPhaseInfos)
    {
        m_bAssembleEnd = false;

        // 常规阶段只能拼装1/2/3组
        int iNormalBlock = pSysPhaseInfos.Where(info => info.PhaseType != EPhaseType.EPT_BossFinal).Count();

        if (iNormalBlock > 2)
        {
            iNormalBlock = 3;
        }
        else if (iNormalBlock == 2)
        {
            iNormalBlock = 2;
        }
        else if (iNormalBlock == 1)
        {
            iNormalBlock = 1;
        }
        else if (iNormalBlock == 0)
        {
            iNormalBlock = 1;
        }

        NGlobal.SceneAssemble.Block(iNormalBlock);

        // 非BOSS阶段
        for (int i = 0; i < iNormalBlock; i++)
        {
            if (!string.IsNullOrEmpty(m_pLevelInfo.NormalStaticName))
            {
                // Static resources are passed true and dynamic ones false; both load into the same
                // group.
                StartCoroutine(NGlobal.SceneAssemble.AssembleBlock(m_pLevelInfo.NormalStaticName, m_pGroups[i].StaticTrans, true));
            }

            if (!string.IsNullOrEmpty(m_pLevelInfo.NormalDynamicName))
            {
                StartCoroutine(NGlobal.SceneAssemble.AssembleBlock(m_pLevelInfo.NormalDynamicName, m_pGroups[i].DynamicTrans, false));
            }
            // 非BOSS阶段只拼装出NORMAL
            m_pGroups[i].BossGroup = false;
        }
        // BOSS阶段
        if (!string.IsNullOrEmpty(m_pLevelInfo.BossStaticName))
        {
            StartCoroutine(NGlobal.SceneAssemble.AssembleBlock(m_pLevelInfo.BossStaticName, m_pGroups[iNormalBlock].StaticTrans, true));
        }

        if (!string.IsNullOrEmpty(m_pLevelInfo.BossDynamicName))
        {
            StartCoroutine(NGlobal.SceneAssemble.AssembleBlock(m_pLevelInfo.BossDynamicName, m_pGroups[iNormalBlock].DynamicTrans, false));
        }

        m_pGroups[iNormalBlock].BossGroup = true;
        // 有特效需要播放，先获取相关特效管理组件
        m_pGroups[iNormalBlock].EAs = m_pGroups[iNormalBlock].DynamicTrans.GetComponentsInChildren<NEffectAssemble>();
        

        // 拼装场景雾，lightmapFar会被覆盖成所有Block_lightmap拼装的结果
        if (!string.IsNullOrEmpty(m_pLevelInfo.SceneFog))
        {
            StartCoroutine(NGlobal.SceneAssemble.AssembleSceneFog(m_pLevelInfo.SceneFog));
        }

        StartCoroutine(NGlobal.SceneAssemble.AssembleLightmap());

        // Groups are attached to the starting visible blocks before assembly has finished.
        for (int i = 0; i < m_pVisibleBlockList.Count; i++)
        {
            ReParentBlockGroup(m_pVisibleBlockList[i]);
        }

        // Polls once per frame until SceneAssemble reports that all started assembly is done.
        while (!NGlobal.SceneAssemble.AssembleEnd())
        {
            yield return null;
        }

        FinishAssemble();
    }

    /// <summary>
    /// A boss block takes the first valid boss group and a normal block the first valid normal
    /// group. If none matches, the block gets no group.
    /// </summary>
    void ReParentBlockGroup(NSceneBlock pSceneBlock)
    {
        if (pSceneBlock.BossBlock)
        {
            for (int i = 0; i < m_pGroups.Length; i++)
            {
                if (m_pGroups[i].Valid && m_pGroups[i].BossGroup)
                {
                    m_pGroups[i].ReParent(pSceneBlock);
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < m_pGroups.Length; i++)
            {
                if (m_pGroups[i].Valid && !m_pGroups[i].BossGroup)
                {
                    m_pGroups[i].ReParent(pSceneBlock);
                    break;
                }
            }
        }
    }

    List<NSceneBlock> CheckVisibleBlock(Vector3 vBias)
    {
        List<NSceneBlock> pVisibleBlockList = new List<NSceneBlock>();

        for (int i = 0; i < m_pBlocks.Length; i++)
        {
            // A block counts as visible when the frustum check passes for its local position plus
            // center, at its size, under the given offset.
            if (m_pCameraFrustum.CheckViewPort(vBias, m_pBlocks[i].Block.localPosition + m_pBlocks[i].Center, m_pBlocks[i].Size))
            {
                pVisibleBlockList.Add(m_pBlocks[i]);
            }
        }

        return pVisibleBlockList;
    }

    void InitBlock(NLevelInfo pLevelInfo)
    {
        for (int i = 0; i < m_pBlocks.Length; i++)
        {
            // Every block is given the same normal center and size from the level info.
            m_pBlocks[i].Init(pLevelInfo.NormalTransCenter, pLevelInfo.NormalTransSize);
        }
    }

    void FinishAssemble()
    {
        m_bAssembleEnd = true;

        if (AfterAssemble != null)
        {
            AfterAssemble(this);
        }
    }

    public delegate void Delegate(NSceneManagerRealTime p);
}
