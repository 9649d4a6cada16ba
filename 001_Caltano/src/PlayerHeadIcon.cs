/*
 * Fills a head icon with a texture, a frame sprite and optional level and VIP labels. The player
 * version loads a hero icon; the guild version loads a stuff icon and never touches the VIP label.
 */
using UnityEngine;

public class PlayerHeadIcon : MonoBehaviour 
{
    [NoToLua]
	public UITexture playerIcon;
    [NoToLua]
    public UISprite iconKuang;
    [NoToLua]
    public UILabel m_levelLabel;

    [NoToLua]
    public UILabel vipLvLabel;

    public void SetPlayerHeadIcon(string iconName, string KuangName, int level = 0, int vipLv=-1)
    {
        playerIcon.mainTexture = NManagerGame.LoadHeroIcon(iconName);
        iconKuang.spriteName = KuangName;
        if (m_levelLabel != null)
        {
            // Level 0, the default, hides the level label; any other value shows it with that
            // number.
            if (!level.Equals(0))
            {
                m_levelLabel.gameObject.SetActive(true);
                m_levelLabel.text = level.ToString();
            }
            else
            {
                m_levelLabel.gameObject.SetActive(false);
            }
        }
        if (vipLvLabel != null)
        {
            // -1, the default, blanks the VIP label rather than hiding it; any other value is
            // shown as text.
            if (!vipLv.Equals(-1))
            {
                vipLvLabel.text = vipLv.ToString();
            }
            else
            {
                vipLvLabel.text = string.Empty;
            }
        }
    }
    public void SetGuildIcon(string iconName, string KuangName, int level = 0)
    {
        playerIcon.mainTexture = NManagerGame.LoadStuffIcon(iconName);
        iconKuang.spriteName = KuangName;
        if (m_levelLabel != null)
        {
            if (!level.Equals(0))
            {
                m_levelLabel.gameObject.SetActive(true);
                m_levelLabel.text = level.ToString();
            }
            else
            {
                m_levelLabel.gameObject.SetActive(false);
            }
        }
    }
}
