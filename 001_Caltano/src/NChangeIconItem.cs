/*
 * Drives one scrollable icon entry. LoadIcon stores the id and loads a hero texture only if none
 * is set yet. BtnChangeIcon sends an update request only when the id differs from the player's
 * current icon name; otherwise it backs out of the view and shows tip 561.
 */
using UnityEngine;

public class NChangeIconItem : MonoBehaviour {

	
    string iconId;
    [HideInInspector]
    public UIDragScrollView m_pUIDragScrollView = null;
    public UITexture icon;

    public void LoadIcon(string iconid)
    {
        iconId = iconid;
         // A texture that is already set is never replaced, so a reused item keeps its first icon.
         if(icon.mainTexture == null)
            icon.mainTexture = NManagerGame.LoadHeroIcon(iconId);
    }

    public void BtnChangeIcon()
    {
        
       
        if (!NGlobal.MGame.IconName.Equals(this.iconId))
        {
            // The player's current frame value is sent unchanged along with the new icon id.
            NRequest.UpdateIconName(iconId, NGlobal.MGame.IconKuang); 
        }
        else
        {
            NContainerLobby.Instance.BackView();
            NContainerLobby.Instance.OpenTips(561);
        }
    }

    /// <summary>
    /// Press, drag and scroll are forwarded only when a UIDragScrollView is set, so the list can
    /// scroll when touched on an item.
    /// </summary>
    protected void OnPress(bool pressed)
    {
        if (m_pUIDragScrollView != null)
        {
            m_pUIDragScrollView.OnPress(pressed);
        }
    }

    protected void OnDrag(Vector2 delta)
    {
        if (m_pUIDragScrollView != null)
        {
            m_pUIDragScrollView.OnDrag(delta);
        }
    }

    protected void OnScroll(float delta)
    {
        if (m_pUIDragScrollView != null)
        {
            m_pUIDragScrollView.OnScroll(delta);
        }
    }

}
