/*
 * One row of the online room list. SetData takes a RoomGameInfo in pData[0] and the owning
 * UIOnLineSelectRoom in pData[1]. It shows the owner, owner card icon, level name and heart cost,
 * and for become levels also the remaining daily plays and the quality. EnterRoom enforces the
 * daily limit, then lets CheckHeart gate the entry. Its callback writes the level, room, mode and
 * become id into the game state and requests the challenge team.
 */
using System;
using com.norbelio.common.proto.client;
using UnityEngine;

public sealed class NUIWidgetRoomItem : NUIWidgetCard
{

    public UILabel playerNickName;
    public UILabel levelQuality;
    public UILabel levelNickName;
    public UILabel needHeart;
    public UILabel haveCount;
    private RoomGameInfo info;
    private UIOnLineSelectRoom selectroom;
    public NScrollViewControl control;
    private LevelType leveltype;
    private int otherHeartReq;
    private Become become;
    private int dailyCount;

    public override void SetData(params object[] pData)
    {
        // Reset so a reused row does not keep become data from an earlier room.
        become = null;
        dailyCount = 0;
        info = pData[0] as RoomGameInfo;
        playerNickName.text = info.OwnerName;
        selectroom = pData[1] as UIOnLineSelectRoom;
        // The row shares the list's drag handler, so dragging the row scrolls the list.
        control.m_dragScrollView = selectroom.m_dragScrollView;
        NHeroInfo hero = NGlobal.HeroInfoList[this.info.OwnerMainCardId];
        SetActorIcon(hero.UIIcon, info.OwnerMainCardQuality, info.OwnerMainCardStar, info.OwnerMainCardLevel);
        NMapInfo mapinfo = NGlobal.MapInfoList[info.LevelId];
        levelNickName.text = mapinfo.Name;
        
        needHeart.text = mapinfo.OtherHeartReq.ToString();
        otherHeartReq = mapinfo.OtherHeartReq;
        leveltype = (LevelType)mapinfo.type;
        if (leveltype.Equals(LevelType.LT_BecomeLevel))
        {
            become = NGlobal.MGame.BecomePackage.GetBecomeData(info.BecomeId);
            dailyCount = NGlobal.MGame.BecomePackage.GetBecomeDailyPlayedCount(become.BecomeId);
            // With DaliyCount 5 and 2 played, the label reads "3/5" in brown; at 0 remaining it
            // turns red.
            int remain = become.DaliyCount - dailyCount;
            haveCount.text = string.Format("{0}/{1}", remain, become.DaliyCount);

            if (remain > 0)
            {
                haveCount.color = new Color(0.3764706f, 0.23921569f, 0.1882353f);
            }
            else
            {
                haveCount.color = new Color(0.99215686f, 0.1882353f, 0.1882353f);
            }

            levelQuality.text = NGlobal.MGame.GetQuiltyStrByQuality(mapinfo.level);
        }
        else
        {
            // LEVEL is a quality only for become levels; a recycled row drops both labels.
            haveCount.text = string.Empty;
            levelQuality.text = string.Empty;
        }
    }
    
    public void EnterRoom()
    {
        // become is only read when the level is a become level, because the && stops before it
        // otherwise; become and dailyCount come from the last SetData.
        if (leveltype.Equals(LevelType.LT_BecomeLevel) && dailyCount >= become.DaliyCount)
        {
            NContainerLobby.Instance.OpenTips(2057);
            return;
        }
        NContainerLobby.Instance.CheckHeart(otherHeartReq, () =>
        {
            // Pending invokes on the select room are cancelled before the selection is written and
            // the team request is sent.
            selectroom.CancelInvoke();
            NGlobal.MGame.SelectLevelID = info.LevelId;
            NGlobal.MGame.RoomID = info.RoomId;
            NGlobal.MGame.SelectLevelType = leveltype;
            if (leveltype.Equals(LevelType.LT_BecomeLevel))
            {
                NGlobal.MGame.SelectBecomeID = become.BecomeId;
            }
            NRequest.RequestPlayerTeam(PlayerTeamIndex.PTI_ChallengeTeam, false);
        });
    }
}
