/*
 * Switches a UITexture between a plain and a gray shader. Setting IsGray to a different value
 * reapplies the shader, and the context menu entry lets the same update run from the editor. In
 * gray mode, a new material is assigned with _GrayColor taken from m_gray.
 */
using UnityEngine;

public class NEventGray : MonoBehaviour 
{
    //真实物体
    public UITexture m_texture;

    public bool m_isGray = false;

    public Vector3 m_gray = new Vector3(0.2f, 0.2f, 0.2f);

    public bool IsGray
    {
        get { return m_isGray; }
        set
        {
            if (m_isGray != value)
            {
                m_isGray = value;
                UpdateShader();
            }
        }
    }

    [ContextMenu("Gray")]
    void UpdateShader()
    {
        Shader _shader = null;
        if (IsGray)
        {
            _shader = Shader.Find("Unlit/Transparent Colored Gray");
        }
        else
        {
            _shader = Shader.Find("Unlit/Transparent Colored");
        }

        if (m_texture.shader != _shader)
        {
            m_texture.shader = _shader;
        }

        //将问题的整个材质gray
        if (IsGray)
        {
            m_texture.material = new Material(_shader);
            m_texture.material.SetColor("_GrayColor", new Color(m_gray.x, m_gray.y, m_gray.z));

        }
    }

}
