/*
 * Shows a currency reward as a texture icon with an optional count, and lets callers recolor,
 * regrade or gray it.
 */
using com.norbelio.common.proto.client;
using NORBELIO;
using UnityEngine;


/// <summary>
/// 奖励物品的控件
/// </summary>
public class NUICurrencyItem : MonoBehaviour
{
    public UITexture iconSprite;
    public UILabel m_countLabel;
    public NEventShader m_shader;

    /// <summary>
    /// Found lazily in SetCurrencyIcon, so SetQuality does nothing until that method has run once
    /// and found a sprite.
    /// </summary>
    private UISprite m_quality;

    /// <summary>
    /// 设置奖励信息
    /// </summary>
    /// <param name="awardType"></param>
    /// <param name="count"></param>
    public void SetCurrencyIcon(CommonAwardType awardType,int count)
    {
        // A count of 3 shows x3; zero or below hides the label.
        if (count > 0)
        {
            m_countLabel.gameObject.SetActive(true);
            m_countLabel.text = string.Format("x{0}", count);
        }
        else
        {
            m_countLabel.gameObject.SetActive(false);
        }



        //设置图标，背景颜色
        iconSprite.mainTexture = NManagerGame.LoadCurrencyIcon(awardType);

        if(m_quality == null)
            m_quality = this.gameObject.GetComponentInChildren<UISprite>();

        // Only a sprite named iconQuality is overwritten with the fixed frame; any other sprite
        // found is cached but left unchanged.
        if (m_quality != null && m_quality.name == "iconQuality")
        {
            m_quality.spriteName = "c2bgq40";
        }
    }

    public void SetQuality(string name)
    {
        if (m_quality != null)
        {
            m_quality.spriteName = name;
        }
    }

    public void SetCountColor(Color color)
    {
        m_countLabel.color = color;
    }

    /// <summary>
    /// Returns the currency name from the game data; nothing on the widget changes.
    /// </summary>
    public string SetCurrencyName(CommonAwardType awardType)
    {
        return NGlobal.MGame.GetCurrencyName(awardType);
    }

	/// <summary>
    /// 置灰
	/// </summary>
	/// <param name="_isGray"></param>
    public void SetIconShader(bool _isGray)
    {
        if (m_shader == null) return;
        m_shader.IsGray = _isGray;
    }
}
