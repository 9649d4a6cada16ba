/*
 * Hides or disables part of the UI when the client config state for IAP is true, as IsReview
 * reports. Start makes this check once per component. Handle acts according to m_reviewType: it
 * deactivates the GameObject, disables the UISprite, UIButton or UITexture on it, or sets a
 * UIWidget's alpha to 0. A warning is logged when the needed component is missing or no case
 * matches. Subclasses can override Start or Handle.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventAppStore : MonoBehaviour
{
    public EReviewType m_reviewType;

    protected bool IsReview()
    {
        return NGlobal.MGame.ClientConfigState(ClientConfigType.IAP);
    }

    protected virtual void Start()
    {
        if (IsReview())
        {
            Handle();
        }
    }

    protected virtual void Handle()
    {
        bool success = false;

        // success stays false for the default case and whenever GetComponent finds nothing.
        switch(m_reviewType)
        {
        case EReviewType.Object:
            success = true;
            gameObject.SetActive(false);
            break;
        case EReviewType.Sprite:
            UISprite sprite = GetComponent<UISprite>();
            if(sprite != null)
            {
                success = true;
                sprite.enabled = false;
            }
            break;
        case EReviewType.Alpha:
            UIWidget widget = GetComponent<UIWidget>();
            if(widget != null)
            {
                success = true;
                widget.alpha = 0f;
            }
            break;
        case EReviewType.Button:
            UIButton btn = GetComponent<UIButton>();
            if(btn != null)
            {
                success = true;
                btn.enabled = false;
            }
            break;
        case EReviewType.Texture:
            UITexture tex = GetComponent<UITexture>();
            if(tex != null)
            {
                success = true;
                tex.enabled = false;
            }
            break;
        default:
            break;
        }

        if(!success)
        {
            NDebug.LogWarning("AppStore Review : {0} not active!", this.gameObject.name);
        }
    }

}
