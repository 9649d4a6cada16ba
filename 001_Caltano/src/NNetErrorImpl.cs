/*
 * Decides how the client reacts to an error code returned by a network request, and returns true
 * when the error has been dealt with here or false when the caller should handle it. The error is
 * first offered to the Lua function "RpcError" when the Lua manager exists, and a single truthy
 * Lua result ends the handling at once. Otherwise a switch on the code picks the reaction. Most
 * cases stop the waiting indicator and then show a tip or a one-button dialog. Some dialog buttons
 * send the player to the login or lobby scene, or clear the guild fields of the cached player
 * info. A lobby network failure (-4) opens a timeout prompt whose callback runs Rework to restore
 * the wait indicator and resend.
 */
using System;
using com.norbelio.common.proto.client;

public class NNetErrorImpl : IHandleNetError
{
    /// <summary>
    /// 处理网络返回的错误 
    /// n            -- 网络问题
    /// bool.ture    -- 非下层要处理
    /// bool.fales   -- 下层处理
    /// </summary>
    /// <param name="code">错误码</param>
    /// <param name="name">请求出错的名字</param>
    /// <param name="type">请求出错的类型</param>
    /// <param name="results">请求出错的结构体</param>
    /// <returns></returns>
    public bool HandleNetError(int code, string name, NManagerNet.ENetType type, NRpcParams results)
    {
        // Starts as true, so every matched case reports the error as handled, even cases that show
        // nothing; it is cleared only when code 0 reaches the default branch.
        bool isWillDealWith = true;

        // Lua gets the first chance at every error, but only while the Lua script manager instance
        // exists.
        if (LuaScriptMgr.Instance != null)
        {
            var result = LuaScriptMgr.Instance.CallLuaFunction("RpcError", code, name, (int)type);
            // The error counts as handled by Lua only when exactly one value comes back and it
            // converts to true; no return value, or several values, lets the C# switch run as
            // well.
            if(result.Length == 1 && Convert.ToBoolean(result[0]))
            {
                // Returning here skips the switch entirely, so C# neither stops the wait indicator
                // nor shows any dialog for this error.
                return true;
            }
        }

        // 断线掉服, 踢下线(后台修改数据), 客户端游戏后台, 停服维护
        switch (code)
        {
            // 网络异常:重连
            case -4:
                // Only the Lobby and Game socket types get a reaction; any other type does nothing
                // here but still returns true.
                if (type.Equals(NManagerNet.ENetType.Lobby))
                {
                    // Whether a wait indicator was showing is read before StopWait hides it, so
                    // Rework can bring it back once the player confirms the timeout prompt.
                    bool isWait = NViewContainerBase.Instance.Waitting();
                    NViewContainerBase.StopWait();
                    // The resend is deferred until the player acts on the timeout prompt rather
                    // than run immediately.
                    NViewContainerBase.Instance.OpenTimeOut(() =>
                    {
                        Rework(isWait);
                    });
                }
                else if (type.Equals(NManagerNet.ENetType.Game))
                {
                    NViewContainerBase.StopWait();
                    // The local push is shown only while MNet reports that the game socket close
                    // has not been handled yet.
                    if (!NGlobal.MNet.IsHandleGameSocketClose())
                    {
                        NViewContainerBase.Instance.GameSocketCloseLocalPush("#SocketCloseLocalPush", null);
                    }
                }
                break;
            // This case has no StopWait call, and confirming the dialog built from text key 473 is
            // the only route it takes to the login scene.
            case 99998:
                // wait状态下不关闭
                NViewContainerBase.Instance.CreateInfo(473, EMessageType.EMT_ONEBTN, () =>
                {
                    NGlobal.MScene.OpenLoginScene();
                });
                break;

            // Code 99997 hides the wait indicator, shows the "maintenace_finish" text as an error
            // dialog, and returns to login once the player confirms.
            case 99997:
                NViewContainerBase.StopWait();
                // 清空wait状态
                NViewContainerBase.Instance.CreateError( NManagerLanguage.TextByKeyAndValue("maintenace_finish"), EMessageType.EMT_ONEBTN, () =>
                {
                    NGlobal.MScene.OpenLoginScene();
                });
                break;

            // 客户端被踢下线
            case 99999:
                // Goes straight to the login scene with no dialog.
                NViewContainerBase.StopWait();
                NGlobal.MScene.OpenLoginScene();
                break;

            // 后台维护
            case 100000:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.CreateError( NManagerLanguage.TextByKeyAndValue("maintenace_ing"), EMessageType.EMT_ONEBTN, () =>
                {
                    NGlobal.MScene.OpenLoginScene();
                });
                break;

            // 战役分数不匹配
            case 300:
                // No UI reaction, but the method still returns true, so the caller treats the
                // error as handled.
                break;

            // 没有卡包
            case 451:
                // The lobby-only cases call NContainerLobby.Instance without a null check, so the
                // lobby container must exist when the error arrives.
                NContainerLobby.Instance.CloseWait();
                NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue(2128), EMessageType.EMT_ONEBTN, null);
                break;

            // 没有钱
            case 11:
                NContainerLobby.Instance.CloseWait();
                // The IS_RECRUIT client config flag picks the text: key 82132 when it is set, 2132
                // otherwise.
                if (NGlobal.MGame.ClientConfigState(ClientConfigType.IS_RECRUIT))
                {
                    NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue(82132), EMessageType.EMT_ONEBTN, null);
                }
                else
                {
                    NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue(2132), EMessageType.EMT_ONEBTN, null);
                }
                break;

            // 请不要发重复协议
            case 1100:
                NViewContainerBase.StopWait();
                // Codes 1100 and 999 follow the same pattern, differing only in the numeric text
                // key: hide the wait indicator, show an info dialog, and go to login on confirm.
                NViewContainerBase.Instance.CreateInfo(450,
                    EMessageType.EMT_ONEBTN, () =>
                    {
                        NGlobal.MScene.OpenLoginScene();
                    });
                break;

            case 999:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.CreateInfo(451,
                    EMessageType.EMT_ONEBTN, () =>
                    {
                        NGlobal.MScene.OpenLoginScene();
                    });
                break;

            // 人数已满
            case 406:
                NContainerLobby.Instance.CloseWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2043));
                break;

            // auto send gift
            case 400:
                NContainerLobby.Instance.CloseWait();
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2047));
                break;

            // powerShouldBeZero
            case 21:
                NContainerLobby.Instance.CloseWait();
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(474));
                break;
            // add member
            case 401:
                NContainerLobby.Instance.CloseWait();
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2046));
                break;

            //do not auto
            case 403:
                NContainerLobby.Instance.CloseWait();
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2045));
                break;

            // in the team
            case 405:
                NContainerLobby.Instance.CloseWait();
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2044));
                break;
            //不公開
            case 407:
                NContainerLobby.Instance.CloseWait();
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2042));
                break;

            // 运送失败
            case 408:
                NContainerLobby.Instance.CloseWait();
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2052));
                break;
            //参数错误
            case 2001:
            // Codes 2001 and 2002 share one message, and the code itself is passed as an argument
            // to text 526 so the tip can show which code occurred.
            case 2002:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(526, code));
                break;

            // 背包卡牌数量不够
            case 600:
                NViewContainerBase.StopWait();
                // With IS_RECRUIT set, text 80527 is shown through the lobby container; otherwise
                // text 527 is shown through the base container.
                if (NGlobal.MGame.ClientConfigState(ClientConfigType.IS_RECRUIT))
                {
                    NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(80527));
                }
                else
                {
                    NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(527));
                }
                break;

            // 卡牌被锁住
            case 509:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(369));
                break;

            // 没有购买收益关
            case 301:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(762));
                break;

            // 收益关不存在
            case 302:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(763));
                break;

            // 挑战券不足
            case 303:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(764));
                break;

            // 扫荡券不足
            case 852:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(767));
                break;

            // 退出公會
            case 507:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.CreateInfo(
                    NManagerLanguage.TextByKeyAndValue(2146), EMessageType.EMT_ONEBTN, () =>
                    {
                        // When the button is pressed, the lobby container returns to its home page
                        // if it exists, otherwise the lobby scene is loaded if the game container
                        // exists; with neither container present, the button does nothing.
                        if (NContainerLobby.Instance != null)
                        {
                            NContainerLobby.Instance.ReturnHomePage();
                        }
                        else if (NContainerGame.Instance != null)
                        {
                            NGlobal.MScene.OpenLobbyScene();
                        }
                    });
                break;

            // Shows the same text 2146 as case 507, but through the lobby container, and always
            // calls ReturnHomePage, so the lobby container must exist both when the dialog opens
            // and when it is confirmed.
            case 508:
                NViewContainerBase.StopWait();
                NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue(2146),
                    
                    EMessageType.EMT_ONEBTN, () =>
                {
                    NContainerLobby.Instance.ReturnHomePage();
                });
                break;

            // 已经签到过了
            case 453:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(806));
                break;

            // 没有cd
            case 454:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(807));
                // Besides the tip, the VIP shop package's countdown is zeroed and its sync-show
                // flag cleared, dropping the locally held timer state.
                NGlobal.MGame.VipShopPackage.endSecs = 0;
                NGlobal.MGame.VipShopPackage.isSyncShow = false;
                break;

            // 没有足够的物品
            case 55:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2144));
                break;

            // 不同步资源
            case 995:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue("version_update"),
                    EMessageType.EMT_ONEBTN, () =>
                    {
                        NGlobal.MScene.OpenLoginScene();
                    });
                break;

            // The guild fields of the cached player info are cleared only after the player
            // confirms this dialog, not when the error arrives.
            case 351:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.CreateInfo(
                    NManagerLanguage.TextByKeyAndValue(2170), EMessageType.EMT_ONEBTN, () =>
                    {
                        // 清空本地数据
                        PlayerInfo.Builder playerInfo = NGlobal.MGame.playerInfo.ToBuilder();
                        playerInfo.GuildId = 0;
                        playerInfo.GuildName = string.Empty;
                        NGlobal.MGame.playerInfo = playerInfo.Build();
                    });
                break;

            case 377:
                // The reaction depends on which container is alive: lobby or login shows one text,
                // game shows another and also loads the lobby scene; with none alive nothing is
                // shown, yet true is still returned.
                if (NContainerLobby.Instance != null || NContainerLogin.Instance != null)
                {
                    NViewContainerBase.StopWait();
                    NViewContainerBase.Instance.CreateInfo(
                        NManagerLanguage.TextByKeyAndValue("guild_member_not_exist"),
                        EMessageType.EMT_ONEBTN, () =>
                        {
                            // The card package may be null, so marking every card as unable to
                            // join the guild boss is skipped in that case.
                            if (NGlobal.MGame.CardInfoPackage != null)
                                NGlobal.MGame.CardInfoPackage.AllCanNotJoinGuildBoss();


                            PlayerInfo.Builder playerInfo = NGlobal.MGame.playerInfo.ToBuilder();
                            playerInfo.GuildId = 0;
                            playerInfo.GuildName = string.Empty;
                            NGlobal.MGame.playerInfo = playerInfo.Build();

                        });
                }
                else if (NContainerGame.Instance != null)
                {
                    NViewContainerBase.StopWait();
                    NViewContainerBase.Instance.CreateInfo(
                        NManagerLanguage.TextByKeyAndValue("guild_member_not_exist_game"),
                        EMessageType.EMT_ONEBTN, () =>
                        {
                            if (NGlobal.MGame.CardInfoPackage != null)
                                NGlobal.MGame.CardInfoPackage.AllCanNotJoinGuildBoss();

                            PlayerInfo.Builder playerInfo = NGlobal.MGame.playerInfo.ToBuilder();
                            playerInfo.GuildId = 0;
                            playerInfo.GuildName = string.Empty;
                            NGlobal.MGame.playerInfo = playerInfo.Build();
                            // The lobby scene is opened only after the local guild data has been
                            // cleared.
                            NGlobal.MScene.OpenLobbyScene();
                        });
                }
                break;

            case 569:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2062));
                break;

            case 410:
                NViewContainerBase.StopWait();
                NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue("error_ranking_is_change"),
                    EMessageType.EMT_ONEBTN, () =>
                    {
                        // Confirming the dialog sends a fresh competition request, so the changed
                        // ranking gets reloaded.
                        NRequest.RefrashCompetitionRequest();
                    });
                break;

            case 754:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("activity_HaveGotRewards"));
                break;

            case 731:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("supper_error_free"));
                break;
            case 730:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("supper_error_null_id"));
                break;
            case 732:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("supper_error_step_rewaard"));
                break;
            case 733:
                NViewContainerBase.StopWait();
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("supper_error_has_gain"));
                break;
            // 默认错误提示
            default:
                // Any non-zero code without its own case hides the wait indicator and shows a
                // generic error dialog with the code inserted into the "error_code_unkown" text.
                if (code != 0)
                {
                    NViewContainerBase.StopWait();
                    string globalmsg = NManagerLanguage.TextByKeyAndValue("error_code_unkown", code);
                    NViewContainerBase.Instance.CreateError(globalmsg, EMessageType.EMT_ONEBTN);
                }
                else
                {
                    // Code 0 is the only value that makes the method return false.
                    isWillDealWith = false;
                }
                break;
        }
        return isWillDealWith;
    }

    /// <summary>
    /// Run from the timeout prompt after a lobby network failure; when needOpenWait is true it
    /// first shows the wait indicator again, then asks the network manager to resend its messages.
    /// </summary>
    void Rework(bool needOpenWait)
    {
        if (needOpenWait)
        {
            NViewContainerBase.Instance.RunWait();
        }
        NManagerNet.Instance.ReworkSendMessage();
    }
}
