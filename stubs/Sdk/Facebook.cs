// Stand-in for the Facebook Unity SDK's FB, AccessToken, IFacebookCallbackHandler: nobody is signed in here;
// only a test's own call to SignsInAs makes a sign-in succeed, as that account.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    internal interface IFacebookCallbackHandler
    {
    }

    public class AccessToken
    {
        // Null while nobody is signed in.
        public static AccessToken CurrentAccessToken { get; internal set; }

        public string TokenString { get; private set; }

        public string UserId { get; private set; }

        internal AccessToken(string tokenString, string userId)
        {
            TokenString = tokenString;
            UserId = userId;
        }
    }

    public static class FB
    {
        private const string NotSignedIn = "Facebook sign-in is not available on this device";
        private static AccessToken s_account;

        // For tests only: the next sign-ins succeed as this account (null: they fail, the default).
        public static void SignsInAs(string userId, string token)
        {
            s_account = userId != null ? new AccessToken(token, userId) : null;
        }

        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get { return AccessToken.CurrentAccessToken != null; }
        }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            UnityEngine.Debug.Log("FB.Init");
            IsInitialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        /// <summary>
        /// The permissions are ignored, and the callback runs before this call returns rather than
        /// after a login dialog.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            if (s_account != null)
            {
                UnityEngine.Debug.Log("FB.LogInWithReadPermissions: signed in as " + s_account.UserId);
                AccessToken.CurrentAccessToken = s_account;
                if (callback != null)
                {
                    // ResultDictionary stays empty here even on success, while the SDK fills it
                    // from the raw JSON result.
                    callback(new Result(null) { RawResult = "{\"user_id\":\"" + s_account.UserId + "\"}" });
                }
                return;
            }
            UnityEngine.Debug.Log("FB.LogInWithReadPermissions: " + NotSignedIn);
            if (callback != null)
            {
                callback(new Result(NotSignedIn));
            }
        }

        public static void LogOut()
        {
            UnityEngine.Debug.Log("FB.LogOut");
            AccessToken.CurrentAccessToken = null;
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            // Sharing fails here even while signed in, and the callback runs at once.
            UnityEngine.Debug.Log("FB.ShareLink " + contentURL + ": " + NotSignedIn);
            if (callback != null)
            {
                callback(new Result(NotSignedIn));
            }
        }

        public static void ActivateApp()
        {
            UnityEngine.Debug.Log("FB.ActivateApp");
        }

        public static void LogAppEvent(string logEvent, float? valueToSum, Dictionary<string, object> parameters)
        {
            UnityEngine.Debug.Log("FB.LogAppEvent " + logEvent + " " + valueToSum);
        }

        public static void LogPurchase(float logPurchase, string currency, Dictionary<string, object> parameters)
        {
            UnityEngine.Debug.Log("FB.LogPurchase " + logPurchase + " " + currency);
        }

        private class Result : ILoginResult, IShareResult
        {
            public Result(string error)
            {
                Error = error;
                ResultDictionary = new Dictionary<string, object>();
            }

            public string Error { get; private set; }
            public IDictionary<string, object> ResultDictionary { get; private set; }
            public string RawResult { get; set; }
            /// <summary>
            /// Never reports a cancelled login here, which the SDK does when the user dismisses the
            /// dialog.
            /// </summary>
            public bool Cancelled { get { return false; } }
            public AccessToken AccessToken { get { return RawResult != null ? s_account : null; } }
            public string PostId { get { return null; } }
        }
    }
}
