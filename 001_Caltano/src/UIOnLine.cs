/*
 * Entry screen for online play with two choices, the Become team group and the PVP group. Opening
 * it restarts the scale tween, sets both groups to alpha 0, clears and hides the room-number
 * input, marks the game as online and loads the NMPVP Lua class. Choosing one group plays its fade
 * forward and resets the other, so only one is faded in at a time. Closing goes back and clears
 * the online flag, room id and selected level.
 */
using com.norbelio.common.proto.client;
using UnityEngine;

public class UIOnLine : NViewBase
{
    public TweenScale tweenscale;

    public TweenAlpha btnBecomeTeam;

    public TweenAlpha btnPvp;

    public GameObject inputPanel;

    public TweenScale tweenInputScale;

    public UIInput inputNumber;

    public GameObject inputCancelBtn;

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);

        tweenscale.ResetToBeginning();
        tweenscale.PlayForward();

        // Alpha 0 hides both choice groups until one is picked.
        btnPvp.value = 0;
        btnBecomeTeam.value = 0;

        inputNumber.value = string.Empty;
        inputCancelBtn.SetActive(false);

        Push("_pictureNum", NGlobal.MGame.playerInfo.PvpPoint);

        NGlobal.MGame.IsOnline = true;
        LuaScriptMgr.Instance.LoadLuaClass("Game.CSharp.NMPVP");

        OnCloseInputPanel();

        // An intent carrying the OpenBecome key jumps straight to the Become team choice.
        if (data.HaveKey("OpenBecome"))
        {
            BtnBecomeTeam();
        }
    }

    /// <summary>
    /// 返回
    /// </summary>
    public void BtnClose()
    {
        NContainerLobby.Instance.BackView();
        // Online state is undone together with the room id and level selection, so the next screen
        // does not see a leftover room.
        NGlobal.MGame.IsOnline = false;
        NGlobal.MGame.RoomID = string.Empty;
        NGlobal.MGame.SelectLevelID = 0;
        NGlobal.MGame.SelectLevelType = LevelType.DAILY;
    }

    //英雄进阶模式做题
    public void BtnBecomeTeam()
    {
        btnBecomeTeam.PlayForward();
        btnPvp.ResetToBeginning();
        btnPvp.value = 0;
    }

    //取消英雄进阶模式做题
    public void CancelBecomeTeam()
    {
        btnBecomeTeam.ResetToBeginning();
        btnBecomeTeam.value = 0;
    }

    //创建英雄进阶模式房间
    public void BtnBecomeCreateTeam()
    {
        NViewContainerBase.Instance.OverLayerView("UIOnLineBecomeLevel");
    }

    //加入英雄进阶模式房间
    public void BtnBecomeEnterTeam()
    {
        NContainerLobby.Instance.ReplaceView("UIOnLineSelectRoom");
    }

    //选择PVP
    public void BtnPVP()
    {
        // When MPVP is not available, a tip is shown and the tweens stay as they are.
        if (NGlobal.MGame.MPVPPackage.CanMPVP() == false)
        {
            NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("online_pvp_4lan"));
            return;
        }

        btnPvp.PlayForward();
        btnBecomeTeam.ResetToBeginning();
        btnBecomeTeam.value = 0;
    }

    //取消PVP
    public void CancelPVP()
    {
        btnPvp.ResetToBeginning();
        btnPvp.value = 0;
    }

    //创建PVP房间
    public void BtnPvpCreate()
    {
        LuaScriptMgr.Instance.CallLuaFunction("MPVPCreateRoom");
    }

    //加入PVP房间
    public void BtnPvpEnter()
    {
        inputPanel.SetActive(true);
        tweenInputScale.ResetToBeginning();
        tweenInputScale.PlayForward();
    }

    //确定
    public void OnEnterPvp()
    {
        // The input's current text is passed to MPVPEnterRoom as typed.
        LuaScriptMgr.Instance.CallLuaFunction("MPVPEnterRoom", inputNumber.value);
    }

    public void OnCloseInputPanel()
    {
        inputNumber.value = string.Empty;
        inputCancelBtn.SetActive(false);
        inputPanel.SetActive(false);
    }

    public void OnSubmitInputValue()
    {
        // The clear button is shown only while the input holds text.
        inputCancelBtn.SetActive(inputNumber.value.Length != 0);
    }

    public void OnCancelValue()
    {
        inputNumber.value = string.Empty;
        inputCancelBtn.SetActive(false);
    }

}
