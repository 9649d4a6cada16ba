// Stand-in for the store's in-app billing (the Play store that the game's NGooglePay plugin reaches): a
// purchase is answered as the store answers it, by the platform's PurchaseHandle message
// ("productId=..&data=..&code=..&ext=.."). It answers unpaid (the purchase cancelled, no receipt);
// only a test's own call to AnswerPaid makes it answer paid, with a receipt token.
using System;
using UnityEngine;

public static class GooglePlayBilling
{
    private static bool s_paid;

    // For tests only: the next purchases are answered paid (true) or unpaid (false, the default).
    public static void AnswerPaid(bool paid)
    {
        s_paid = paid;
    }

    public static void Purchase(string productId, string ext)
    {
        int code = s_paid ? (int)EProductResult.Success : (int)EProductResult.Canel;
        string data = s_paid ? "token-" + Guid.NewGuid().ToString("N") : string.Empty;
        Debug.Log("GooglePlayBilling: purchase of " + productId + " answered " + (s_paid ? "paid" : "unpaid") + " (code " + code + ")");
        NManagerPlatform.Instance.gameObject.SendMessage("PurchaseHandle",
            "productId=" + productId + "&data=" + data + "&code=" + code + "&ext=" + ext, SendMessageOptions.RequireReceiver);
    }
}
