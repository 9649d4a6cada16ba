/*
 * Declares the Facebook Unity API's callback delegates, option enums and result interfaces.
 * IResult holds the fields every result shares: an error string, a parsed dictionary, raw text and
 * a cancel flag. Each other result interface extends it with its own payload, such as an access
 * token, post ID, request ID or app-link data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    /// <summary>
    /// The where clause restricts T to IResult types, so any handler can read Error and Cancelled
    /// before the payload.
    /// </summary>
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum FacebookUnityPlatform
    {
        Unknown = 0,
        Android = 1,
        IOS = 2,
        WebGL = 3,
        WebPlayer = 4
    }

    public delegate void HideUnityDelegate(bool isUnityShown);

    public enum HttpMethod
    {
        GET = 0,
        POST = 1,
        DELETE = 2
    }

    public interface IAccessTokenRefreshResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IAppLinkResult : IResult
    {
        string Url { get; }

        string TargetUrl { get; }

        string Ref { get; }

        IDictionary<string, object> Extras { get; }
    }

    public interface IAppRequestResult : IResult
    {
        string RequestID { get; }

        IEnumerable<string> To { get; }
    }

    public interface IGraphResult : IResult
    {
        IList<object> ResultList { get; }

        Texture2D Texture { get; }
    }

    public interface IGroupCreateResult : IResult
    {
        string GroupId { get; }
    }

    /// <summary>
    /// Internal only; adds a CallbackId to the shared result fields.
    /// </summary>
    internal interface IInternalResult : IResult
    {
        string CallbackId { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IResult
    {
        string Error { get; }

        IDictionary<string, object> ResultDictionary { get; }

        string RawResult { get; }

        bool Cancelled { get; }
    }

    public interface IShareResult : IResult
    {
        string PostId { get; }
    }

    public delegate void InitDelegate();

    public enum OGActionType
    {
        SEND = 0,
        ASKFOR = 1,
        TURN = 2
    }

    public enum ShareDialogMode
    {
        AUTOMATIC = 0,
        NATIVE = 1,
        WEB = 2,
        FEED = 3
    }
}
