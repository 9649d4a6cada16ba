/*
 * Extends the shared Facebook callback handler with three mobile completion callbacks, each
 * receiving a string message.
 */
namespace Facebook.Unity.Mobile
{
    internal interface IMobileFacebookCallbackHandler : IFacebookCallbackHandler
    {
        void OnRefreshCurrentAccessTokenComplete(string message);
        void OnAppInviteComplete(string message);
        void OnFetchDeferredAppLinkComplete(string message);
    }
}
