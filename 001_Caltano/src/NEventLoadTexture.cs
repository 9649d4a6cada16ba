/*
 * Loads a texture by path into a UITexture, using the overseas loader when IsHandeOverseas is set
 * and the generic loader otherwise.
 */
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class NEventLoadTexture : MonoBehaviour
{
    public UITexture m_texture;
    public bool IsHandeOverseas = false;
    public string ResourcePath = string.Empty;

    public void Event(string path)
    {
        if (m_texture != null)
        {
            if(IsHandeOverseas)
            {
                m_texture.mainTexture = NManagerResources2.LoadOverseasOne(path, true) as Texture;
            }
            else
            {
                m_texture.mainTexture = NManagerResources2.Load<Texture>(path);
            }
        }
    }

    /// <summary>
    /// Falls back to the UITexture on the same object, then loads ResourcePath once on wake.
    /// </summary>
    void Awake()
    {
        if (m_texture == null)
        {
            m_texture = this.GetComponent<UITexture>();
        }
        Event(ResourcePath);
    }
}
