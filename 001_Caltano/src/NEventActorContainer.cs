/*
 * Fills monster icons and a boss icon for the level named by the intent's "LevelInfoId" string,
 * then pushes "_autoPosition".
 */
using System;
using UnityEngine;

public class NEventActorContainer : NTreeLeafData
{
    public NEventActor[] actors;
    public NEventActor actorBoss;

    protected override void TreeData(string eventKey, NIntent data)
    {
        NIntent intent = data;
        string LevelInfoId = intent.Value<string>("LevelInfoId");
        // Non-numeric text throws FormatException, and a null string gives 0.
        int levelInfoId = Convert.ToInt32(LevelInfoId);
        NMapInfo levelInfo = NGlobal.MapInfoList[levelInfoId];
        for (int i = 0; i < actors.Length; i++)
        {
            // Slots past the monster count are hidden; 2 monsters in 4 slots hide slots 2 and 3.
            if (i < levelInfo.monsterList.Count)
            {
                actors[i].InitActor(levelInfo, NGlobal.MActor.GetMonsterInfo(levelInfo.monsterList[i]));
            }
            else
            {
                actors[i].NoActor();
            }
        }
        if (levelInfo.monsterBoss.Count <= 0)
        {
            actorBoss.NoActor();
        }
        else
        {
            // Only the first boss entry is shown.
            NMonsterInfo bossInfo = NGlobal.MActor.GetMonsterInfo(levelInfo.monsterBoss[0]);
            actorBoss.InitBossActor(levelInfo, bossInfo);
        }
        Push("_autoPosition", null);
    }
}
