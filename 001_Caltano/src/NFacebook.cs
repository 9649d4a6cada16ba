// Facebook sdk
using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

/// <summary>
/// 类名：NFaceBook
/// 功能描述：FaceBook管理类
/// </summary>

public static class NFacebook
{
     /// <summary>
     /// PlayerPrefs key set to 1 after a successful guest login and to 0 after a successful
     /// Facebook backend check; a missing key reads as 0.
     /// </summary>
     public const string guestLoginKey = "kp-guest-login";     // 游客登录标记

    /// <summary>
    /// 打开Facebook登录面板，游客登录时，使用OverLayerView打开UILoginChannel 
    /// </summary> 
    public static void OpenLoginPannel()
    {
        // Init finishes through OnInitComplete, so on the first call the check below can still see
        // the SDK as not initialised and fall through to the stored guest flag.
        FBInit();

        // A live Facebook session wins over the guest flag: guest mode is cleared and the backend
        // check runs at once.
        if (FB.IsInitialized && FB.IsLoggedIn)
        {
            NGlobal.GuestLogin = false;
            CheckFBLogin();
            return;
        }

        // On a first launch the default 0 sends the player to the channel picker instead of a
        // guest login.
        bool guestLogin = PlayerPrefs.GetInt(guestLoginKey, 0) == 1;
        if (guestLogin)
        {
            GuestLogin();
        }
        else
        {
            NViewContainerBase.Instance.OverLayerView("UILoginChannel", null);
        }
    }

    /// <summary>
    /// Facebook初始化
    /// </summary>
    public static void FBInit()
    {
        if (!FB.IsInitialized)
        {
            FB.Init(OnInitComplete, OnHideUnity);
            NDebug.Log("FB.Init");
        }
    }

    /// <summary>
    /// 登出FB
    /// </summary>
    public static void FBLogOut()
    {
        if (FB.IsInitialized)
        {
            FB.LogOut();
        }
    }

    /// <summary>
    /// 打开Facebook登录面板
    /// </summary>
    public static void FaceBookLogin()
    {
        NGlobal.GuestLogin = false;
        
        // No init is tried here; the failure goes back through UserExternalCall with code 201, the
        // code used for SDK-side failures.
        if (!FB.IsInitialized)  //FB初始化未成功
        {
            NManagerChannel.Instance.UserExternalCall("code=201&msg=Facebook init failed");
            return;
        }

        if (FB.IsLoggedIn)      //FB已登录
        {
            CheckFBLogin();
            NDebug.Log("FaceBookLogin HandleResult IsLoggedIn:{0}", FB.IsLoggedIn);
        }
        else                    //FB未登录
        {
            var perms = new List<string>() { "public_profile" };

            // Only public_profile is requested; the outcome arrives in HandleResult.
            FB.LogInWithReadPermissions(perms, HandleResult);
        }
    }

    /// <summary>
    /// FB登录结果
    /// </summary>
    /// <param name="result"></param>
    private static void HandleResult(IResult result)
    {
        // Checked in order: null, error, cancel, then a non-empty raw result counts as success;
        // anything else is reported as a failed login.
        if (result == null)
        {
            NManagerChannel.Instance.UserExternalCall("code=201&msg=Login Failed");
            return;
        }

        if (!string.IsNullOrEmpty(result.Error))
        {
            NDebug.Log("FaceBookLogin HandleResult Error:{0}", result.Error);
            NManagerChannel.Instance.UserExternalCall("code=201&msg=Login Error");
        }
        else if (result.Cancelled)
        {
            NManagerChannel.Instance.UserExternalCall("code=201&msg=Login Cancelled");
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            CheckFBLogin();
        }
        else
        {
            NManagerChannel.Instance.UserExternalCall("code=201&msg=Login Failed");
        }
    }

    /// <summary>
    /// 设备账号: 调用Facebook SDK登录成功 验证后台登录
    /// </summary>
    private static void CheckFBLogin()
    {
        // The wait overlay is stopped at the start of the callback on both branches, so each
        // StartWait is paired with one StopWait once the request answers.
        NViewContainerBase.StartWait();

        string url = NGameConfig.ThirdOauthLoginUrl;

        NManagerPlatform.Instance.OpenWWW(url, (code, ext) =>
        {
            NViewContainerBase.StopWait();

            // Any code of 0 or above counts as success, for example 0 or 200, while -1 fails; the
            // reply text goes into msg and the Facebook user ID into uid.
            if (code > -1)
            {
                NManagerChannel.Instance.UserExternalCall("code=1&msg=" + ext + "&uid=" + AccessToken.CurrentAccessToken.UserId);
                // Clears the guest flag so the next OpenLoginPannel does not log in as a guest.
                PlayerPrefs.SetInt(guestLoginKey, 0);
            }
            else
            {
                // Backend failures use code 202, unlike the 201 used for SDK failures.
                NManagerChannel.Instance.UserExternalCall("code=202&msg=" + ext);
            }
        });
    }

    /// <summary>
    /// 绑定账户
    /// </summary>
    public static void BindingAccount()
    {
        if (!FB.IsInitialized)  //FB初始化未成功
        {
            NManagerChannel.Instance.UserExternalCall("code=201&msg=Facebook init failed");
            return;
        }

        // Logging out first forces a fresh Facebook login, whose result goes through HandleResult,
        // so a successful bind also clears the guest flag.
        FB.LogOut(); // 绑定账号之前需要登出再登录一次

        var perms = new List<string>() { "public_profile" };

        FB.LogInWithReadPermissions(perms, HandleResult);

        return;
    }


    /// <summary>
    /// 游客登录: 验证后台登录
    /// </summary>
    public static void GuestLogin()
    {
        NViewContainerBase.StartWait();

        string url = NGameConfig.ThirdOauthGuestLoginUrl;
        // The device UUID becomes the uid in the success message.
        string guestId = NManagerPlatform.Instance.GetUUId();

        NManagerPlatform.Instance.OpenWWW(url, (code, ext) =>
        {
            NViewContainerBase.StopWait();

            if (code > -1)
            {
                // Guest mode and the stored flag are set only after the backend accepts the login.
                NGlobal.GuestLogin = true;
                NManagerChannel.Instance.UserExternalCall("code=1&msg=" + ext + "&uid=" + guestId);
                PlayerPrefs.SetInt(guestLoginKey, 1);
            }
            else
            {
                NManagerChannel.Instance.UserExternalCall("code=202&msg=" + ext);
            }
        });
    }

    /// <summary>
    /// FB初始化完成
    /// </summary>
    static void OnInitComplete()
    {
        NDebug.Log("FB.Init  OnInitComplete ");
        // Runs once the SDK reports that init has finished.
        FB.ActivateApp();
    }

    /// <summary>
    /// FB隐藏已知
    /// </summary>
    /// <param name="isGameShown"></param>
    static void OnHideUnity(bool isGameShown)
    {
        NDebug.Log("FB.Init  OnHideUnity：" + isGameShown);
    }

    /// <summary>
    /// Log事件
    /// </summary>
    /// <param name="logEvent"></param>
    /// <param name="valueToSum"></param>
    /// <param name="parameters"></param>
    public static void Event(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
    {
        // Passes straight to the SDK; the sum and parameters may be left null.
        FB.LogAppEvent(
            logEvent,
            valueToSum,
            parameters
        );
    }

    /// <summary>
    /// 记录支付信息
    /// </summary>
    /// <param name="logPurchase"></param>
    /// <param name="currency"></param>
    /// <param name="parameters"></param>
    public static void Purchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
    {
        // Passes the amount, currency and parameters to the SDK unchanged.
        FB.LogPurchase(
            logPurchase,
            currency,
            parameters
        );
    }
}
