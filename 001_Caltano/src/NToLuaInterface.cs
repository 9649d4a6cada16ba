/*
 * Lets Lua scripts drive server requests, with each static method turning Lua arguments into a
 * call to NRequest, NGlobal.MNet or a manager singleton. Most methods take a LuaFunction and call
 * it from the completion handler, after any response data has been written into the shared game
 * state under NGlobal.MGame (player info, guild, activity, arena and card packages). Some methods
 * call Lua first and apply rewards afterwards, so the order inside each handler decides what Lua
 * sees. The team helpers chain asynchronous steps through nested delegates, and the wait overlay
 * is shown and hidden around those chains. Numeric results are cast to double before reaching Lua,
 * and enums are cast to int first.
 */
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;
using LuaInterface;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NToLuaInterface
{
    #region 架构重构
    /**
     * 打开关卡信息
     * @param levelId 关卡Id
     * @param callback 打开后执行回调,callback格式function(intent,state)
     * **/
    public static void OpenLevelInfo(int levelId, LuaFunction callback)
    {
        // The intent collects the values handed to the Lua callback; the level id is pushed as a
        // string, unlike OpenLevel, which pushes the raw int.
        NIntent intent = NIntent.Create();
        intent.Push("LevelInfoId", levelId.ToString());

        //普通关卡，精英关卡
        NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
        // This stays null when the map type is none of the three handled kinds, and null is then
        // pushed under "NetLevelData" for Lua to handle.
        LevelData netLevel = null;
        if (mapInfo.type == (int)LevelType.LT_NORMALlEVEL)
        {
            //普通关卡
            netLevel = NGlobal.MGame.LevelInfoPackage.GetLevelData(levelId);

        }
        else if (mapInfo.type == (int)LevelType.LT_ELITELEVEL)
        {
            //精英关卡
            netLevel = NGlobal.MGame.LevelElitePackage.GetLevelData(levelId);
        }
        else if (mapInfo.type == (int)LevelType.LT_NIGHTMARELEVEL)
        {
            //噩梦关卡
            netLevel = NGlobal.MGame.LevelNightmarePackage.GetLevelData(levelId);
        }

        intent.Push("NetLevelData", netLevel);

        // Only the intent is passed, so Lua receives it as its single argument.
        callback.Call(intent);
    }

    /**
     * 更新机甲队伍
     * @param playerIds 机甲Id数组
     * @param callback 回调
     * **/
    public static void RequestUpdateTeam(string playerIds, LuaFunction callback)
    {
        // PTI_TEAM is the team slot used for ordinary levels; PVELevelStart writes the same slot
        // before starting a level.
        UpdateTeam(PlayerTeamIndex.PTI_TEAM, playerIds, () =>
        {
            callback.Call(); ;
        });
    }

    /**
     * 更新队伍站位
     * */
    public static void RequestUpdateTeamStance(PlayerTeamIndex index, string stances, LuaFunction callback)
    {
        // && binds tighter than ||, so this reads as (attack range) or (defend range); it depends
        // on each group's enum values being contiguous from its first to its third member.
        if ((int)index >= (int)PlayerTeamIndex.PTI_ATTACK_TEAM && (int)index <= (int)PlayerTeamIndex.PTI_ATTACK_3
            || (int)index >= (int)PlayerTeamIndex.PTI_DEFEND_TEAM && (int)index <= (int)PlayerTeamIndex.PTI_DEFEND_3)
        {
            // Arena teams keep their stances in the local arena package and use their own request,
            // so they leave the generic team path here.
            UpdateAPVPPlayerStance(index, stances, callback);
        }
        else
        {
            // The current team's id and card ids are sent back unchanged, so only the stance
            // string changes on the server.
            PlayerTeamResponse playerTeam = NGlobal.MGame.GetPlayerTeam(index);
            NRequest.UpdatePlayerTeam(index, playerTeam.TeamId, playerTeam.PlayerCardIds, stances, () =>
            {
                callback.Call();
            });
        }
    }

    private static void UpdateTeam(PlayerTeamIndex teamType, string playerIds, Callback callback)
    {
        // First async step: resolves the team id, using the cached team when present and otherwise
        // fetching it and caching the response before handing the id on.
        Callback<Callback<int>> getTeamId = delegate (Callback<int> ca)
        {
            PlayerTeamResponse teamResponse = NGlobal.MGame.GetPlayerTeam(teamType);
            if (teamResponse != null)
            {
                ca(teamResponse.TeamId);
            }
            else
            {
                var request = PlayerTeamRequest.CreateBuilder();
                request.TeamIndex = teamType;

                NGlobal.MNet.SendMessage("PlayerTeam", (results) =>
                {
                    // Only the first result of the RPC is parsed as the PlayerTeam reply.
                    PlayerTeamResponse response = PlayerTeamResponse.ParseFrom(results[0]);
                    // Caching here is required: updateTeam reads the same slot through
                    // GetPlayerTeam, and it would find nothing if this store were skipped.
                    NGlobal.MGame.SetPlayerTeam(teamType, response);
                    ca(response.TeamId);
                }, request.Build());
            }
        };

        // Second async step: sends the new card list only when it differs from the cached team, so
        // an unchanged team costs no round trip.
        Callback<int, Callback> updateTeam = delegate (int teamId, Callback ca)
        {
            PlayerTeamResponse oldTeam = NGlobal.MGame.GetPlayerTeam(teamType);
            // Both the card id string and the team id must match for the request to be skipped;
            // with equal strings and ids the continuation runs at once.
            if (oldTeam.PlayerCardIds == playerIds && oldTeam.TeamId == teamId)
            {
                ca();
            }
            else
            {
                var updateRequest = UpdatePlayerTeamRequest.CreateBuilder();
                updateRequest.PlayerCardIds = playerIds;
                updateRequest.TeamId = teamId;

                NGlobal.MNet.SendMessage("UpdatePlayerTeam", (results) =>
                {
                    // The local cache is rewritten from the values that were sent, with null as
                    // the last argument, rather than from the server reply.
                    NGlobal.MGame.SetPlayerTeam(teamType, playerIds, teamId, null);
                    ca();
                }, updateRequest.Build());
            }
        };
        // The wait overlay covers both steps and is hidden only after updateTeam finishes, just
        // before the caller's callback runs.
        NViewContainerBase.StartWait();
        // The two steps run in this order because updateTeam needs the id that getTeamId resolves.
        getTeamId((teamId) =>
        {
            updateTeam(teamId, () =>
            {
                NViewContainerBase.StopWait();
                callback();
            });
        });
    }

    /**
     * PVE关卡开始
     * @param levelId 关卡Id
     * @param playerIds 机甲Id
     * **/
    public static void PVELevelStart(int levelId, string playerIds)
    {
        // The selected level is recorded before any request, so it is set even while the team
        // update is still pending.
        NGlobal.MGame.SelectLevelID = levelId;
        PlayerTeamIndex teamType = PlayerTeamIndex.PTI_TEAM;

        // Sends LevelStart and turns its reply into the scene data that NRequest.StartGame
        // consumes.
        Callback<Callback> startGame = (ca) =>
        {
            var request = LevelStartRequest.CreateBuilder();
            request.LevelId = levelId;
            NGlobal.MNet.SendMessage("LevelStart", (results) =>
            {
                LevelStartResponse response = LevelStartResponse.ParseFrom(results[0]);
                var cardInfos = new System.Collections.Generic.List<OwnedCardInfo>();
                // Copies the repeated protobuf field into a mutable List, which is then used both
                // for the actor's owned cards and for the scene's player cards.
                for (int i = 0; i < response.OwnedCardInfoCount; ++i)
                {
                    cardInfos.Add(response.OwnedCardInfoList[i]);
                }
                // The owned card list of NGlobal.MActor is replaced with the cards from the reply
                // before the scene starts.
                NGlobal.MActor.ReplaceOwnedCardInfoList(cardInfos);
                NGlobal.MGame.syncHeart = response.SyncHeart;

                LevelSceneData levelData = new LevelSceneData
                {
                    playerCardInfo = cardInfos,
                    gameType = EGameType.EGT_PVE,
                    monsterDropList = response.MonsterDropList != null ? response.MonsterDropList.ToList() : (new List<string>()),
                    bossDropList = response.BossDropList != null ? response.BossDropList.ToList() : (new List<string>())
                };
                NRequest.StartGame(levelData);
                ca();
            }, request.Build());
        };

        // The team is saved first, with UpdateTeam's own wait overlay; a second overlay then
        // covers LevelStart and is hidden after StartGame has been called.
        UpdateTeam(teamType, playerIds, () => {
            NViewContainerBase.StartWait();
            startGame(() => {
                NViewContainerBase.StopWait();
            });
        });
    }

    /**
     * 打开关卡
     * @param levelId 关卡Id
     * @param levelType 关卡类型
     * @param callback 回调
     * **/
    public static void OpenLevel(int levelId, LevelType levelType, LuaFunction callback)
    {
        NIntent intent = NIntent.Create();
        // Id and type are pushed as typed values, so Lua gets them under these keys without any
        // string conversion.
        intent.Push("PreLevelId", levelId);
        intent.Push("PreLevelType", levelType);

        callback.Call(intent);
    }

    /**
     * PVP打开
     * @param isDirect 是否直接开始
     * **/
    public static void OpenPVP(bool isDirect)
    {
        // Same call as RequestAttackPlayerTeam below; both pass the flag through unchanged.
        NRequest.RequestAttackPlayerTeam(isDirect);
    }

    public static void RequestAttackPlayerTeam(bool isDirect)
    {
        NRequest.RequestAttackPlayerTeam(isDirect);
    }
    /**
     * 获取字符串长度
     * **/
    public static int GetStrLength(string str)
    {
        // Null and empty strings both give 0, so Lua can pass nil without raising an exception.
        if (string.IsNullOrEmpty(str)) 
        {
            return 0;
        }

        return str.Length;
    }

    /**
     * 购买相关，目前用引导跳转
     * ***/

    public static void RequestShowShop(int shopPageType)
    {
        // The int from Lua is cast straight to ShopPageType and no completion callback is given,
        // so nothing is reported back to Lua.
        NRequest.ShowShopRequest((ShopPageType)shopPageType, null);
    }

    /// <summary>
    /// 请求公会队伍
    /// </summary>
    /// <param name="playerteam">队伍</param>
    /// <param name="isRoomer">是否是队长</param>
    public static void RequestPlayerTeam(int playerteam, bool isRoomer)
    {
        // The int from Lua is cast to the enum with no range check; the overload taking
        // PlayerTeamIndex further down makes the same call.
        PlayerTeamIndex index = (PlayerTeamIndex)playerteam;
        NRequest.RequestPlayerTeam(index, isRoomer);
    }

    /// <summary>
    /// 挂机系统请求
    /// </summary>
    /// <param name="needPower">挂机战力要求</param>
    public static void RequestCloisterPlayerTeam(int needPower)
    {
        NRequest.RequestCloisterPlayerTeam(needPower);
    }

    #endregion
    #region 公会系统重构

    /// <summary>
    /// 创建公会协议
    /// </summary>
    /// <param name="name">公会名称</param>
    /// <param name="icon">公会icon</param>
    /// <param name="iconKuan">公会iconka</param>
    /// <param name="note">宣言</param>
    /// <param name="applyType">加入方式</param>
    /// <param name="rankLimit">等级限制</param>
    /// <param name="callback">回调方法</param>
    public static void RequestCreateGuild(string name, string icon, string iconKuan, string note, GuildApplyType applyType, int rankLimit, LuaFunction callback)
    {
        // On success the server returns the updated player record, which replaces the cached one
        // before Lua is told.
        NRequest.RequestCreateGuild(name, icon, iconKuan, note, applyType, rankLimit, (PlayerInfo playerInfo) =>
        {
            NGlobal.MGame.playerInfo = playerInfo;
            callback.Call();
        });
    }

    /// <summary>
    /// 修改公会设置
    /// </summary>
    /// <param name="name"></param>
    /// <param name="icon"></param>
    /// <param name="iconKuan"></param>
    /// <param name="note"></param>
    /// <param name="applyType"></param>
    /// <param name="rankLimit"></param>
    /// <param name="callback"></param>
    public static void RequestUpdateGuild(string name, string icon, string iconKuan, string note, GuildApplyType applyType, int rankLimit, LuaFunction callback)
    {
        // The response's GuildInfo is not used: the cached guild record is rebuilt from the values
        // this call sent.
        NRequest.RequestUpdateGuild(name, icon, iconKuan, note, applyType, rankLimit, (GuildInfo guildInfo) =>
        {
            // Protobuf messages are immutable, so the cached record is changed by copying it to a
            // builder, setting fields and storing the built result.
            GuildInfo.Builder gb = NGlobal.MGame.GuildPackage.MyGuildInfo.ToBuilder();
            gb.Name = name;
            gb.Icon = icon;
            gb.IconKuang = iconKuan;
            gb.Note = note;
            gb.GuildApplyType = applyType;
            gb.RankLimit = rankLimit;
            NGlobal.MGame.GuildPackage.MyGuildInfo = gb.Build();
            callback.Call();
        });
    }

    /// <summary>
    /// 修改公告      
    /// </summary>
    /// <param name="newNote"></param>
    /// <param name="callback"></param>
    public static void RequestEditNote(string newNote, LuaFunction callback)
    {
        // The cached note takes the server's returned text, while Lua receives the text it asked
        // for.
        NRequest.RequestEditNote(newNote, (string note) =>
        {
            GuildInfo.Builder gb = NGlobal.MGame.GuildPackage.MyGuildInfo.ToBuilder();
            gb.Note = note;
            NGlobal.MGame.GuildPackage.MyGuildInfo = gb.Build();
            callback.Call(newNote);
        });
    }

    /// <summary>
    /// 申请加入公会
    /// </summary>
    /// <param name="guildId"></param>
    /// <param name="callback"></param>
    public static void RequestJoinGuild(int guildId, LuaFunction callback)
    {
        NRequest.RequestUserGuildApply(guildId, (UserGuildApplyResponse result) =>
        {
            // Player info is replaced only when the reply carries it; the numeric result code goes
            // to Lua as a double in either case.
            if (result.HasPlayerInfo)
            {
                NGlobal.MGame.playerInfo = result.PlayerInfo;
            }
            callback.Call((double)result.Result);
        });
    }

    /// <summary>
    /// 请求退出公会
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestQuitGuild(LuaFunction callback)
    {
        NRequest.RequestQuitGuild((PlayerInfo playerInfo) =>
        {
            NGlobal.MGame.playerInfo = playerInfo;
            // Leaving a guild resets the guild level publish marker to 0.
            NGlobal.MGame.GuildPackage.GuildLevelPackage.PublishLevel = 0;
            // Card info is refetched before Lua is called, so Lua sees the card data after the
            // guild change.
            NRequest.RequestCardInfoList(() =>
            {
                callback.Call();
            });
        });
    }

    /// <summary>
    /// 公会主页
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestGuildPage(LuaFunction callback)
    {
        // Refreshes the cached guild page in one pass: guild info, members, donors, role,
        // activity, welfare steps, apply flag, donation count and the donation log.
        NRequest.RequestGuildPage((ShowGuildPageResponse response) =>
        {
            NGlobal.MGame.GuildPackage.MyGuildInfo = response.GuildInfo;
            NGlobal.MGame.GuildPackage.GuildBattleScore = response.GuildInfo.GuildBattleScore;
            // Clearing the old list empties it for any code still holding that object; the field
            // is then pointed at a freshly filled list.
            NGlobal.MGame.GuildPackage.GuildMemberList.Clear();

            // A new ArrayList is filled from the reply's repeated field, so the cache does not
            // share the protobuf collection.
            ArrayList memberList = new ArrayList();
            memberList.CopyFromEnumerator(response.GuildMemberList.GetEnumerator());
            NGlobal.MGame.GuildPackage.GuildMemberList = memberList;

            ArrayList donateList = new ArrayList();
            donateList.CopyFromEnumerator(response.DonatedUserIdList.GetEnumerator());
            NGlobal.MGame.GuildPackage.DonatedUserIdList = donateList;

            NGlobal.MGame.GuildPackage.MyGuildRole = response.GuildRole;
            NGlobal.MGame.GuildPackage.MyActiveData = response.MyActive;

            //分批领取,全部领取时也是按照每个阶段请求而来
            GuildUserTodayGainWelfareInfo info = response.TodayGainWelfareInfo;
            // Claimed welfare steps are appended to CashaStep one by one; per the comment above,
            // claiming everything still arrives as one step per request.
            for (int i = 0; i < info.StepsCount; i++)
            {
                NGlobal.MGame.GuildPackage.CashaStep.Add(info.GetSteps(i));
            }
            NGlobal.MGame.GuildPackage.IsApply = response.IsApply;

            NGlobal.MGame.GuildPackage.TodayHasDonateExpCount = response.TodayHasDonateExpTime;

            NGlobal.MGame.GuildPackage.InitDonateExpLog(response.DonateExpLog);

            // As with quitting, the card list is refreshed before Lua's callback runs.
            NRequest.RequestCardInfoList(() =>
            {
                callback.Call();
            });
        });
    }

    /// <summary>
    /// 请求被捐赠,每日登陆一次
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestGetBeDonate(LuaFunction callback)
    {
        NRequest.RequestGetBeDonate((int gold) =>
        {
            // The gold amount received goes to Lua as a double.
            callback.Call((double)gold);
        });
    }

    /// <summary>
    /// 公会搜索
    /// </summary>
    /// <param name="guildId"></param>
    /// <param name="callback"></param>
    public static void RequestSearchGuild(int guildId, LuaFunction callbakck)
    {
        // The result list is handed to Lua unchanged and nothing is cached.
        NRequest.RequestSearchGuid(guildId, (ArrayList result) =>
        {
            callbakck.Call(result);
        });
    }

    /// <summary>
    /// 请求公会列表
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestShowGuild(LuaFunction callback)
    {
        // Both the guild list and the isenter flag are forwarded as two Lua arguments.
        NRequest.RequestShowGuildList((ArrayList result, bool isenter) =>
        {
            callback.Call(result, isenter);
        });
    }

    /// <summary>
    /// 请求公会日志
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestGuildLog(LuaFunction callback)
    {
        NRequest.RequestGuildLog((ArrayList data) =>
        {
            callback.Call(data);
        });
    }

    /// <summary>
    /// 申请列表
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestGuildApply(LuaFunction callback)
    {
        NRequest.RequestGuildApplyList((ArrayList result) =>
        {
            // The pending applications are cached in the guild package, and Lua reads them from
            // there, since the callback carries no arguments.
            NGlobal.MGame.GuildPackage.ApplyMemberList = result;
            callback.Call();
        });
    }

    /// <summary>
    /// 操作申请用户
    /// </summary>
    /// <param name="isApply"></param>
    public static void RequestApproveApplyMember(int userId, bool isApply, LuaFunction callback)
    {
        NRequest.RequestApproveApply(userId, isApply, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 改变公会成员职位
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="guildRole"></param>
    public static void RequestChanageGuildRole(int userId, GuildRole guildRole, LuaFunction callback)
    {
        NRequest.RequestUpdateGuildRole(userId, guildRole, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 清理成员
    /// </summary>
    /// <param name="userId"></param>
    /// <param name="callback"></param>
    public static void RequestRemoveMember(int userId, LuaFunction callback)
    {
        NRequest.RequestRemoveGuildMember(userId, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 捐赠公会成员
    /// </summary>
    /// <param name="uerId"></param>
    /// <param name="callback"></param>
    public static void RequestDonateToLua(int userId, DonateType donateType, LuaFunction callback)
    {
        // Once the donation succeeds the member list is fetched again, so member data changed by
        // the donation reaches Lua through the cache.
        NRequest.RequestDonate(userId, donateType, () =>
        {
            NRequest.RequestGuildMemberList((GuildMemberListResponse response) =>
            {
                // Same replace pattern as RequestGuildPage: the old list is cleared and then
                // swapped for a new one.
                NGlobal.MGame.GuildPackage.GuildMemberList.Clear();
                ArrayList memberList = new ArrayList();
                memberList.CopyFromEnumerator(response.GuildMemberList.GetEnumerator());
                NGlobal.MGame.GuildPackage.GuildMemberList = memberList;
                callback.Call();
            });
        });
    }

    /// <summary>
    /// 请求公会成员列表
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestGuildMemberListToLua(LuaFunction callback)
    {
        NRequest.RequestGuildMemberList((GuildMemberListResponse response) =>
        {
            // Identical to the refresh step of RequestDonateToLua, only without the donation in
            // front of it.
            NGlobal.MGame.GuildPackage.GuildMemberList.Clear();
            ArrayList memberList = new ArrayList();
            memberList.CopyFromEnumerator(response.GuildMemberList.GetEnumerator());
            NGlobal.MGame.GuildPackage.GuildMemberList = memberList;
            callback.Call();
        });

    }

    /// <summary>
    /// 公会群发
    /// </summary>
    /// <param name="content"></param>
    /// <param name="title"></param>
    /// <param name="callback"></param>
    public static void RequestSendMemberMail(string title, string content, string senderName, LuaFunction callback)
    {
        // The server returns how many seconds remain before another group mail may be sent, and
        // Lua gets that value.
        NRequest.RequestSendMemberMail(title, content, senderName, (int toNextSendSecs) =>
        {
            callback.Call((double)toNextSendSecs);
        });
    }

    /// <summary>
    /// 请求公会雇佣兵列表
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestAllMercenaryInfo(GuildMercenaryIndex i, LuaFunction callback)
    {
        NRequest.RequestShowGuildMercenary(i, (ShowGuildMercenaryResponse response) =>
        {
            // The mercenary list is copied into an ArrayList for Lua and not cached.
            ArrayList list = new ArrayList();
            list.CopyFromEnumerator(response.MercenaryInfoList.GetEnumerator());
            callback.Call(list);
        });
    }

    /// <summary>
    /// 请求解散公会
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestDismissGuild(LuaFunction callback)
    {
        NRequest.RequestGuildDismiss((GuildDismissResponse response) =>
        {
            // Player info is updated only when dismissal succeeded; the bool result goes to Lua
            // either way.
            if (response.Result)
            {
                NGlobal.MGame.playerInfo = response.PlayerInfo;
            }
            callback.Call(response.Result);
        });
    }

    /// <summary>
    /// 请求公会福利
    /// </summary>
    /// <param name="step">福利档次</param>
    /// <param name="callback"></param>
    public static void RequestGetGuildWelfareAwards(int step, LuaFunction callback)
    {
        NRequest.RequestGetGuildWelfare(step, (GetGuildWelfareResponse response) =>
        {
            // Rewards are applied first, then the claimed step is recorded locally so the claimed
            // state of that tier shows it.
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
            NGlobal.MGame.GuildPackage.CashaStep.Add(response.Step);
            callback.Call();
        });
    }

    /// <summary>
    /// 发放公会红包
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="stepType"></param>
    /// <param name="callback"></param>
    public static void RequestSendGuildRedBag(int itemId, int stepType, LuaFunction callback)
    {
        NRequest.RequestSendGuildRedPacket(itemId, stepType, (SendGuildRedPacketResponse response) =>
        {
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
            // Activity data from the reply replaces the cached value, since sending a red packet
            // changes it.
            NGlobal.MGame.GuildPackage.MyActiveData = response.MyActive;
            ArrayList list = new ArrayList();
            // Each shown reward becomes an NRewardItemData, with type, id and count converted to
            // int, and the list goes to Lua for display.
            for (int i = 0; i < response.ShowRewards.RewardsCount; ++i)
            {
                NRewardItemData data = new NRewardItemData();
                data.AwardType = (CommonAwardType)Convert.ToInt32(response.ShowRewards.GetRewards(i).Type);
                data.AwardId = Convert.ToInt32(response.ShowRewards.GetRewards(i).Id);
                data.AwardCount = Convert.ToInt32(response.ShowRewards.GetRewards(i).Count);
                list.Add(data);
            }
            callback.Call(list);
        });
    }

    /// <summary>
    /// 请求一个红包(未是全部领取)
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestGetOneGuildAllRedBag(LuaFunction callback)
    {
        NRequest.RequestGetOneGuildAllRedPacket((GetOneGuildAllRedPacketResponse response) =>
        {
            // Rebuilds the claimable red packet list and, per packet, the list of claim log
            // entries, keyed by packet Id.
            NDataGuildPackage data = NGlobal.MGame.GuildPackage;
            // Both collections are emptied first, so packets missing from this reply do not
            // remain.
            data.CanGetRedBagAwardList.Clear();
            data.GetRedBagAwardMembers.Clear();

            for (int i = 0; i < response.InfoCount; i++)
            {
                data.CanGetRedBagAwardList.Add(response.GetInfo(i));

                ArrayList memberlist = new ArrayList();
                // One list per packet, built from its GainLog entries in reply order.
                for (int j = 0; j < response.GetInfo(i).GainLog.OneLogCount; j++)
                {
                    memberlist.Add(response.GetInfo(i).GainLog.GetOneLog(j));
                }

                data.GetRedBagAwardMembers.Add(response.GetInfo(i).Id, memberlist);
            }

            // The guild-wide diamond total for red packets comes from this reply as well.
            data.GainMaxRedBagCount = response.TotalGainRedPacketDiamondInTheGuild;

            callback.Call();
        });
    }

    /// <summary>
    /// 请求领取红包
    /// </summary>
    /// <param name="id">帐户红包Id</param>
    /// <param name="callback"></param>
    public static void RequestGainGuildRedBag(int id, LuaFunction callback)
    {
        NRequest.RequestGainGuildRedPacket(id, (GainGuildRedPacketResponse response) =>
        {
            // -1 marks success for Lua; on failure the server's FailCode is sent instead. For
            // example, a reply with IsSuccess false and FailCode 3 gives Lua 3.
            int errorCode = -1;
            if (!response.IsSuccess)
            {
                errorCode = response.FailCode;
            }
            else
            {
                // Rewards and the guild-wide total are applied only on success, and the shown
                // rewards are rebuilt for the claim popup.
                NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
                NDataGuildPackage data = NGlobal.MGame.GuildPackage;
                data.GainMaxRedBagCount = response.TotalGainRedPacketDiamondInTheGuild;

                // The previous claim's rewards are cleared so the list holds only this claim's
                // items.
                data.GainRedBagAwardList.Clear();
                for (int i = 0; i < response.ShowRewards.RewardsCount; ++i)
                {
                    NRewardItemData rewardInfo = new NRewardItemData();
                    rewardInfo.AwardType = (CommonAwardType)Convert.ToInt32(response.ShowRewards.GetRewards(i).Type);
                    rewardInfo.AwardId = Convert.ToInt32(response.ShowRewards.GetRewards(i).Id);
                    rewardInfo.AwardCount = Convert.ToInt32(response.ShowRewards.GetRewards(i).Count);
                    data.GainRedBagAwardList.Add(rewardInfo);
                }
            }
            callback.Call((double)errorCode);
        });
    }

    /// <summary>
    /// 请求公会红包排名
    /// </summary>
    /// <param name="guildId"></param>
    /// <param name="callback"></param>
    public static void RequestGainGuildRedBagRanking(int guildId, LuaFunction callback)
    {
        NRequest.RequestShowGuildRedPackageRanking(guildId, (ShowGuildRedPackageRankingResponse response) =>
        {
            NDataGuildPackage data = NGlobal.MGame.GuildPackage;
            // The ranking list is rebuilt in full from the reply, in reply order.
            data.GainRedBagRankingList.Clear();
            for (int i = 0; i < response.RedPackageMemberInfoCount; i++)
            {
                RedPackageMemberInfo redInfo = response.GetRedPackageMemberInfo(i);
                data.GainRedBagRankingList.Add(redInfo);
            }
            callback.Call();
        });
    }

    /// <summary>
    /// 请求重置挂机
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestResetCloisterMessage(LuaFunction callback, int cost)
    {
        // Unlike the other wrappers, the cost argument comes after the callback in this NRequest
        // call.
        NRequest.RequestResetCloisterMessage(() =>
        {
            callback.Call();
        }
        ,cost);
    }

    /// <summary>
    /// 请求已出战的雇佣兵列表
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestMyMercenary(LuaFunction callback)
    {
        NRequest.RequestShowMyMercenary((ArrayList data) =>
        {
            // The returned list replaces the cached deployed mercenaries.
            NGlobal.MGame.GuildPackage.MyMercenary = data;
            callback.Call();
        });
    }

    /// <summary>
    /// 雇佣单位
    /// </summary>
    /// <param name="cardId"></param>
    /// <param name="callback"></param>
    public static void RequestSendMercenary(int cardId, LuaFunction callback)
    {
        NRequest.RequestSendMercenary(cardId, (ArrayList data) =>
        {
            NGlobal.MGame.GuildPackage.MyMercenary = data;
            // The daily mercenary count is incremented locally, not read from the server.
            NGlobal.MGame.GuildPackage.TodayMercenaryCount += 1;
            callback.Call();
        });
    }

    /// <summary>
    /// 取消雇佣兵
    /// </summary>
    /// <param name="cardId"></param>
    /// <param name="callback"></param>
    public static void RequestBackMercenary(int cardId, LuaFunction callback)
    {
        NRequest.RequestBackMercenary(cardId, (BackMercenaryResponse response) =>
        {
            // Player info is replaced only when the reply has it, as recalling a mercenary can
            // change currency.
            if (response.HasPlayerInfo)
            {
                NGlobal.MGame.playerInfo = response.PlayerInfo;
            }

            ArrayList list = new ArrayList();
            list.CopyFromEnumerator(response.MyMercenaryInfoList.GetEnumerator());
            NGlobal.MGame.GuildPackage.MyMercenary = list;
            // Both gold amounts are passed to Lua as separate arguments.
            callback.Call(response.EmployGold, response.SendGold);
        });
    }

    /// <summary>
    /// 公会捐赠
    /// </summary>
    /// <param name="step"></param>
    /// <param name="callback"></param>
    public static void RequestGuildDonateExp(int step, LuaFunction callback)
    {
        NRequest.OnGuildDonateExpRequest(step, () =>
        {
            callback.Call();
        });
    }

    #endregion

    #region 修改昵称
    /// <summary>
    /// 修改昵称,首次改名时上报角色信息
    /// </summary>
    /// <param name="name"></param>
    /// <param name="callback"></param>
    public static void UpdateNickName(string name, LuaFunction callback)
    {
        // The rename count is read before the request, so the check below sees the count from
        // before this rename even if the handler's caller updates player info.
        int nickNameCount = NGlobal.MGame.playerInfo.NickNameCount;
        NRequest.UpdateNickName(name, (bool success) =>
        {
            // A count of 0 means the player had not renamed before, and only then is role info
            // reported to the channel.
            if (nickNameCount == 0)
            {
                // For this one channel id, role submission 2 is sent before submission 1; every
                // other channel gets only 1.
                if (NManagerChannel.ChannelId() == "000442")
                {
                    NManagerChannel.Instance.SubmitLoginGameRole(2);
                    NManagerChannel.Instance.SubmitLoginGameRole(1);
                }
                else
                {
                    NManagerChannel.Instance.SubmitLoginGameRole(1);
                }
            }
            // The success flag goes to Lua whether or not role info was reported.
            callback.Call(success);
        });
    }
    #endregion

    #region 排行榜处理
    /**
     * 总排行榜
     * @param callback 回调方法
     * **/
    public static void RequestAllRankData(int rankingType, LuaFunction callback)
    {
        // The ranking type is passed through, and Lua reads the ranking from cached state once
        // called.
        NRequest.AllRankingRequest(rankingType, () =>
        {
            callback.Call();
        });
    }

    /**
     * 领取排名奖励
     * @param awardId 领奖Id
     * @param rankingType 排行版类型
     * @param callback 回调方法
     * **/
    public static void RequestGetRankAwards(int awardId, int rankingType, LuaFunction callback)
    {
        NRequest.RequestRewardRankingAward(awardId, rankingType, (RewardRankingAwardResponse response) =>
        {
            // Lua is called before the rewards are applied, so Lua code reading player data during
            // the callback runs before UpdataAllCommonReward.
            callback.Call();
            NGlobal.MGame.UpdataAllCommonReward(response.Res.PlayerInfo, response.Res.OwnedStuffInfoList, response.Res.OwnedCardInfoList, response.Res.ShowNewCardList);
        });
    }

    /// <summary>
    /// 领取签到奖励
    /// </summary>
    /// <param name="sysCeremonyId"></param>
    /// <param name="callback"></param>
    public static void RequestCeremonyGetReward(int sysCeremonyId, LuaFunction callback)
    {
        NRequest.RequestCeremonyGetReward(sysCeremonyId, (CeremonyGetRewardResponse response) =>
        {
            // Rewards are applied before the result is checked, so they are applied even when the
            // result is not AEC_OK.
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
            if (response.HasSyncHeart)
            {
                NGlobal.MGame.syncHeart = response.SyncHeart;
            }
            if (response.Result == ActivityErrorCode.AEC_OK)
            {
                // The ceremony is marked claimed locally only on AEC_OK; the enum result goes to
                // Lua as int then double.
                NGlobal.MGame.CeremonyPackage.SetCeremonyAward(sysCeremonyId);
            }
            callback.Call((double)(int)response.Result);
        });
    }

    /// <summary>
    /// 领取试炼塔宝箱
    /// </summary>
    /// <param name="layer"></param>
    /// <param name="callback"></param>
    public static void RequestDemonTowerBoxRewards(int layer, LuaFunction callback)
    {
        NRequest.RequestDemonTowerBoxReward(layer, (DemonTowerBoxRewardResponse response) =>
        {
            // Same order as the ranking award: Lua first, then the reward update.
            callback.Call();
            NGlobal.MGame.UpdataAllCommonReward(response.Rewards.PlayerInfo, response.Rewards.OwnedStuffInfoList, response.Rewards.OwnedCardInfoList, response.Rewards.ShowNewCardList);
        });
    }

    /// <summary>
    /// 领取试炼塔跳关
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestDemonTowerSkipLayers(LuaFunction callback)
    {
        NRequest.RequestDemonTowerSkipLayer(() =>
        {
            callback.Call();
            // The local tower skip runs after Lua's callback.
            NGlobal.MBehavior.PataSkipLevel();
        });
    }
    #endregion

    #region 渠道功能
    /// <summary>
    /// 渠道登录
    /// </summary>
    /// <param name="callback"></param>
    public static void ChannelLogin(LuaFunction callback)
    {
        NManagerChannel.Instance.Login((bool success) =>
        {
            // The channel login result is forwarded unchanged as a bool.
            callback.Call(success);
        });
    }
    /// <summary>
    /// 渠道支付
    /// </summary>
    /// <param name="productId"></param>
    /// <param name="callback"></param>
    public static void ChannelPay(string productId, LuaFunction callback)
    {
        NManagerChannel.Instance.Pay(productId, (EProductResult result) =>
        {
            // The product result enum is cast to int and then to double for Lua.
            callback.Call((double)(int)result);
        });
    }
    #endregion

    #region 下载更新
    /// <summary>
    /// 检查资源
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestCheckResource(LuaFunction callback)
    {
        // Checks common resources; only the download count reaches Lua, and the byte length is
        // dropped.
        NGlobal.MDownload2.CheckDown((int downloadCount, long length) =>
        {
            callback.Call((double)downloadCount);
        }, NManagerDownload2.EDownloadType.CommonResource);
    }
    #endregion

    #region 玩家信息
    /// <summary>
    /// 动态登陆
    /// </summary>
    /// <param name="xdId"></param>
    /// <param name="ext"></param>
    /// <param name="callback"></param>
    public static void RequestXDLogin(string xdId, string ext, LuaFunction callback)
    {
        NRequest.RequestXDLogin(xdId, ext, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 验证账号能否绑定
    /// </summary>
    /// <param name="xdId"></param>
    /// <param name="ext"></param>
    /// <param name="guestId"></param>
    /// <param name="callback"></param>
    public static void RequestCheckBindingAccount(string xdId, string ext, string guestId, LuaFunction callback)
    {
        // The lobby network is initialised before the bind check, since this can be called before
        // the regular connection exists.
        NGlobal.MNet.InitNetLobby();
        NRequest.CheckBindingAccount(xdId, ext, guestId, (bool canBind, string name) =>
        {
            // Lua gets the bind flag and the name returned with it.
            callback.Call(canBind, name);
        });
    }

    /// <summary>
    /// 绑定facebook账号
    /// </summary>
    /// <param name="xdId"></param>
    /// <param name="ext"></param>
    /// <param name="guestId"></param>
    /// <param name="callback"></param>
    public static void RequestBindingFBAccount(string xdId, string ext, string guestId, LuaFunction callback)
    {

        NRequest.BindingFBAccount(xdId, ext, guestId, (bool result) =>
        {
            callback.Call(result);
        });

    }
    #endregion

    #region 符文处理
    /**
     * 合成符文检查结果
     * @param runeIDs 进阶符文Id列表
     * @param result 回调方法
     * **/
    public static void RequestCheckUpRuneResults(int runeID, int times, LuaFunction callback)
    {
        // The datas from the upgrade check are passed to Lua unchanged; the same passthrough is
        // used by the two rune methods below.
        NRequest.RequestCheckUpResults(runeID, times, (datas) =>
        {
            callback.Call(datas);
        });
    }

    /**
     * 符文镶嵌
     * @param cardId 机甲Id
     * @param slotQ 符文槽颜色
     * @param slotSeq 符文槽位置
     * @param callback 回调方法
     * **/
    public static void RuneLevelUpRequest(int cardId, int slotQ, int slotSeq, LuaFunction callback)
    {
        NRequest.RequestRuneLevelUp(cardId, slotQ, slotSeq, (datas) =>
        {
            callback.Call(datas);
        });
    }

    /**
     * 秘法符文快速升级
     * @param cardId 机甲Id
     * @param slotQ 符文槽颜色
     * @param slotSeq 符文槽位置
     * See:c2s/client.proto:244
     * **/
    public static void RequestQuickRuneLevelUpRPC(int cardId, int slotQ, int slotSeq, LuaFunction callback)
    {
        NRequest.RequestQuickRuneLevelUp(cardId, slotQ, slotSeq, (datas) =>
        {
            callback.Call(datas);
        });
    }
    #endregion

    #region 外部主动更新数据
    /**
     * 试炼塔数据同步
     * **/
    public static void RequestDemonTowerSync(LuaFunction callback)
    {
        //更新排行榜数据
        NRequest.RequestSyncRankingAwards(2, () =>
        {
            // The steps run in order: ranking awards of type 2 first, then the tower data, then
            // Lua's callback.
            NRequest.RequestSyncDemonTower(() =>
            {
                callback.Call();
            });
        });

    }

    /**
     * 试炼塔数据同步
     * **/
    public static void RequestDemonTowerSync2(LuaFunction callback)
    {
        // Only the ranking award step of RequestDemonTowerSync, without the tower data sync.
        NRequest.RequestSyncRankingAwards(2, () =>
        {
            callback.Call();
        });

    }

    /**
     * 竞技排名奖励同步
     * **/
    public static void RequestCompetitionAwardSync(LuaFunction callback)
    {
        // Same sync as above with ranking type 1.
        NRequest.RequestSyncRankingAwards(1, () =>
        {
            callback.Call();
        });
    }

    /**
     * 签到数据同步
     * **/
    public static void RequestSignInSync(LuaFunction callback)
    {
        // Same sync with ranking type 3.
        NRequest.RequestSyncRankingAwards(3, () =>
        {
            callback.Call();
        });
    }

    /**
     * 神之路数据同步
     * @param isreset 是否重置
     * **/
    public static void RequestGodRoad(bool isreset, LuaFunction callback)
    {
        // The isreset flag is passed through; Lua is called after the sync completes.
        NRequest.RequestGodRoad(isreset, () =>
        {
            callback.Call();
        });
    }


    #endregion

    #region 队伍

    public static void RequestPlayerTeam(PlayerTeamIndex index, bool isRoomer)
    {
        NRequest.RequestPlayerTeam(index, isRoomer);
    }

    #endregion


    #region 关卡

    public static void RequestLevelMopUp(int levelId, int time)
    {
        // Fire and forget: no callback is passed, so the sweep result is not reported to Lua here.
        NRequest.LevelMopUp(levelId, time, null);
    }

    #endregion

    #region 符文操作

    /// <summary>
    /// 符文放置
    /// </summary>
    public static void RequestPutRune(int actorId, int slotQuality, int slotSequence, int itemId, LuaFunction callback)
    {
        // Place and cover share the same argument shape and differ only in the NRequest call.
        NRequest.RequestPutRune(actorId, slotQuality, slotSequence, itemId, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 符文覆盖
    /// </summary>
    public static void RequestCoverRune(int actorId, int slotQuality, int slotSequence, int itemId, LuaFunction callback)
    {
        NRequest.RequestCoverRune(actorId, slotQuality, slotSequence, itemId, () =>
        {
            callback.Call();
        });
    }

    #endregion


    #region 福利

    /// <summary>
    /// 福利-Vip页签
    /// </summary>
    public static void RequestSyncVipGiftPacks(LuaFunction callback)
    {
        NRequest.RequestVipPanel(() =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 福利-Vip页签-购买礼包
    /// </summary>
    public static void RequestBuyVipGiftPacks(int vipRank, LuaFunction callback)
    {
        // Lua runs before the rewards are applied, as in the other award handlers that take the
        // four reward lists.
        NRequest.RequestVipBuyGiftPacks(vipRank, (BuyVipGiftPacksResponse response) =>
        {
            callback.Call();
            NGlobal.MGame.UpdataAllCommonReward(response.Res.PlayerInfo, response.Res.OwnedStuffInfoList, response.Res.OwnedCardInfoList, response.Res.ShowNewCardList);
        });
    }

    #endregion

    #region 机甲培养

    /// <summary>
    /// 一键装备
    /// </summary>
    public static void RequestOneKeyEquip(int actorId, LuaFunction callback)
    {
        // The actor id from Lua is mapped to the owned card record, and its Id is what the server
        // request uses; this lookup is shared by the card methods below.
        OwnedCardInfo ownedCard = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);
        NRequest.RequestOnePieceEquipItem(ownedCard.Id, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 机甲快速装备物品(服务器计算,只需要传入卡牌Id即可)
    /// </summary>
    /// <param name="actorId"></param>
    /// <param name="callback"></param>
    public static void RequestQuickEquipItem(int actorId, LuaFunction callback)
    {
        OwnedCardInfo ownedCard = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);
        NRequest.RequestQuickEquipItem(ownedCard.Id, (QuickEquipItemResponse response) =>
        {
            //替换被更新的卡牌和玩家信息，lua会直接采用刷新方式更新所有UI，而不是局部更新有变更的
            NGlobal.MGame.CardInfoPackage.ReplaceOwnedCardInfo(response.OwnedCardInfo, true);
            // Player info is replaced too, since auto-equip can spend currency.
            NGlobal.MGame.playerInfo = response.PlayerInfo;
            callback.Call();
        });
    }

    /// <summary>
    /// 快速购买物品(物品不足时服务器计算需要购买的物品数量,并告知客户端进行购买)
    /// 有钻石不足情况发生,弹出充值界面
    /// 铜板不足情况发生,弹出"/能量不足/成就不足/声望不足"提示语
    /// 只用于,大多数属性提升物都可购买
    /// </summary>
    /// <param name="itemId">物品编号</param>
    /// <param name="callback"></param>
    public static void RequestQuickBuyItem(int itemId, LuaFunction callback)
    {
        // All buying logic is in NRequest; this only forwards the item id and tells Lua when done.
        NRequest.RequestQuickBuyItem(itemId, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 一键装备(装备预览)
    /// </summary>
    public static void RequestOneKeyEquipPre(int actorId, LuaFunction callback)
    {
        OwnedCardInfo ownedCard = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);
        NRequest.RequestOnePieceEquipItemPre(ownedCard.Id, (OnePieceEquipItemPreResponse response) =>
        {
            // The preview total and two parallel lists go to Lua, where idList[i] and countList[i]
            // describe the same cost entry.
            int gold = response.TotalGold;
            ArrayList idList = new ArrayList();
            ArrayList countList = new ArrayList();

            for (int i = 0; i < response.OnePieceEquipCostCount; ++i)
            {
                OnePieceEquipCost c = response.GetOnePieceEquipCost(i);
                idList.Add(c.ItemId);
                countList.Add(c.Count);
            }

            callback.Call(gold, idList, countList);
        });
    }

    /// <summary>
    /// 机甲品階突破
    /// </summary>
    public static void RequestQualityUp(int actorId, LuaFunction callback)
    {
        OwnedCardInfo ownedCard = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);
        NRequest.RequestQualityUp(ownedCard.Id, (OwnedCardInfo info) =>
        {
            // The upgraded card record is forwarded to Lua.
            callback.Call(info);
        });
    }

    /// <summary>
    /// 机甲装备品阶升级
    /// </summary>
    /// <param name="actorId"></param>
    /// <param name="skillIndex"></param>
    /// <param name="count"></param>
    /// <param name="callback"></param>
    public static void RequestSkillUp(int actorId, int skillIndex, int count, LuaFunction callback)
    {
        OwnedCardInfo ownedCard = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);
        NRequest.RequestSkillUp(ownedCard.Id, skillIndex, count, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 机甲升星
    /// </summary>
    /// <param name="actorId"></param>
    /// <param name="callback"></param>
    public static void RequestStarUp(int actorId, LuaFunction callback)
    {
        OwnedCardInfo ownedCard = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);
        // The returned card record is not forwarded, so Lua reads any change from cached state.
        NRequest.RequestStarUp(ownedCard.Id, (OwnedCardInfo newCardInfo) =>
        {
            callback.Call();
        });
    }
    #endregion

    #region 经验
    /**
     * 添加经验
     * @param itemId 潜能卡Id
     * @param count 潜能卡数量
     * @param actorId 机甲Id
     * @param callback 回调方法
     * **/
    public static void RequestAddExp(int itemId, int count, int actorId, LuaFunction callback)
    {
        OwnedCardInfo ownedCard = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);
        // The item id is mapped to the player's stuff instance, and its Id, not the item id, is
        // sent with the card's Id.
        StuffInfo stuff = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(itemId);
        NRequest.RequestAddExp(stuff.Id, count, ownedCard.Id, (int errorCode) =>
        {
            // The server error code goes to Lua as a double.
            callback.Call((double)errorCode);
        });
    }
    #endregion

    #region 缓存操作
    //发送缓存
    public static void SendCache()
    {
        // Sends the queued cached requests held by the cache manager.
        NGlobal.MNetCache.SendCache();
    }
    #endregion

    #region 天赋系统
    /**
     * 购买物品操作
     * RequestBuyItem()
     * itemId 物品Id
     * **/
    public static void RequestBuyItem(int itemId, int count, LuaFunction callback)
    {
        // Buy and the talent requests below all pass their ids through and call Lua with no
        // arguments.
        NRequest.RequestBuyItem(itemId, count, () =>
        {
            callback.Call();
        });
    }

    /**
     * 请求加1点天赋
     * RequestTalentAddPoint()
     * talentID
     * **/
    public static void RequestTalentAddPoint(int talentID, LuaFunction callback)
    {
        NRequest.RequestTalentAddPoint(talentID, () =>
        {
            callback.Call();
        });
    }

    /**
     * 请求满级
     * RequestTalentAddAllPoints()
     * talentID
     * **/
    public static void RequestTalentAddAllPoints(int talentID, LuaFunction callback)
    {
        NRequest.RequestTalentAddAllPoints(talentID, () =>
        {
            callback.Call();
        });
    }

    /**
     * 请求阶段升级
     * RequestTalentAdvanced()
     * talentID
     * **/
    public static void RequestTalentAdvanced(int talentID, LuaFunction callback)
    {
        NRequest.RequestTalentAdvanced(talentID, () =>
        {
            callback.Call();
        });
    }

    /**
     * 请求快捷加1点
     * RequestTalentQuickAddPoint()
     * talentID
     * **/
    public static void RequestTalentQuickAddPoint(int talentID, LuaFunction callback)
    {
        NRequest.RequestTalentQuickAddPoint(talentID, () =>
        {
            callback.Call();
        });
    }

    /**
     * 请求快捷添加至满级
     * RequestTalentAddAllPoints()
     * talentID
     * **/
    public static void RequestTalentQuickAddAllPoints(int talentID, LuaFunction callback)
    {
        NRequest.RequestTalentQuickAddAllPoints(talentID, () =>
        {
            callback.Call();
        });
    }

    /**
     * 请求快捷阶段升级
     * RequestTalentAdvanced()
     * talentID
     * **/
    public static void RequestTalentQuickAdvanced(int talentID, LuaFunction callback)
    {
        NRequest.RequestTalentQuickAdvanced(talentID, () =>
        {
            callback.Call();
        });
    }

    #endregion

    #region 飞升

    /// <summary>
    /// 打开飞升系统
    /// </summary>
    /// <param name="jungling"></param>
    /// <param name="callback"></param>
    public static void RequestStartJungling(int jungling, LuaFunction callback)
    {
        // Opens the ascension system for the given value and tells Lua once the server replies.
        NRequest.RequestStartJungling(jungling, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 领取飞升奖励
    /// </summary>
    /// <param name="jungling"></param>
    /// <param name="power">战力门槛</param>
    /// <param name="callback"></param>
    public static void RequestRewardJunglingAward(int jungling, int power, LuaFunction callback)
    {
        // The power threshold is sent along with the ascension value.
        NRequest.RequestRewardJunglingAward(jungling, power, () =>
        {
            callback.Call();
        });
    }

    #endregion

    #region 活动系统
    /**
     * 领取活动奖励
     * @param id 
     * @param callback 回调方法
     * **/
    public static void RequestGetEventRewards(int id, LuaFunction callback)
    {
        NRequest.GetEventRewardsRequest(id, (response) =>
        {
            // Lua is called before the rewards from this reply are applied.
            callback.Call();
            NGlobal.MGame.UpdataAllCommonReward(response.PlayerInfo, response.StuffInfoList, response.OwnedCardInfoList, response.ShowNewCardList);
        });
    }

    /// <summary>
    /// 主要活动请求协议
    /// </summary>
    /// <param name="isMainActivity"></param>
    /// <param name="callback"></param>
    public static void RequestActivityEvent(bool isMainActivity, LuaFunction callback)
    {
        // For the main activity two syncs are started without waiting; Lua's callback is tied only
        // to ActivityEventRequest.
        if (isMainActivity)
        {
            NRequest.RequestSyncEvent(() => { });
            NRequest.RequestSyncOperActivity();
        }
        NRequest.ActivityEventRequest(() =>
        {
            callback.Call();
        });
    }

    public static void RequestEventRewards(int id, LuaFunction callback)
    {
        NRequest.EventRewardsRequest(id, (response) =>
        {
            callback.Call();
            // Same order as RequestGetEventRewards, with the reward lists taken from RewardRes.
            NGlobal.MGame.UpdataAllCommonReward(response.RewardRes.PlayerInfo, response.RewardRes.OwnedStuffInfoList, response.RewardRes.OwnedCardInfoList, response.RewardRes.ShowNewCardList);
        });
    }

    /// <summary>
    /// 领取月卡奖励
    /// </summary>
    /// <param name="type"></param>
    /// <param name="callback"></param>
    public static void GetMonthPacketRewards(MonthPacketType type, LuaFunction callback)
    {
        NRequest.GetMonthPacketRewardsRequest(type, (GetMonthPacketResponse response) =>
        {
            // Rewards and, when present, the heart sync are applied before the display list is
            // built.
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes.PlayerInfo, response.CommonRes.OwnedStuffInfoList, response.CommonRes.OwnedCardInfoList, response.CommonRes.ShowNewCardList);
            if (response.HasSyncHeart)
            {
                NGlobal.MGame.syncHeart = response.SyncHeart;
            }

            ArrayList list = new ArrayList();
            for (int i = 0; i < response.ShowRewards.RewardsCount; ++i)
            {
                NRewardItemData data = new NRewardItemData();
                data.AwardType = (CommonAwardType)Convert.ToInt32(response.ShowRewards.GetRewards(i).Type);
                // Id and count are assigned as they are, without the Convert.ToInt32 used by the
                // other reward loops.
                data.AwardId = response.ShowRewards.GetRewards(i).Id;
                data.AwardCount = response.ShowRewards.GetRewards(i).Count;
                list.Add(data);
            }
            callback.Call(list);
        });
    }

    /// <summary>
    /// 领取运营活动奖励
    /// </summary>
    /// <param name="activityItemId"></param>
    /// <param name="callback"></param>
    public static void RequestGetOperActivityRewards(int activityItemId, LuaFunction callback)
    {
        NRequest.RequestGetOperActivityRewards(activityItemId, (GetOperActivityRewardsResponse response) =>
        {
            // The reply is ignored, so Lua only learns that the request finished.
            callback.Call();
        });
    }
    #endregion

    #region 推送系统
    /// <summary>
    /// 打开推送界面
    /// </summary>
    /// <param name="firstType"></param>
    public static void OpenManagerPush(EFirstPushState firstType)
    {
        // The push opens only while the tag for this type is unset, so repeated calls after the
        // tag is set do nothing.
        if (!NGlobal.MGame.GamePackage.GetPushTag(firstType))//若未领取，则执行
        {
            NManagerPush.Instance.OpenPush(firstType);
            // The package's full tag value is sent after the push opens, so the server stores the
            // tags as they stand then.
            NRequest.RequestSetPushState(NGlobal.MGame.GamePackage.TagValue);
        }
    }

    #endregion

    #region 神之路
    /// <summary>
    /// 请求神之路的宝箱奖励
    /// </summary>
    /// <param name="index"></param>
    /// <param name="callback"></param>
    public static void RequestGodRoadBoxReward(int index, LuaFunction callback)
    {
        // The box index is passed through; any reward data is handled inside NRequest.
        NRequest.RequestGodRoadBoxReward(index, () =>
        {
            callback.Call();
        });
    }

    /// 神之路换层
    public static void RequestGodRoadChangeLayer(LuaFunction callback)
    {
        NRequest.GetGodRoadChangeLayer(() =>
        {
            callback.Call();
        });
    }
    #endregion

    #region 许愿池
    /// <summary>
    /// 许愿池请求
    /// </summary>
    /// <param name="type"></param>
    /// <param name="callback"></param>
    public static void RequestUseWishingWell(int type, LuaFunction callback)
    {
        // The reward list is forwarded to Lua as it is.
        NRequest.RequestUseWishingWell(type, (ArrayList reward) =>
        {
            callback.Call(reward);
        });
    }
    #endregion

    #region 邮件系统
    /// <summary>
    /// 批量领取邮件
    /// </summary>
    /// <param name="mailIds"></param>
    /// <param name="callback"></param>
    public static void AllAcceptMailRequest(ArrayList mailIds, LuaFunction callback)
    {
        // ArrayList.ToArray(typeof(int)) throws InvalidCastException unless every element is a
        // boxed int, so Lua must hand over integers.
        int[] ids = (int[])mailIds.ToArray(typeof(int));
        NRequest.ClickAcceptMailRequst(ids, 0, () =>
        {
            callback.Call();
        });
    }
    #endregion

    #region APvp
    /// <summary>
    /// 打开APvp面板
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestOpenAPvpPanel(LuaFunction callback)
    {
        // Opens the arena panel data on the server and calls Lua once the reply arrives.
        NRequest.ShowAPvpPanelRequest(() =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 请求使用道具
    /// </summary>
    /// <param name="stuffId"></param>
    /// <param name="count"></param>
    /// <param name="playerActorId"></param>
    /// <param name="callback"></param>
    public static void RequestUseItem(int stuffId, int count, int playerActorId, LuaFunction callback)
    {
        // The consumable use also passes the target actor id.
        NRequest.RequestUseConsumeItem(stuffId, count, playerActorId, () =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 请求开始的异步协议
    /// </summary>
    public static void RequestAPVPStart()
    {
        // Starts the arena fight request with no callback; the response is handled inside
        // NRequest.
        NRequest.APVPStartRequest();
    }

    /// <summary>
    /// 请求匿名战更新角色站位
    /// </summary>
    /// <param name="teamIndex"></param>
    /// <param name="stance"></param>
    /// <param name="callback"></param>
    public static void UpdateAPVPPlayerStance(PlayerTeamIndex teamIndex, string stance, LuaFunction callback)
    {
        // The three attack team indices map to the attack type and a 1-based slot; any other index
        // is treated as a defense team.
        int type = (int)APVPPlayerTeamType.APTT_ATTACK;
        int index = 1;
        if (teamIndex == PlayerTeamIndex.PTI_ATTACK_TEAM || teamIndex == PlayerTeamIndex.PTI_ATTACK_2 || teamIndex == PlayerTeamIndex.PTI_ATTACK_3)
        {
            type = (int)APVPPlayerTeamType.APTT_ATTACK;
            // The slot is the offset from the group's first member plus one; for a teamIndex one
            // above PTI_ATTACK_TEAM it gives 2.
            index = (int)teamIndex - (int)PlayerTeamIndex.PTI_ATTACK_TEAM + 1;
        }
        else
        {
            type = (int)APVPPlayerTeamType.APTT_DEFENSE;
            index = (int)teamIndex - (int)PlayerTeamIndex.PTI_DEFEND_TEAM + 1;
        }
        // All card id strings and the other two stance strings are sent empty; only the slot
        // matching this team carries the new stance.
        string[] oldCardList = new string[] { string.Empty, string.Empty, string.Empty };
        string[] oldStance = new string[] { string.Empty, string.Empty, string.Empty };
        // index must be 1, 2 or 3 here, otherwise the array write throws.
        oldStance[index - 1] = stance;
        NRequest.UpdateAPVPPlayerTeam(type, oldCardList[0], oldCardList[1], oldCardList[2], oldStance[0], oldStance[1], oldStance[2], () =>
        {
            // The local arena package is updated only after the server accepts, using the same
            // type and slot that were sent.
            NGlobal.MGame.APvpPackage.UpdatePlayerStance(type, index, stance);
            callback.Call();
        });
    }

    /// <summary>
    /// 请求更新匿名战玩家队伍数据
    /// </summary>
    /// <param name="type"></param>
    /// <param name="team1"></param>
    /// <param name="team2"></param>
    /// <param name="team3"></param>
    /// <param name="callback"></param>
    public static void UpdateAPVPPlayerTeam(int type, string team1, string team2, string team3, LuaFunction callback)
    {

        // Stances are sent empty here, since they are stored on their own through
        // UpdateAPVPPlayerStance.
        string stance1 = string.Empty; string stance2 = string.Empty; string stance3 = string.Empty;
        NDataAPVPPackage package = NGlobal.MGame.APvpPackage;
        // 站位信息在本地单独处理，所以保持原样的话会造成无谓的网络请求
        if ((type == (int)APVPPlayerTeamType.APTT_ATTACK && package.GetAttackPlayerTeam(1) == team1 && package.GetAttackPlayerTeam(2) == team2 && package.GetAttackPlayerTeam(3) == team3) ||
            type == (int)APVPPlayerTeamType.APTT_DEFENSE && package.GetDefendPlayerTeam(1) == team1 && package.GetDefendPlayerTeam(2) == team2 && package.GetDefendPlayerTeam(3) == team3)
        {
            // When all three team strings match the cache, Lua is called at once and no request is
            // sent.
            callback.Call();
        }
        else
        {
            NRequest.UpdateAPVPPlayerTeam(type, team1, team2, team3, stance1, stance2, stance3, () =>
            {
                // The cache for the matching group is updated slot by slot after success; any type
                // other than attack is written to the defend teams.
                if (type == (int)APVPPlayerTeamType.APTT_ATTACK)
                {
                    package.UpdateAttackPlayerTeam(1, team1);
                    package.UpdateAttackPlayerTeam(2, team2);
                    package.UpdateAttackPlayerTeam(3, team3);
                }
                else
                {
                    package.UpdateDefendPlayerTeam(1, team1);
                    package.UpdateDefendPlayerTeam(2, team2);
                    package.UpdateDefendPlayerTeam(3, team3);
                }
                callback.Call();
            });
        }

    }

    /// <summary>
    /// lua请求购买匿名战次数
    /// </summary>
    /// <param name="levelType"></param>
    public static void RequestBuyTimer(int levelType)
    {
        // The int from Lua is cast to LevelType, and the second argument is fixed at 0.
        NRequest.BuyTimerRequest((LevelType)levelType, 0);
    }

    /// <summary>
    /// lua请求购买和挑战次数
    /// </summary>
    /// <param name="levelType"></param>
    public static void RequestBuyCount(int levelType)
    {
        NRequest.BuyCountRequest((LevelType)levelType);
    }

    /// <summary>
    /// lua请求匿名格斗场刷新
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestAPvpReplace(LuaFunction callback)
    {
        // Refreshes the arena opponents and tells Lua when done.
        NRequest.APvpReplaceRequest(() =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// lua请求匿名格斗场历史战绩
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestAPvpCompetitiorHistoryList(LuaFunction callback)
    {
        // The history is stored by NRequest; Lua reads it from cached state.
        NRequest.APvpCompetitiorHistoryListRequest(() =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// Replays an arena history's fight (EGT_APVPVideo), as NHistoryListCell.PlayVideo does a ladder's;
    /// without its video, tip 785.
    /// </summary>
    public static void PlayAPVPVideo(APvpHistory history)
    {
        // Replay runs only when the history has a video with non-empty data; otherwise a tip is
        // shown.
        if (history.HasVideo && !history.Video.Data.IsEmpty)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // The video payload is decoded as UTF-8 text for the battle scene.
            dict.Add("Data", history.Video.Data.ToStringUtf8());
            // A Result of 1 becomes true; any other value becomes false.
            dict.Add("Result", history.Result == 1);
            // Host is true when the recorded attacker is the current player.
            dict.Add("Host", history.UserCompetitor.UserId.Equals(NGlobal.MGame.playerInfo.UserId));
            dict.Add("AttackName", history.UserCompetitor.UserName);
            dict.Add("AttackLevel", history.UserCompetitor.UserLevel);
            dict.Add("AttackAvatar", history.UserCompetitor.Icon);
            dict.Add("AttackQuality", history.UserCompetitor.IconKuang);
            // Several keys carry the same value under two names (Avatar/Icon, Quality/Frame,
            // Level/Lv), so the readers of either name find it.
            dict.Add("AttackFrame", history.UserCompetitor.IconKuang);
            dict.Add("AttackIcon", history.UserCompetitor.Icon);
            dict.Add("AttackLv", history.UserCompetitor.UserLevel);
            dict.Add("DefenceName", history.Competitor.UserName);
            dict.Add("DefenceLevel", history.Competitor.UserLevel);
            dict.Add("DefenceAvatar", history.Competitor.Icon);
            dict.Add("DefenceQuality", history.Competitor.IconKuang);
            dict.Add("DefenceFrame", history.Competitor.IconKuang);
            dict.Add("DefenceIcon", history.Competitor.Icon);
            dict.Add("DefenceLv", history.Competitor.UserLevel);
            // The team count lists are copied into plain int arrays.
            dict.Add("AttackTeamCount", new List<int>(history.Video.AttackTeamCountList).ToArray());
            dict.Add("DefenceTeamCount", new List<int>(history.Video.DefenceTeamCountList).ToArray());
            // Level id, level type and team are set globally before StartGame, so the scene starts
            // with the duel settings.
            NGlobal.MGame.SelectLevelID = NConstValue.PVPLevelID;
            NGlobal.MGame.SelectLevelType = LevelType.PVP_DUEL;
            NGlobal.MGame.nowPlayerTeam = PlayerTeamIndex.PVP_DUEL;
            // Attacker cards and stances go in the player slots and defender cards in the enemy
            // slots, in video order.
            NRequest.StartGame(new LevelSceneData
            {
                playerCardInfo = new List<OwnedCardInfo>(history.Video.AttackList),
                enemyPlayerCardInfo = new List<OwnedCardInfo>(history.Video.DefenceList),
                playerCardStanceIndex = new List<int>(history.Video.AttackStanceList),
                enemyCardStanceIndex = new List<int>(history.Video.DefenceStanceList),
                gameType = EGameType.EGT_APVPVideo,
                dict = dict
            });
        }
        else
        {
            // Shown when the history has no video or its data is empty.
            NContainerLobby.Instance.OpenTips(785);
        }
    }
    #endregion

    #region 累计充值
    /// <summary>
    /// 领取累计充值奖励
    /// </summary>
    /// <param name="callback"></param>
    public static void GetCumulativeRewardsRequest(LuaFunction callback)
    {
        NRequest.RequestGetCumulativeRewards(() =>
        {
            // Claims the cumulative recharge rewards, then calls Lua with no arguments.
            callback.Call();
        });
    }
    #endregion

    #region 实时排行榜
    public static void RequestGetRealTimeRankingList(int iActivityID, LuaFunction callback)
    {
        // The ranking data from the reply is forwarded to Lua.
        NRequest.RequestGetRealTimeRankingList(iActivityID, (data) =>
        {
            callback.Call(data);
        });
    }
    #endregion

    #region  英魂活动
    public static void LimitTimeActivityLottoRequest(int activityId, int lottoType, int getHeroType, LuaFunction callback)
    {

        NRequest.RequestLimitTimeActivityLotto(activityId, (LimitTimeActivityLottoType)lottoType, (LimitTimeActivityLottoResponse response) =>
        {
            // Lotto rewards are turned into NRewardItemData for Lua's display list.
            ArrayList rewards = new ArrayList();
            for (int i = 0; i < response.RewardsCount; ++i)
            {
                NRewardItemData data = new NRewardItemData();
                data.AwardType = response.GetRewards(i).AwardType;
                data.AwardId = response.GetRewards(i).StuffItemId;
                data.AwardCount = response.GetRewards(i).StuffItemCount;
                rewards.Add(data);
            }

            // New cards from the reply are cached for the activity's new card display.
            ArrayList items = new ArrayList();
            for (int i = 0; i < response.CommonRes.ShowNewCardCount; i++)
            {
                items.Add(response.CommonRes.GetShowNewCard(i));
            }
            NGlobal.MGame.ActivityPackage.SetShowNewCard(items);

            // getHeroType 1 writes the single-slot fields; 2 writes the array entries at
            // SelectIndex; any other value updates neither.
            if (getHeroType.Equals(1))
            {
                NGlobal.MGame.ActivityPackage.SetLottoInfo(response.FreeLottoInfo);

                NGlobal.MGame.ActivityPackage.MyRank = response.Rank;
                NGlobal.MGame.ActivityPackage.MyScore = response.Score;

                    // The free timer is updated only for free draws: a countdown in the reply
                    // means the next free draw is pending.
                    if (LimitTimeActivityLottoType.LTALT_LOTTO_TYPE_FREE.Equals((LimitTimeActivityLottoType)lottoType))
                {
                    if (response.FreeLottoInfo.HasCountDownToNextFree)
                    {
                        NGlobal.MGame.ActivityPackage.IsNotFree = false;
                        // Here the raw countdown is stored, while the branch for type 2 stores an
                        // absolute time.
                        NGlobal.MGame.ActivityPackage.FreeTime = response.FreeLottoInfo.CountDownToNextFree;
                    }
                    else
                    {
                        NGlobal.MGame.ActivityPackage.IsNotFree = true;
                    }
                }
                NGlobal.MGame.ActivityPackage.IsLimitTimePoint = NGlobal.MGame.ActivityPackage.GetIsLimitTimePoint(response.Score);
            }
            else if (getHeroType.Equals(2))
            {
                NDataActivityPackage lottoPackage = NGlobal.MGame.ActivityPackage;

                lottoPackage.SetLottoInfo2(response.FreeLottoInfo);

                // The rank and score go into the arrays at the current SelectIndex, so SelectIndex
                // must point at the chosen activity before this call.
                lottoPackage.MyRank2[lottoPackage.SelectIndex] = (response.Rank);
                lottoPackage.MyScore2[lottoPackage.SelectIndex] = (response.Score);
                if (LimitTimeActivityLottoType.LTALT_LOTTO_TYPE_FREE.Equals((LimitTimeActivityLottoType)lottoType))
                {
                    if (response.FreeLottoInfo.HasCountDownToNextFree)
                    {
                        lottoPackage.IsNotFree2[lottoPackage.SelectIndex] = false;
                        // An absolute time is stored: a countdown of 300 with server time T gives
                        // T+300.
                        lottoPackage.FreeTime2[lottoPackage.SelectIndex] = response.FreeLottoInfo.CountDownToNextFree + NGlobal.MGame.ServerTime();
                    }
                    else
                    {
                        NGlobal.MGame.ActivityPackage.IsNotFree2[lottoPackage.SelectIndex] = true;
                    }
                }
                // The point flag is computed from the new score after the stores above.
                NGlobal.MGame.ActivityPackage.IsLimitTimePoint2 = NGlobal.MGame.ActivityPackage.GetIsLimitTimePoint2(response.Score);
            }
            // Lua gets the rewards before the common reward update below, which passes null for
            // the new card list.
            callback.Call(rewards);

            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes.PlayerInfo, response.CommonRes.OwnedStuffInfoList, response.CommonRes.OwnedCardInfoList, null);
        });
    }
    #endregion

    #region  神之路扫荡
    public static void GodRoadMopUpRequest(int mopupindex, LuaFunction callback)
    {
        // Passes the sweep index and calls Lua when the sweep completes.
        NRequest.RequestGodRoadMopUp(mopupindex, () =>
        {
            callback.Call();
        });
    }
    #endregion

    #region  对于等级奖励领取通用化处理
    public static void RequestGetStepReward(int activityId, int step, LuaFunction callback)
    {
        // Generic step reward claim for any activity, identified by activity id and step.
        NRequest.RequestGetStepRewardRequest(activityId,  step, () =>
        {

            callback.Call();
        });
    }
    #endregion

    #region 运营活动优化
    public static void ReqeustGetVipDailyAward()
    {
        // Fire and forget: no callback, so Lua learns nothing of the result here.
        NRequest.ReqeustGetVipDailyAward();
    }
     #endregion

        #region 获取个人在实时排名活动中的排名
        public static void GetLimitTimeMyRankRequest(int activityId, LuaFunction callback)
    {
        // Only the rank from the reply goes to Lua, as a double.
        NRequest.RequestGetLimitTimeMyRank(activityId, (GetLimitTimeActivityMyRealTimeScoreResponse response) =>
        {
            int myRank = response.Rank;
            callback.Call((double)myRank);
        });
    }
    #endregion

    #region leanCloud
    public static void GetLeanCloudGuildInfo()
    {
        // Forwards to NRequest with no callback.
        NRequest.GetLeanCloudGuildInfo();
    }
    #endregion

    #region 在线对战
    public static void OpenOnLine(bool IsOpenBecome = false)
    {
        //根据ip获取区域
        NContainerLobby.Instance.RunWait();
        NGlobal.MGame.MPVEPackage.GetMyIpEx((bool error) =>
        {
            NContainerLobby.Instance.CloseWait();
            if (!error)
            {
                //打开面板
                NIntent intent = NIntent.Create();
                if (IsOpenBecome)
                {
                    // The flag is pushed only when requested, so its absence means false to the
                    // view.
                    intent.Push("OpenBecome", true);
                }
                // The online view replaces the current one, and an analytics event is logged only
                // on this success path.
                NContainerLobby.Instance.ReplaceView("UIOnLine", intent);
                NManagerAnalytics.Instance.OpenEvent("OnLine");
            }
            else
            {
                // A lookup error shows a formatted tip instead of opening the view.
                NContainerLobby.Instance.OpenCNFormatTips("online_error_myiperror");
            }
        });
    }
    #endregion

    #region 游戏退出
    public static void GameQuit(bool win)
    {
        // true maps to EBR_Win and false to EBR_Lose, ending the current level at once.
        NGlobal.MBattleField.QuitLevelNow(win ? EBattleRes.EBR_Win : EBattleRes.EBR_Lose);
    }
    #endregion

    #region  绑定账号
    public static void BindingAcount(LuaFunction callback)
    {
        // The channel binding runs first; the server binding is requested only when it succeeds.
        NManagerChannel.Instance.BindingAccount((bool result, string uuid) =>
        {
            if (result)
            {
                NRequest.RequestBindingAccount((bool value) =>
                {
                    callback.Call(value);
                });
            }
            else
            {
                // Channel failure reports false to Lua without contacting the server.
                callback.Call(false);
            }
        });
    }
    #endregion

    #region 新的请求
    public static void SendMessage(string name, LuaFunction callback, string msg)
    {
        // Generic passthrough: Lua chooses the message name and payload string, and gets back only
        // the first result.
        NGlobal.MNet.SendLuaMessage(name, (NRpcParams results) =>
        {
            callback.Call(results[0]);
        }, msg);
    }
    #endregion

    #region 联盟黄线战相关
    /// <summary>
    /// 产出战排行榜
    /// </summary>
    /// <param name="guildId"></param>
    /// <param name="levelId"></param>
    /// <param name="callback"></param>
    public static void RequestShowOutputList(int guildId, int levelId, LuaFunction callback)
    {
        // Guild and level ids are passed through; Lua reads the stored ranking list.
        NRequest.ShowOutputRankingListRequest(guildId, levelId, () =>
        {
            callback.Call();
        });
    }
    #endregion

    #region 获取联盟积分排行榜
    public static void RequestGuildBattleScoreRankingReq(LuaFunction callback)
    {
        NRequest.GuildBattleScoreRankingReq((response) =>
        {
            // The ranking reply is stored in the rank package before Lua is called.
            NGlobal.MGame.RankPackage.SetGuildRankingData(response);
            callback.Call();
        });
    }
    #endregion
    /// <summary>
    /// 开启宝箱（随机选择奖池）
    /// </summary>
    /// <param name="playerItemId">玩家道具ID</param>
    /// <param name="count">打开的数量</param>
    /// <param name="selectId">>奖池ID集合 如果不为空则手动选择奖池</param>
    public static void RequestOpenChestPool(int playerItemId, int count, int selectId, LuaFunction callback)
    {
        // selectId is passed as it is; the reply's reward stuff list becomes display items for
        // Lua.
        NRequest.RequestOpenChestPool(playerItemId, count, selectId, (UseConsumeItemResponse response) =>
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < response.RewardStuffInfoList.Count; ++i)
            {
                NRewardItemData data = new NRewardItemData();
                // Type, id and count are converted with Convert.ToInt32 as in the other reward
                // loops.
                data.AwardType = (CommonAwardType)Convert.ToInt32(response.RewardStuffInfoList[i].Type);
                data.AwardId = Convert.ToInt32(response.RewardStuffInfoList[i].Id);
                data.AwardCount = Convert.ToInt32(response.RewardStuffInfoList[i].Count);
                list.Add(data);
            }
            callback.Call(list);
        });
    }

    /// <summary>
    /// 显示播报界面
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public static void ShowBrodacastView(float x, float y)
    { 
        // Opens the game center view.
        NManagerGameCenter.Instance.OpenGameCenter();
    }

    #region 聚宝盆相关协议
    /// <summary>
    /// 聚宝盆相关协议
    /// </summary>
    public static void RequestRibbonPackagPush()
    {
        NRequest.ShowPackagePushReq((ShowPackagePushResponse response) =>
        {
            // The reply is stored first, because the broadcasts below read the package state built
            // from it.
            NGlobal.MGame.RibbonPackage.SetData(response);
            NDataRibbonPackage pack = NGlobal.MGame.RibbonPackage;
            // The ribbon and charge entries get opposite visibility, so exactly one of them is
            // shown.
            NForestRoot.Broadcast("_isRibbonShow", pack.IsRibbonActive());
            NForestRoot.Broadcast("_isChargeShow", !pack.IsRibbonActive());
            // The icon value is the super value percentage at the current type index.
            NForestRoot.Broadcast("_setRibbonIcon", pack.superValuePercent[pack.CurTypeIndex]);
            NForestRoot.Broadcast("updateRibbonData", false);
            // The Lua timer refresh runs after the broadcasts, and the home page event is sent
            // last.
            LuaScriptMgr.Instance.CallLuaFunction("ShowBtnTime");
            NForestRoot.Broadcast("EventBackToHomePage");
        });
    }

    /// <summary>
    /// 请求聚宝盆信息更新
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestHeroRibbonPackagPush(LuaFunction callback)
    {
        NRequest.ShowHeroPackageReq((ShowHeroPackageResponse response) =>
        {
            NDataRibbonPackage pack = NGlobal.MGame.RibbonPackage;
            pack.SetShowHeroPackageResponse(response);
            // The visibility flag is broadcast once this response is stored, so it follows it.
            NForestRoot.Broadcast("_isHeroRibbonShow", pack.IsHeroRibbonActive());
            // The Lua button timer refresh runs before the Lua callback.
            LuaScriptMgr.Instance.CallLuaFunction("ShowHeroRibbonBtnTime");
            callback.Call();
        });
    }

    #endregion

    #region 成长基金请求
    /// <summary>
    /// 领取成长基金奖励
    /// </summary>
    /// <param name="id"></param>
    /// <param name="callback"></param>
    public static void RequestGetGrowthFoundationRewards(int id, LuaFunction callback)
    {
        NRequest.GetGrowthFoundationRewardsRequest(id, (response) =>
        {
            NDataActivityPackage data = NGlobal.MGame.ActivityPackage;
            // Every cached entry with a matching Id is replaced, in both the general list and the
            // hero list.
            for (int i = 0; i < data.GrowthFoundsCountData.Count; i++)
            {
                GrowthFoundationCountData countData = data.GrowthFoundsCountData[i] as GrowthFoundationCountData;
                if (countData.Id.Equals(response.CountDatas.Id))
                {
                    data.GrowthFoundsCountData[i] = response.CountDatas;
                }
            }
            for (int i = 0; i < data.GrowthFoundsCountDataByHero.Count; i++)
            {
                GrowthFoundationCountData countData = data.GrowthFoundsCountDataByHero[i] as GrowthFoundationCountData;
                if (countData.Id.Equals(response.CountDatas.Id))
                {
                    data.GrowthFoundsCountDataByHero[i] = response.CountDatas;
                }
            }
            // Rewards are applied after the count data is replaced, then Lua is called.
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
            callback.Call();
        });
    }
    #endregion

    #region 图标框对应请求
    /// <summary>
    /// 图标框对应请求
    /// </summary>
    /// <param name="icon"></param>
    /// <param name="iconkuang"></param>
    public static void RequestUpdateIconName(string icon, string iconkuang)
    {
        // Fire and forget: the icon and frame are sent with no callback.
        NRequest.UpdateIconName(icon, iconkuang);
    }
    #endregion
    #region 追加属性、
    /// <summary>
    /// 追加属性养成
    /// </summary>
    /// <param name="id"></param>
    /// <param name="callback"></param>
    public static void RequestExtraPropertyLevelUp(int id, int extraProId,LuaFunction callback)
    {
        // Both the target id and the extra property id are passed through.
        NRequest.ExtraPropertyLevelUpRequest(id, extraProId, () =>
        {
            callback.Call();
        });
    }
    #endregion

    #region 上报Fb
    /// <summary>
    /// 上报FB。
    /// </summary>
    /// <param name="eventId">Event identifier.</param>
    public static void LogEvent(string eventId)
    {
        // Null or empty event ids are skipped, so nothing is logged for them.
        if (!string.IsNullOrEmpty(eventId))
        {
            NManagerAnalytics.Instance.OpenEvent(eventId);
        }
    }
    #endregion

    #region facebook分享相关
    /// <summary>
    /// 调用服务器端，判断玩家今日是否分享了
    /// </summary>
    /// <param name="callback"></param>
    public static void CallServerDoFacebookShareRequest(LuaFunction callback)
    {
        // Asks the server about today's share state; Lua reads the result from cached state.
        NRequest.CallServerDoFacebookShareRequest(() =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 点击分享，并且领取分享奖励协议
    /// </summary>
    /// <param name="callback"></param>
    public static void GetRewardsByFacebookShareRequest(LuaFunction callback)
    {
        NRequest.GetRewardsByFacebookShareRequest((GetFacebookShareRewardResponse response) =>
        {
            // The share reward is applied before Lua's callback.
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
            callback.Call();
        });
    }
    #endregion

    #region 活动相关功能
    /// <summary>
    /// 购买成长基金后，更新主界面红点提示
    /// </summary>
    /// <param name="callback"></param>
    public static void ChargerUpdateGrowthFundsRequest(LuaFunction callback)
    {
        // Refreshes growth fund data after a purchase so the main UI's red dot can update.
        NRequest.ChargerUpdateGrowthFundsRequest(() =>
        {
            callback.Call();
        });
    }

    /// <summary>
    /// 点击领取活动奖励协议
    /// </summary>
    /// <param name="callback"></param>
    public static void GetRewardsByActivityRequest(int activityId, LuaFunction callback)
    {
        NRequest.RequestActivityGetAward(activityId, (bool success, PlayerInfo playerInfo) =>
        {
            // The reward popup and task completion happen only on success; Lua's callback below
            // runs in both cases.
            if (success)
            {
                NSysActivityList sysActivity = NGlobal.SysActivityList[activityId];
                ArrayList list = null; 
                // Full-level players get the reward list without experience, plus the replacement
                // reward when the activity defines one.
                if (NGlobal.MGame.GamePackage.PlayerInfoFullLevel)
                {
                    list = sysActivity.GetRewardExpectExp();
                    if (sysActivity.ReplaceExpReward!=null)
                    {
                        list.Add(sysActivity.ReplaceExpReward);
                    }
                }
                else
                {
                     list = sysActivity.AwardList;
                }
                // The popup's close handler completes the task and stores the new player info, so
                // those changes wait until the popup is closed.
                NContainerLobby.Instance.OpenRewardInfo(list, ERewardTip.Task, delegate ()
                {
                    NGlobal.MBehavior.CompleteTask(activityId);
                    NGlobal.MGame.playerInfo = playerInfo;
                    NSysActivityList activity = NGlobal.SysActivityList[activityId];
                    // Only activities of the FACEBOOK_TWEET type trigger the first heart push
                    // after the popup closes.
                    if (activity.Type.Equals((int)ActivityType.FACEBOOK_TWEET))
                    {
                        OpenManagerPush(EFirstPushState.FirstGetHeart);//facebook分享后的第一次推送
                    }
                });
            }
            // Lua is called right away, without waiting for the popup to close.
            callback.Call();
        });

    }
    #endregion

    #region 分享功能
    /// <summary>
    /// 分享fb链接
    /// </summary>
    /// <param name="url"></param>
    /// <param name="title"></param>
    /// <param name="desc"></param>
    /// <param name="callback"></param>
    public static void ShareFBLink(string url, string title, string desc, LuaFunction callback)
    {
        // new Uri throws for a null or malformed url before any share starts.
        Facebook.Unity.FB.ShareLink(new System.Uri(url), title, desc, null, (Facebook.Unity.IShareResult result) =>
        {
            // A non-empty PostId counts as a completed share; any other outcome gives Lua false.
            if (!string.IsNullOrEmpty(result.PostId))
            {
                callback.Call(true);
            }
            else
            {
                callback.Call(false);
            }
        });

    }
    #endregion
}
