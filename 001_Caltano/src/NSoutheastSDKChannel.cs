/*
 * Connects the game to a native login and payment SDK through NFacebook, NManagerThirdLogin and
 * NManagerPlatform. Login, binding, logout and account switch start an SDK action. The SDK answers
 * later through UserExternalCall with a "code=..&msg=..[&uid=..]" string, which sets the login
 * flag, user id and ext, and runs the waiting callback once. Payments run through the PayContinue
 * overloads, and outcomes return through IAPExternalCall to the stored pay delegate, also once.
 * Guests may first be offered account binding before paying.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using anysdk;

public class NSoutheastSDKChannel : NChannel {

    /// <summary>
    /// Pay delegate waiting for a result from IAPExternalCall. HandlePay clears it after one use,
    /// so a second result for the same purchase is dropped.
    /// </summary>
    private NManagerChannel.PayDelegate m_payDelegate;
    /// <summary>
    /// Login or binding callback waiting for UserExternalCall. When it is null, a login result
    /// opens the login scene instead.
    /// </summary>
    private Callback<bool> m_loginCallback = null;

    private static string kSubmitLoginGameRole = "submitLoginGameRole";
    /// <summary>
    /// Set from msg of a successful login message and returned by Ext. It is static, so every
    /// instance shares it.
    /// </summary>
    private static string m_ext = string.Empty;
    /// <summary>
    /// User id from the uid field of a successful login message; it stays empty until then.
    /// </summary>
    private static string m_uid = string.Empty;
	/// <summary>
	/// Id of the order created by the latest PayContinue call, returned by OrderId.
	/// </summary>
	private string m_orderId = string.Empty;
    static InfoDelegate infoOKDelegate;
    static InfoDelegate infoCancelDelegate;

    static Callback<bool, string> m_loginCallBack =null;
    static Callback<bool, string> bindingCallback = null;

    static Callback<bool> bindingResultCallback = null;
    static Callback<bool> createOrderResultCallback = null;

	/// <summary>
	/// Static login flag. It is cleared at the start of each UserExternalCall, login, logout and
	/// switch, and set only by a code-1 message.
	/// </summary>
	private static bool m_isLogin = false;

    public NSoutheastSDKChannel(){}

    /// <summary>
    /// Passes the result to the waiting delegate, if any, then clears it.
    /// </summary>
    public void HandlePay(EProductResult result) {
        if(m_payDelegate != null) {
            m_payDelegate(result);
        }
        m_payDelegate = null;
    }

    /// <summary>
    /// Invokes and clears the waiting callback. With none waiting, a success or a failure alike
    /// reopens the login scene.
    /// </summary>
    private void HandleLogin(bool success) {

        if(m_loginCallback != null) {
            m_loginCallback(success);
        } else {
            NGlobal.MScene.OpenLoginScene();
        }
        m_loginCallback = null;
    }

    /// <summary>
    /// The MonoBehaviour argument is unused; only the Facebook wrapper is initialised.
    /// </summary>
    public void Init(MonoBehaviour gameObject) {

        NFacebook.FBInit();
    }

    /// <summary>
    /// Uses the same slot as Login, so a binding and a login in flight at once overwrite each
    /// other. On success the callback receives the uid stored by the code-1 message.
    /// </summary>
    public void BindingAccount(Callback<bool, string> callback) {
        m_loginCallback = (bool result) => {

            if (result) {
                callback(true, m_uid);
            }else {
                callback(false, string.Empty);
            }
        };

        NFacebook.BindingAccount();
    }

    public void UserExternalCall(string msg) {

		// Cleared before parsing, so any message other than a successful login leaves the player
		// marked as logged out.
		m_isLogin = false;
        NDebug.Log("UserExternalCall.msg : {0}", msg);
        // Needs "code" and "msg" keys. A message without them, or with a non-numeric code, makes a
        // lookup or Convert.ToInt32 throw.
        Dictionary<string, string> res = StringToDictionary(msg);
        int codeValue = System.Convert.ToInt32(res["code"]);
        string msgValue = res["msg"];

        NDebug.Log("result : {0}", msg);
        switch (codeValue) {
            //登录成功
            case 1:
                // For example, "code=1&msg=abc&uid=42" stores ext "abc" and uid "42", marks the
                // player logged in and reports success.
                m_ext = msgValue;
                m_uid = res["uid"];
				m_isLogin = true;
                HandleLogin(true);
                break;
                //登录失败
            case 201:
            // Codes 201 and 202 show msg as a tip and report failure to the waiting callback.
            case 202:
                NViewContainerBase.Instance.OpenTips(msgValue);
                HandleLogin(false);
                break;
            // Code 203 opens the login scene without touching the waiting callback. Logout and
            // AccountSwitch feed this code in themselves.
            case 203:
                // start login view
                NGlobal.MScene.OpenLoginScene();
                break;
            // Other codes do nothing further, so the login flag stays false.
            default:
                break;
        }
    }

    /// <summary>
    /// Parsed with the SDK's own utility rather than StringToDictionary; the "code" and "msg" keys
    /// are read without checks.
    /// </summary>
    public void IAPExternalCall(string msg) {
        NDebug.Log("IAPExternalCall : {0}", msg);
        Dictionary<string, string> res = anysdk.AnySDKUtil.stringToDictionary(msg);
        int code = System.Convert.ToInt32(res["code"]);
        string msgValue = res["msg"];

        switch (code) {
            // Codes 5 and 6 concern IAP setup and leave the pay delegate in place.
            case 5:
                // IAP初始化完成，可以发起下面的支付请求了
                break;
            case 6:
                // IAP初始化失败
                NDebug.LogError("IAP init Fail!");
                break;
            // On success msg is also saved in PlayerPrefs under "thirdPayProductInfo", after the
            // delegate has run.
            case 0:
                // 支付成功
                HandlePay(EProductResult.Success);
                PlayerPrefs.SetString("thirdPayProductInfo", msgValue);
                break;
            case 1:
                // 支付失败
                HandlePay(EProductResult.Fail);
                break;
            case 2:
                // 支付取消
                HandlePay(EProductResult.Canel);
                break;
            case 3:
                // 支付超时
                HandlePay(EProductResult.TimeOut);
                break;
            case 4:
                // 支付时由于产品信息不完整而失败
                HandlePay(EProductResult.InfoIncomplete);	
                break;
            // Even the in-progress code consumes the delegate, so a later final result for the
            // same purchase reaches no one.
            case 7:
                // 正在支付
                HandlePay(EProductResult.NowPaying);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Logs the id and returns it even when it is empty, after logging an error.
    /// </summary>
    public string ChannelId() {
		string channelId = NManagerPlatform.Instance.ChannelId();
        NDebug.Log("channelId : {0}", channelId);
        if(string.IsNullOrEmpty(channelId)) {
            NDebug.LogError("channelId == empty!!!");
        }
        return channelId;
    }

	/// <summary>
	/// Unlike ChannelId, the name comes from NManagerThirdLogin.
	/// </summary>
	public string ChannelName() {
        return NManagerThirdLogin.Instance.ChannelName();
    }

	#region Login and Base

    public bool IsLogined() {
        return m_isLogin;
    }

    /// <summary>
    /// Stores the callback and opens the SDK login panel; the outcome arrives later through
    /// UserExternalCall.
    /// </summary>
    public void Login(Callback<bool> callback) {
        m_isLogin = false;

        m_loginCallback = callback;
        NFacebook.OpenLoginPannel();
    }

    /// <summary>
    /// Clears the guest flag in PlayerPrefs and NGlobal, then feeds a code-203 message to
    /// UserExternalCall so the login scene opens.
    /// </summary>
    public void Logout() {
        m_isLogin = false;
        NFacebook.FBLogOut();

        // 离开游戏相当于 Logout
        PlayerPrefs.SetInt(NFacebook.guestLoginKey, 0);
        NGlobal.GuestLogin = false;
        UserExternalCall("code=203&msg=LoginoutSuccess");
    }

    public void Exit() {

        NManagerPlatform.Instance.KeyBack();
    }

    public void ShowToolBar() {}

    public void HideToolBar() {}

    /// <summary>
    /// Repeats Logout's steps, ending in the same code-203 message.
    /// </summary>
    public void AccountSwitch() {
        m_isLogin = false;

        // 强制登出上次登录状态
        NFacebook.FBLogOut();

        // 离开游戏相当于 Logout

        PlayerPrefs.SetInt(NFacebook.guestLoginKey, 0);
        NGlobal.GuestLogin = false;
        UserExternalCall("code=203&msg=LoginoutSuccess");

    }

    public void EnterPlatform() {
    }

    public bool SupportPlatform() {
        return false;
    }

    public bool IsFunctionSupported(string functionName) {
        return false;
    }

    public void CallFunc(string functionName) {
    }

    /// <summary>
    /// AppsFlyer's customer id becomes "zone_userId"; for example, zone 3 and user 1001 give
    /// "3_1001". The AppsFlyer event receives id, name and level as strings. The Facebook event
    /// receives them as raw values, with the level also passed as its second argument.
    /// </summary>
    public void SubmitLoginGameRole(int dataType) {
        PlayerInfo player = NGlobal.MGame.playerInfo;
        string userId = string.Format("{0}_{1}", NGlobal.MGame.GamePackage.ZoneID, player.UserId);

        AppsFlyer.setCustomerUserID(userId);
        //开始统计
        Dictionary<string, string> loginDic = new Dictionary<string, string>();

        loginDic.Add("af_role_id", player.UserId.ToString());

        loginDic.Add("af_role_name", player.NickName);

        loginDic.Add("af_role_level", player.Level.ToString());
        
        //u3d统计
        NManagerAnalytics.Instance.EventAppsFlyer(AFInAppEventType.LOGIN, loginDic);
		
		Dictionary<string, object> loginParam = new Dictionary<string, object>();

        loginParam.Add("af_role_id", player.UserId);

        loginParam.Add("af_role_name", player.NickName);

        loginParam.Add("af_role_level", player.Level);

        //fb统计
        NFacebook.Event("fb_mobile_login", player.Level, loginParam);
    }
    #endregion

    #region IAP

    /// <summary>
    /// Empty until a PayContinue overload has run.
    /// </summary>
    public string OrderId() {
        return m_orderId;
    }

    public string Ext() {
        return m_ext;
    }

    public string UserId() {
        return m_uid;
    }

    public bool IsGuest() {
        return NGlobal.GuestLogin;
    }

    public void Pay(string productId, NManagerChannel.PayDelegate payDelegate) {
        // The prompt appears only when the no-guest-message config is off and the player is a
        // guest. Confirming starts binding and ends the purchase, reporting only through tips.
        // Cancelling continues the purchase.
        if (!NGlobal.MGame.ClientConfigState(ClientConfigType.GST_CONFIG_NOGUEST_MESSAGE) && NManagerChannel.Instance.IsGuest) {
            string message = NManagerLanguage.TextByKeyAndValue("guest_pay");
            NViewContainerBase.Instance.CreateInfo(message, "guest_pay_enter", "guest_pay_cancel", EMessageType.EMT_TWOBTN, delegate() {
                NManagerChannel.Instance.BindingAccount(delegate(bool result, string uuid) {
                    if(result) {
                        NRequest.RequestBindingAccount(delegate(bool bindResult) {
                            if(bindResult) {
                                NViewContainerBase.Instance.OpenCNFormatTips("binding_ok");
                            } else {
                                NViewContainerBase.Instance.OpenCNFormatTips("binding_failed");
                            }
                        });
                    } else {
                        NViewContainerBase.Instance.OpenCNFormatTips("binding_failed");
                    }
                });
            }, delegate() {
                PayContinue(productId, payDelegate);
            });
            return;
        }

        PayContinue(productId, payDelegate);
    }

    /// <summary>
    /// An unknown product fails with ProductNoFind before any state changes. A user id of 0 is
    /// checked after the order id and delegate have been stored.
    /// </summary>
    private void PayContinue(string productId, NManagerChannel.PayDelegate payDelegate) {
		NProductInfo productInfo = NGlobal.ProductList.ProductInfoByProductId(productId);
        if(productInfo == null) {
            payDelegate(EProductResult.ProductNoFind);
            return;
        }
		
		// This id comes from NManagerChannel rather than the local CreateOrderId, and is kept for
		// OrderId.
		string orderId = m_orderId = NManagerChannel.Instance.CreateOrderId();
		m_payDelegate = payDelegate;
		
        PlayerInfo playerInfo = NGlobal.MGame.playerInfo;
        if(playerInfo.UserId == 0) {
            payDelegate(EProductResult.InfoIncomplete);
            return;
        }

        // Deferred so the purchase starts only after the server has created the order.
        Callback handlePay = () => {

            // Nine fields joined with "@" in a fixed order: channel id, SDK user id, RMB, order
            // id, product name, server ip, zone id, product id and game user id.
            string quatumMessage = string.Format("{0}@{1}@{2}@{3}@{4}@{5}@{6}@{7}@{8}",
                                                NManagerChannel.ChannelId(),
                                                UserId(),
                                                productInfo.RMB,
                                                orderId,
                                                productInfo.ProductName,
                                                NGlobal.MNet.ServerIp(),
                                                NGlobal.MGame.ZoneID.ToString(),
                                                productId,
                                                playerInfo.UserId.ToString());
            
            NManagerPlatform.Instance.PurchaseProduct(productId, quatumMessage);

        };

        // If the order request never calls back, the purchase never starts and m_payDelegate stays
        // set.
        NRequest.CreatePurchaseOrder(m_orderId, productId, delegate() {

            handlePay();

        });
    }

    /// <summary>
    /// Same guest prompt as the other overload, but it continues with the PayContinue overload that
    /// takes no product.
    /// </summary>
    public void Pay(NManagerChannel.PayDelegate payDelegate) {
        if (!NGlobal.MGame.ClientConfigState(ClientConfigType.GST_CONFIG_NOGUEST_MESSAGE) && NManagerChannel.Instance.IsGuest) {
            string message = NManagerLanguage.TextByKeyAndValue("guest_pay");
            NViewContainerBase.Instance.CreateInfo(message, "guest_pay_enter", "guest_pay_cancel", EMessageType.EMT_TWOBTN, delegate() {
                NManagerChannel.Instance.BindingAccount(delegate(bool result, string uuid) {
                    if(result) {
                        NRequest.RequestBindingAccount(delegate(bool bindResult) {
                            if(bindResult) {
                                NViewContainerBase.Instance.OpenCNFormatTips("binding_ok");
                            } else {
                                NViewContainerBase.Instance.OpenCNFormatTips("binding_failed");
                            }
                        });
                    } else {
                        NViewContainerBase.Instance.OpenCNFormatTips("binding_failed");
                    }
                });
            }, delegate() {
                PayContinue(payDelegate);
            });
            return;
        }

        PayContinue(payDelegate);
    }

    /// <summary>
    /// Sends no product id. Zone, role, server, device and channel details plus user and order ids
    /// go to NManagerThirdLogin as one JSON object. A result arriving through IAPExternalCall
    /// reaches the stored delegate.
    /// </summary>
    private void PayContinue(NManagerChannel.PayDelegate payDelegate) {

		m_payDelegate = payDelegate;
        m_orderId = CreateOrderId();

        PlayerInfo player = NGlobal.MGame.playerInfo;

        Dictionary<string, string> params1 = new Dictionary<string, string>();

        params1["Server_Id"] = NGlobal.MGame.ZoneID.ToString();
        params1["Server_Name"] = NGlobal.MGame.ZoneName;
        params1["Role_Id"] = player.UserId.ToString();
        params1["Role_Name"] = player.NickName;
        params1["Server_Ip"] = NGlobal.MNet.ServerIp();
        // The device type enum is sent as its integer value.
        params1["Device_Type"] = ((int)NGlobal.MGame.DeviceType).ToString();
        params1["Channel_Number"] = NManagerChannel.ChannelId();
        params1["User_Id"] = UserId();
        params1["Order_Id"] = m_orderId;

        NManagerThirdLogin.Instance.Pay(NORBELIO.MiniJSON.jsonEncode(params1));
    }

    /// <summary>
    /// Builds "zone-userId-guid", so every call yields a new id.
    /// </summary>
    private string CreateOrderId() {
        string orderId = string.Format("{0}-{1}-{2}",
            NGlobal.MGame.GamePackage.ZoneID,
            NGlobal.MGame.playerInfo.UserId,
            Guid.NewGuid().ToString());
        return orderId;
    }

    /// <summary>
    /// A regex split keeps captured groups in the result, so "code=1&amp;msg=ok&amp;uid=42" gives
    /// ["", "1", "ok", "42", ""], which is why indexes 1 to 3 are read. The greedy groups mean that
    /// an "&amp;msg=" or "&amp;uid=" inside a value moves the split to its last occurrence. Null
    /// input gives an empty dictionary.
    /// </summary>
    private static Dictionary<String, String> StringToDictionary(string message) {
        Dictionary<String, String> result = new Dictionary<String, String>();
        if (message != null) {
            // The uid pattern is chosen whenever "&uid=" appears anywhere, even inside msg.
            if (message.Contains("&uid=")) {
                Regex regex = new Regex("code=(.*)&msg=(.*)&uid=(.*)");
                string[] array = regex.Split(message);
                string tempCode = array[1];
                string tempMsg = array[2];
                string tempUid = array[3];

                result.Add("code", tempCode);
                result.Add("msg", tempMsg);
                result.Add("uid", tempUid);
            } else {
                // Without a match, Split returns only the original text, so array[1] throws for a
                // message lacking "code=" and "&msg=".
                Regex regex = new Regex("code=(.*)&msg=(.*)");
                string[] array = regex.Split(message);
                string tempCode = array[1];
                string tempMsg = array[2];

                result.Add("code", tempCode);
                result.Add("msg", tempMsg);

            }
        }
        return result;
    }

    #endregion
}
