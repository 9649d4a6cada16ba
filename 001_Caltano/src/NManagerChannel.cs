/*
 * Exposes the platform channel SDK to the game by forwarding each call to one lazily created
 * NSoutheastSDKChannel held in a static field. Initialize creates the persistent object; Start
 * sets Instance and initializes the channel with this component, so Instance is null until Start
 * runs. Update routes the Escape key to UI back navigation, the in-battle menu or the channel
 * exit. Pay wraps the channel purchase with Lua calls before and after it.
 */
using System;
using UnityEngine;

public class NManagerChannel : MonoBehaviour {

    public delegate void PayDelegate(EProductResult result);

	private static NChannel _channelImpl;

	/// <summary>
	/// Server time of the last purchase that passed the Lua pre-check; it is passed to
	/// ChannelBuyBefore on the next Pay.
	/// </summary>
	private int m_lastPayTimestamp;

	public static NManagerChannel Instance
	{
		get
		{
			return m_instance;
		}
	}
	
	private static NChannel ChannelImpl
	{
		get{
			// Being static, it also serves static calls such as ChannelId before any instance
			// exists.
			if(_channelImpl == null)
			{
                _channelImpl = new NSoutheastSDKChannel();
            }
			
			return _channelImpl;
		}
	}

	public static void Initialize()
	{
		GameObject obj = new GameObject("NChannel");
		obj.AddComponent<NManagerChannel>();
		GameObject.DontDestroyOnLoad(obj);
	}

	private static NManagerChannel m_instance = null;
	
	void Start()
	{
		m_instance = this;
		ChannelImpl.Init(this);
	}

    void Update()
    {
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            // Stays true only when neither the UI back stack nor a game container takes the key,
            // and then the channel exits. In a game nothing happens without an active actor or
            // battlefield, or while the actor aims.
            bool flag = true;
            if(NViewContainerBase.Instance.CanKeyBackPanel())
            {
                flag = false;
                if(NViewContainerBase.Instance.IsMessageOpen())
                {
                    NViewContainerBase.Instance.CloseMessage();
                }
                else
                {
                    NViewContainerBase.Instance.BackView();
                }
            }
            else if(NContainerGame.Instance != null)
            {
                flag = false;
                NActor actor = NGlobal.MPhase.ActiveActor;
                if (actor != null 
                    && actor.CurState != EActorState.EAS_Aim 
                    && NGlobal.MBattleField != null) {
                    // The menu opens only when no game UI, game-end or guide state is set; with
                    // the game UI state set, the menu closes, that bit is cleared and music volume
                    // goes back to 1.
                    if (!NGlobal.MBattleField.IsControlState(EControlState.ECS_GAMEUI) 
                        && !NGlobal.MBattleField.IsControlState(EControlState.ECS_GAMEEND)
                        && !NGlobal.MBattleField.IsControlState(EControlState.ECS_GAMEGUIDE)) {
                        NIntent intent = new NIntent();
                        intent.Push("Menu", true);
                       NContainerGame.Instance.OpenMenu(intent);
                    } else if (NGlobal.MBattleField.IsControlState(EControlState.ECS_GAMEUI)) {
                        NContainerGame.Instance.CloseMenu();
                        NGlobal.MBattleField.ControlState &= ~(int)EControlState.ECS_GAMEUI;
                        NGlobal.MAudio.BGMVolume(1);
                    }
                }
            }

            if(flag)
            {
                Exit();
            }
        }
    }

    public static String ChannelId()
	{
		return ChannelImpl.ChannelId();
	}

	public static String ChannelName()
	{
		return ChannelImpl.ChannelName();
	}
	
	public bool IsLogined()
	{
		return ChannelImpl.IsLogined();
	}
	
	[NoToLuaAttribute]
	public void Login(Callback<bool> callback)
	{
		ChannelImpl.Login(callback);
	}
	
	public void Logout()
	{
		ChannelImpl.Logout();
	}
	
	public void Exit()
	{
		ChannelImpl.Exit();
	}
	
	[NoToLuaAttribute]
	public void ShowToolBar()
	{
		ChannelImpl.ShowToolBar();
	}
	
	public void HideToolBar()
	{
		ChannelImpl.HideToolBar();
	}
	
	public void AccountSwitch()
	{
		ChannelImpl.AccountSwitch();
	}
	
	public bool SupportPlatform()
	{
		return ChannelImpl.SupportPlatform();
	}

	public void EnterPlatform()
	{
		ChannelImpl.EnterPlatform();
	}

    public bool IsFunctionSupported(String functionName)
    {
        return ChannelImpl.IsFunctionSupported(functionName);
    }

    public void CallFunc(String functionName)
    {
        ChannelImpl.CallFunc(functionName);
    }
    
    /// <summary>
    ///  进入角色区服上报data.
    ///  1:TypeSelectServerEnterGame
    ///    超出允许值自动上报
    ///    如果调用android 和Ios平台上报.
    ///  2:TypeCreateNewRoleMustCallSDK
    ///      超出允许值跳过.如果Android 平台上报
    ///  3:TypeLevelUp
    ///      超出允许值跳过,如果Android平台上报
    /// </summary>
    /// <param name="dataType"></param>
	public void SubmitLoginGameRole(int dataType = 1)
	{
		ChannelImpl.SubmitLoginGameRole(dataType);
	}

    public String Ext
    {
        get
        {
            return ChannelImpl.Ext();
        }
    }

    public String UserId
    {
        get
        {
            return ChannelImpl.UserId();
        }
    }

    public bool IsGuest
    {
        get
        {
            return ChannelImpl.IsGuest();
        }
    }

    public void PayOver(EProductResult result)
    {
        ChannelImpl.HandlePay(result);
    }

    [NoToLuaAttribute]
	public void Pay( string productId, PayDelegate payDelegate)
	{
		LuaScriptMgr.Instance.LoadLuaClass("Game.CSharp.NChannelBuy");
		int serverTime = NGlobal.MGame.ServerTime();
		// ChannelBuyBefore receives the server time, the previous purchase time and the platform
		// channel ID. Only a single result that converts to false cancels the purchase, and
		// payDelegate is then never called; any other number of results lets it proceed.
		object[] luaRe = LuaScriptMgr.Instance.CallLuaFunction("ChannelBuyBefore", serverTime, m_lastPayTimestamp, NManagerPlatform.Instance.ChannelId());
		if(luaRe.Length == 1)
		{
			bool needPay = Convert.ToBoolean(luaRe[0]);
			if(needPay == false)
			{
				return;
			}
		}

		// ChannelBuyAfter runs before the caller is told the result; the timestamp is updated once
		// the request is handed over, not when the result arrives.
		ChannelImpl.Pay(productId, (EProductResult result) => {
			LuaScriptMgr.Instance.CallLuaFunction("ChannelBuyAfter");
			payDelegate(result);
			payDelegate = null;
		});
		m_lastPayTimestamp = serverTime;
	}
	
	[NoToLuaAttribute]
	public void Pay(PayDelegate payDelegate)
	{
		// Same pre-check and callback handling as the overload above, only without a product ID.
		LuaScriptMgr.Instance.LoadLuaClass("Game.CSharp.NChannelBuy");
		int serverTime = NGlobal.MGame.ServerTime();
		object[] luaRe = LuaScriptMgr.Instance.CallLuaFunction("ChannelBuyBefore", serverTime, m_lastPayTimestamp, NManagerPlatform.Instance.ChannelId());
		if(luaRe.Length == 1)
		{
			bool needPay = Convert.ToBoolean(luaRe[0]);
			if(needPay == false)
			{
				return;
			}
		}

		ChannelImpl.Pay((EProductResult result) => {
			LuaScriptMgr.Instance.CallLuaFunction("ChannelBuyAfter");
			payDelegate(result);
			payDelegate = null;
		});
		m_lastPayTimestamp = serverTime;
	}
	
	public string OrderId()
	{
		return ChannelImpl.OrderId();
	}

    public void UserExternalCall(String msg)
    {
        ChannelImpl.UserExternalCall(msg);
    }

    public void IAPExternalCall(String msg)
    {
        ChannelImpl.IAPExternalCall(msg);
    }

    public void BindingAccount(Callback<bool, String> callback)
    {
        ChannelImpl.BindingAccount(callback);
    }

    public String CreateOrderId()
    {
        String orderId;
        // Example: channel A, zone 3, user 42 gives "A-3-42-" followed by a new GUID, so each call
        // returns a different ID.
        orderId = string.Format("{0}-{1}-{2}-{3}", ChannelId(), NGlobal.MGame.GamePackage.ZoneID, NGlobal.MGame.playerInfo.UserId, Guid.NewGuid().ToString());
        return orderId;
    }
}
