using UnityEngine;

/// <summary>
/// Tints a texture when IsGray is set, and restores white (no tint) when cleared. The texture is
/// only updated when the value actually changes.
/// </summary>
public class NEventTextureRGBChange : MonoBehaviour
{
    public UITexture m_texture;
    public Color     m_color;
    bool             m_isGray;
    public bool IsGray
    {
        get
        {
            return m_isGray;
        }
        set
        {
            if (m_isGray != value)
            {
                m_isGray = value;
                UpdateTextureRGB();
            }
        }
    }

    /// <summary>
    /// 更新颜色值
    /// </summary>
    void UpdateTextureRGB()
    {
        if (IsGray == true)
        {
            // The gray look is whatever color is set in m_color.
            m_texture.color = m_color;
        }
        else
        {
            m_texture.color = Color.white;
        }
    }
}
