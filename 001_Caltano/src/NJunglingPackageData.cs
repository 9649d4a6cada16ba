/*
 * Holds one idle-run record: its id, start and end times, status, and four team slots of owned
 * card ids, where 0 marks an empty slot. GetPlayerIds turns the filled slots into a
 * semicolon-terminated id string.
 */
using System.Collections;
using com.norbelio.common.proto.client;
using System;
using LuaInterface;
using Object = System.Object;

///////////////////////秘境挂机数据包/////////////////////////
public class NJunglingPackageData
{
    public int junglingId;
    public ArrayList playerTeamIdList;
    public int playerTeamId;
    public int junglingStartTime;
    public int junglingEndTime;
    public int junglingStatus;

    public NJunglingPackageData()
    {
        playerTeamIdList = new ArrayList();
        // All four slots start at 0, which marks them as empty.
        playerTeamIdList.Add(0);
        playerTeamIdList.Add(0);
        playerTeamIdList.Add(0);
        playerTeamIdList.Add(0);
    }

    [NoToLua] public string GetPlayerIds()
    {
        string playerIds = string.Empty;
        for (int i = 0; i < playerTeamIdList.Count; ++i)
        {
            int playerTeamId = (int)playerTeamIdList[i];
            if (playerTeamId != 0)
            {
                OwnedCardInfo ownedCardInfo = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(playerTeamId);
                if (ownedCardInfo != null)
                {
                    // Cards whose ids are 7 and 9 give "7;9;"; a card that cannot be found is
                    // skipped without adding anything.
                    playerIds += string.Format("{0};", ownedCardInfo.Id);
                }
            }
            else
            {
                // One empty slot makes the whole result empty, even if earlier ids were already
                // appended.
                return string.Empty;
            }
        }
        return playerIds;
    }

}
