/*
 * Head icon for one monster or for a level's boss. It either hides itself or shows the icon with
 * the level's quality and star. On click it opens a description tip built from the actor and level
 * data. The two init methods differ only in reading monster fields or boss fields.
 */
using UnityEngine;

/// <summary>
/// 英雄头像的操作
/// </summary>
public class NEventActor : NTreeLeaf
{
    public NActorIcon actor;
    [NoToLua]
    public Vector3 tipOffset;
    
    [NoToLua]
    public void NoActor()
    {
        gameObject.SetActive(false);
    }

    [NoToLua]
    public void InitActor(NMapInfo levelInfo, NMonsterInfo actorInfo)
    {
        gameObject.SetActive(true);
        // 更新头像
        actor.SetActorInfo(actorInfo.UIIcon, levelInfo.monsterQuality, levelInfo.monsterStar, 0);
        // 点击
        actor.SetClickDelegate(delegate()
        {
            // The closure keeps the levelInfo and actorInfo of this call, but tipOffset.x is read
            // at click time.
            NIntent intent = new NIntent();
            intent.Push("type", 1);
            intent.Push("iconGO", gameObject);
            intent.Push("oriention", 1);
            intent.Push("id", actorInfo.ID);
            intent.Push("level", levelInfo.monsterRank);
            intent.Push("quality", levelInfo.monsterQuality);
            intent.Push("orientionOffsetX", tipOffset.x);
            NContainerLobby.Instance.OpenCommonDescTips(intent);
        });
    }
    public void InitBossActor(NMapInfo levelInfo, NMonsterInfo actorInfo)
    {
        gameObject.SetActive(true);
        // 更新头像
        actor.SetActorInfo(actorInfo.UIIcon, levelInfo.bossQuality, levelInfo.bossStar, 0);
        // 点击
        actor.SetClickDelegate(delegate()
        {
            NIntent intent = new NIntent();
            intent.Push("type", 1);
            intent.Push("iconGO", gameObject);
            intent.Push("oriention", 1);
            intent.Push("id", actorInfo.ID);
            intent.Push("level", levelInfo.bossRank);
            intent.Push("quality", levelInfo.bossQuality);
            intent.Push("orientionOffsetX", tipOffset.x);
            NContainerLobby.Instance.OpenCommonDescTips(intent);
        });
    }
}
