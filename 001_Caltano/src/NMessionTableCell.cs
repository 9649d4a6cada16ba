/*
 * Draws one task row from an activity id and handles claiming that task's reward. DrawCell
 * remembers the id in m_sysActivityId, and OnClick and GoTask both act on that stored id, so they
 * follow whichever row the cell drew last. The row's label, counter and goto button depend on the
 * task manager's complete and award-claimed flags. OnClick branches on the same flags to either
 * show a tip or send a claim request. When the reward view calls back, it stores the returned
 * player info and reloads m_tableView.
 */
using System;
using System.Collections;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NMessionTableCell : NTableCell
{
    public NTableView m_tableView;
    public UITexture m_icon;
    public NEventLabelColor m_number;
    public NEventLabelColor1 m_name;
    public NEventLabelColor1 m_description;
    private int m_sysActivityId;
    public UIButton m_gotoButton;
    public NEventTaskRewardContainer m_taskRewardContainer;
    public NTaskCellBg m_cellBg;

    public override void DrawCell(int index, object data)
    {
        // The table data supplies the activity id boxed as data.
        int id = System.Convert.ToInt32(data);
        NSysActivityList item = NGlobal.SysActivityList[id];

        m_sysActivityId = id;
        // The icon loads asynchronously, and the callback enables the texture only when one
        // arrives. A false return from the call disables the icon at once. A null texture in the
        // callback leaves the icon as it was.
        bool isLoadSuccessed = NManagerGame.LoadStuffIconAsync(item.UIIcon, (Texture texture)=>
            {
                if (texture != null)
                {
                    m_icon.mainTexture = texture;
                    m_icon.enabled = true;
                }
            });
        if (!isLoadSuccessed)
        {
            m_icon.enabled = false;
        }

        bool isComplete = NGlobal.MTask.TaskIsComplete(id);
        bool isGetAward = NGlobal.MTask.TaskIsGetAward(id);

        string name = string.Empty;
        // Activity type 27 gets a suffix from the template2_left text, filled with the first two
        // entries of GetMonthlyLeftTimes(). Every other type uses EventName unchanged.
        if (item.Type == 27)//type == 月卡
        {
            ArrayList arrayStr = NGlobal.MGame.ProductPackage.GetMonthlyLeftTimes();
            name = item.EventName + NManagerLanguage.TextByKeyAndValue("template2_left", arrayStr[0], arrayStr[1]);
        }
        else
        {
            name = item.EventName;
        }

        m_name.Event(name, isComplete);
        m_description.Event(item.EventDescription, isComplete);

        string labelString = NGlobal.MTask.TaskUIText(m_sysActivityId);
        // For a complete or claimed task, m_number receives no update. Otherwise a non-empty
        // TaskUIText takes priority over the progress pair. For example, a state of 3 and a target
        // of 10 are passed to both Event and Check.
        if (isComplete || isGetAward)
        {
        }
        else if (!string.IsNullOrEmpty(labelString))
        {
            m_number.Event(labelString);
        }
        else
        {
            m_number.Event(NGlobal.MTask.TaskUICompleteState(id), NGlobal.MTask.TaskUITarget(id));
            m_number.Check(NGlobal.MTask.TaskUICompleteState(id), NGlobal.MTask.TaskUITarget(id));
        }

        // The goto button is hidden for finished or claimed tasks and otherwise follows
        // TaskCanGoto.
        if (isComplete || isGetAward)
        {
            m_gotoButton.gameObject.SetActive(false);
        }
        else
        {
            bool isCanGoto = NGlobal.MTask.TaskCanGoto(m_sysActivityId);
            m_gotoButton.gameObject.SetActive(isCanGoto);
        }

        m_cellBg.Event(m_sysActivityId);
        m_taskRewardContainer.Event(m_sysActivityId);
    }

    void OnClick()
    {
        // The id is copied to a local so the nested callbacks capture this value rather than the
        // field. A later DrawCell on this recycled cell could change the field before the request
        // returns.
        int activityId = m_sysActivityId;
        // Claimed is tested before complete, so a task that is both shows the already-claimed tip.
        if (NGlobal.MTask.TaskIsGetAward(activityId))
        {
            NViewContainerBase.Instance.OpenTips(NExtension.CNFormat("task_has_get_reward"));
        }
        else if (NGlobal.MTask.TaskIsComplete(activityId))
        {
            NRequest.RequestActivityGetAward(activityId, (bool success, PlayerInfo playerInfo) =>
            {
                if (success)
                {
                    NSysActivityList sysActivityList = NGlobal.SysActivityList[activityId];
                    ArrayList awards = null;
                    // When the player info reports full level, the list is GetRewardExpectExp()
                    // plus ReplaceExpReward when it is set. Otherwise AwardList is shown as is.
                    if (NGlobal.MGame.GamePackage.PlayerInfoFullLevel)
                    {
                        awards = sysActivityList.GetRewardExpectExp();
                        if (sysActivityList.ReplaceExpReward != null)
                        {
                            awards.Add(sysActivityList.ReplaceExpReward);
                        }
                    }
                    else
                    {
                        awards = sysActivityList.AwardList;
                    }

                    // This closure is the callback passed to OpenRewardInfo. Only when it runs is
                    // the task marked complete in the behavior manager, the returned playerInfo
                    // stored globally, and the table reloaded.
                    NContainerLobby.Instance.OpenRewardInfo(awards, ERewardTip.Task, () =>
                        {
                            NGlobal.MBehavior.CompleteTask(activityId);
                            NGlobal.MGame.playerInfo = playerInfo;

                            NSysActivityList activityItem = NGlobal.SysActivityList[activityId];
                            // Activity type 13 also opens a push through the Lua interface with
                            // the FirstGetHeart state.
                            if (activityItem.Type.Equals(13)) //乐园体力
                            {
                                NToLuaInterface.OpenManagerPush(EFirstPushState.FirstGetHeart);
                            }
                            m_tableView.ReloadTable();
                        });
                }
            });
        }
        else
        {
            NViewContainerBase.Instance.OpenTips(NExtension.CNFormat("task_no_complete"));
        }
    }

    public void GoTask()
    {
        // TaskCanGoto is checked again at click time, since it may have changed after the row was
        // drawn.
        if (NGlobal.MTask.TaskCanGoto(m_sysActivityId))
        {
            NGlobal.MTask.GotoTask(m_sysActivityId);
        }
    }
}
