/*
 * Implements the NChannel contract for a channel that needs no platform SDK. Login always reports
 * success, most queries return fixed false or empty values, and most UI and account hooks do
 * nothing. The channel id still comes from NManagerPlatform, and Exit forwards to its back-key
 * handling. Pay with a product id first creates a purchase order through NRequest. Inside that
 * request's callback it submits a fixed receipt literal for the product and reports success
 * without waiting for the receipt reply.
 */
using UnityEngine;
using System;
using com.norbelio.common.proto.client;

public class NEditorChannel : NChannel
{
    public NEditorChannel() {
        
    }

    /// <summary>
    /// Keeps no reference to the passed MonoBehaviour; nothing is set up here.
    /// </summary>
    public void Init(MonoBehaviour gameObject) {}

    /// <summary>
    /// The result is ignored, because both Pay overloads report straight to their own delegate.
    /// </summary>
    public void HandlePay(EProductResult results){}
    
    /// <summary>
    /// Reads the id from NManagerPlatform on every call and logs it. A null or empty id is logged
    /// as an error but is still returned unchanged.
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
    /// The name is the id itself; if ChannelId returns null, ToString throws.
    /// </summary>
    public string ChannelName() {
        return ChannelId().ToString();
    }
    
    /// <summary>
    /// Stays false even after Login has reported success, since no login state is kept.
    /// </summary>
    public bool IsLogined() {
        return false;
    }
    
    /// <summary>
    /// Invokes the callback synchronously with true, so the caller's continuation runs before Login
    /// returns.
    /// </summary>
    public void Login(Callback<bool> callback) {
        callback.Invoke(true);
    }

    public void Logout() {}

    /// <summary>
    /// Exiting is left entirely to NManagerPlatform's back-key handling.
    /// </summary>
    public void Exit() {

        NManagerPlatform.Instance.KeyBack();
    }

    public void ShowToolBar() {}

    public void HideToolBar() {}
    
    public void AccountSwitch() {}

    public void EnterPlatform() {}

    public bool SupportPlatform() {
        return false;
    }
    

    public void SubmitLoginGameRole(int dataType) {}

    public bool IsFunctionSupported(string functionName) {
        return false;
    }

    public void CallFunc(string functionName) {}

    /// <summary>
    /// Returns the same fixed literal on every call. It has no link to the ids that CreateOrderId
    /// builds for Pay.
    /// </summary>
    public string OrderId() {
        return "PB500415062414453311027";
    }

    public string Ext() {
        return  string.Empty;
    }

    public string UserId() {
        return string.Empty;
    }

    public bool IsGuest() {
        return false;
    }

    /// <summary>
    /// Builds "zone-userId-guid". For example, zone 3 and user 1001 give "3-1001-" followed by a
    /// fresh GUID, so repeated purchases by one player get distinct ids.
    /// </summary>
    private string CreateOrderId() {
        string orderId = string.Format("{0}-{1}-{2}",
                                       NGlobal.MGame.GamePackage.ZoneID,
                                       NGlobal.MGame.playerInfo.UserId,
                                       Guid.NewGuid().ToString());
        return orderId;
    }

    /// <summary>
    /// Success is reported only from inside the order-creation callback. If that callback never
    /// runs, payDelegate is never invoked.
    /// </summary>
    public void Pay(string productId, NManagerChannel.PayDelegate payDelegate) {
        string orderId = CreateOrderId();
        NRequest.CreatePurchaseOrder(orderId, productId, () => {
				// Fixed receipt literal in the platform's receipt text format, sent unchanged
				// whatever the product.
				string _recepit = "{\n\t\"signature\" = \"AzHXiA15tYxldL3RX/Z2AL0BptQhHNbwxXhQidDEvi2faHyb6vPpWRFEvRtXt3aCVRGXmxpXUiD8RI5uCwBcCZ3sXhH6GzxA8ZiUgPqIEkJqN0MmLeYZWy6ix1Wbrgi0U3zTtMsMOhWW5ay/tkxCqJqmCdwA3R4OTAv4OJzmV4CYzzby1GEo7rPYnnjCxGf3/tpB8pogaTpA+VnCzrpsvXb9T1VCcsiW/sJQpZCUp7kvJ7L09FnPasrlf6Y/C0ndGqBMVWuVs+5L0VlwJ6w0HtSKOtaTSNRfO/W6HbMRjLuLASJrfkQVThjfYi18fAKfVCRFLj3BIpD+YI/wiqnFjMgAAAWAMIIFfDCCBGSgAwIBAgIIDutXh+eeCY0wDQYJKoZIhvcNAQEFBQAwgZYxCzAJBgNVBAYTAlVTMRMwEQYDVQQKDApBcHBsZSBJbmMuMSwwKgYDVQQLDCNBcHBsZSBXb3JsZHdpZGUgRGV2ZWxvcGVyIFJlbGF0aW9uczFEMEIGA1UEAww7QXBwbGUgV29ybGR3aWRlIERldmVsb3BlciBSZWxhdGlvbnMgQ2VydGlmaWNhdGlvbiBBdXRob3JpdHkwHhcNMTUxMTEzMDIxNTA5WhcNMjMwMjA3MjE0ODQ3WjCBiTE3MDUGA1UEAwwuTWFjIEFwcCBTdG9yZSBhbmQgaVR1bmVzIFN0b3JlIFJlY2VpcHQgU2lnbmluZzEsMCoGA1UECwwjQXBwbGUgV29ybGR3aWRlIERldmVsb3BlciBSZWxhdGlvbnMxEzARBgNVBAoMCkFwcGxlIEluYy4xCzAJBgNVBAYTAlVTMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEApc+B/SWigVvWh+0j2jMcjuIjwKXEJss9xp/sSg1Vhv+kAteXyjlUbX1/slQYncQsUnGOZHuCzom6SdYI5bSIcc8/W0YuxsQduAOpWKIEPiF41du30I4SjYNMWypoN5PC8r0exNKhDEpYUqsS4+3dH5gVkDUtwswSyo1IgfdYeFRr6IwxNh9KBgxHVPM3kLiykol9X6SFSuHAnOC6pLuCl2P0K5PB/T5vysH1PKmPUhrAJQp2Dt7+mf7/wmv1W16sc1FJCFaJzEOQzI6BAtCgl7ZcsaFpaYeQEGgmJjm4HRBzsApdxXPQ33Y72C3ZiB7j7AfP4o7Q0/omVYHv4gNJIwIDAQABo4IB1zCCAdMwPwYIKwYBBQUHAQEEMzAxMC8GCCsGAQUFBzABhiNodHRwOi8vb2NzcC5hcHBsZS5jb20vb2NzcDAzLXd3ZHIwNDAdBgNVHQ4EFgQUkaSc/MR2t5+givRN9Y82Xe0rBIUwDAYDVR0TAQH/BAIwADAfBgNVHSMEGDAWgBSIJxcJqbYYYIvs67r2R1nFUlSjtzCCAR4GA1UdIASCARUwggERMIIBDQYKKoZIhvdjZAUGATCB/jCBwwYIKwYBBQUHAgIwgbYMgbNSZWxpYW5jZSBvbiB0aGlzIGNlcnRpZmljYXRlIGJ5IGFueSBwYXJ0eSBhc3N1bWVzIGFjY2VwdGFuY2Ugb2YgdGhlIHRoZW4gYXBwbGljYWJsZSBzdGFuZGFyZCB0ZXJtcyBhbmQgY29uZGl0aW9ucyBvZiB1c2UsIGNlcnRpZmljYXRlIHBvbGljeSBhbmQgY2VydGlmaWNhdGlvbiBwcmFjdGljZSBzdGF0ZW1lbnRzLjA2BggrBgEFBQcCARYqaHR0cDovL3d3dy5hcHBsZS5jb20vY2VydGlmaWNhdGVhdXRob3JpdHkvMA4GA1UdDwEB/wQEAwIHgDAQBgoqhkiG92NkBgsBBAIFADANBgkqhkiG9w0BAQUFAAOCAQEADaYb0y4941srB25ClmzT6IxDMIJf4FzRjb69D70a/CWS24yFw4BZ3+Pi1y4FFKwN27a4/vw1LnzLrRdrjn8f5He5sWeVtBNephmGdvhaIJXnY4wPc/zo7cYfrpn4ZUhcoOAoOsAQNy25oAQ5H3O5yAX98t5/GioqbisB/KAgXNnrfSemM/j1mOC+RNuxTGf8bgpPyeIGqNKX86eOa1GiWoR1ZdEWBGLjwV/1CKnPaNmSAMnBjLP4jQBkulhgwHyvj3XKablbKtYdaG6YQvVMpzcZm8w7HHoZQ/Ojbb9IYAYMNpIr7N4YtRHaLSPQjvygaZwXG56AezlHRTBhL8cTqA==\";\n\t\"purchase-info\" = \"ewoJIm9yaWdpbmFsLXB1cmNoYXNlLWRhdGUtcHN0IiA9ICIyMDE3LTAyLTE5IDIyOjMwOjM5IEFtZXJpY2EvTG9zX0FuZ2VsZXMiOwoJInB1cmNoYXNlLWRhdGUtbXMiID0gIjE0ODc1NzIyMzk3NjQiOwoJInVuaXF1ZS1pZGVudGlmaWVyIiA9ICJjN2I5NzIyZWVjYmJiNjI1MDQ4YzZlYWEwYzFiNmFmZWMyZDkzZTIzIjsKCSJvcmlnaW5hbC10cmFuc2FjdGlvbi1pZCIgPSAiMzAwMDAyOTA0MzYzODgiOwoJImJ2cnMiID0gIjEuMC42LjUyMjY1IjsKCSJhcHAtaXRlbS1pZCIgPSAiMTA5Mzc3NDc5MiI7CgkidHJhbnNhY3Rpb24taWQiID0gIjMwMDAwMjkwNDM2Mzg4IjsKCSJxdWFudGl0eSIgPSAiMSI7Cgkib3JpZ2luYWwtcHVyY2hhc2UtZGF0ZS1tcyIgPSAiMTQ4NzU3MjIzOTc2NCI7CgkidW5pcXVlLXZlbmRvci1pZGVudGlmaWVyIiA9ICIyQjQ3MTkxNy1DRDY2LTQxNjMtQjhCNC0xNjI0ODg5NzU1NkYiOwoJIml0ZW0taWQiID0gIjExNzY3OTc4MTkiOwoJInZlcnNpb24tZXh0ZXJuYWwtaWRlbnRpZmllciIgPSAiODIwNTEwMTQzIjsKCSJwcm9kdWN0LWlkIiA9ICJoeXBlcmhlcm9lczE5IjsKCSJwdXJjaGFzZS1kYXRlIiA9ICIyMDE3LTAyLTIwIDA2OjMwOjM5IEV0Yy9HTVQiOwoJIm9yaWdpbmFsLXB1cmNoYXNlLWRhdGUiID0gIjIwMTctMDItMjAgMDY6MzA6MzkgRXRjL0dNVCI7CgkiYmlkIiA9ICJjb20ubmttLmtwLmh3IjsKCSJwdXJjaGFzZS1kYXRlLXBzdCIgPSAiMjAxNy0wMi0xOSAyMjozMDozOSBBbWVyaWNhL0xvc19BbmdlbGVzIjsKfQ==\";\n\t\"pod\" = \"3\";\n\t\"signing-status\" = \"0\";\n}";

                // An empty signature accompanies the receipt.
                string _signature = string.Empty;
				// The reply flag goes to an empty handler, so the outcome of the receipt
				// submission never reaches payDelegate.
				NRequest.ProductReceipt(
					productId,
					_recepit,
					_signature,
					(bool canSume) => {
						                
					});
                // Runs right after ProductReceipt is sent, not when it answers, so the caller sees
                // Success whatever the receipt reply is.
                payDelegate(EProductResult.Success);
                return;
            });
    }

    /// <summary>
    /// Reports success at once, without creating an order or contacting the server.
    /// </summary>
    public void Pay(NManagerChannel.PayDelegate payDelegate){
         payDelegate(EProductResult.Success);    
    }

    public void UserExternalCall(string msg) {
        
    }

    public void IAPExternalCall(string msg) {
        
    }

    /// <summary>
    /// The callback is never invoked, so a caller waiting on a binding result gets no answer.
    /// </summary>
    public void BindingAccount(Callback<bool, string> callback){}
    
}
