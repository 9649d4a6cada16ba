using UnityEngine;

/// <summary>
/// Loads a texture named by the event data into a UITexture, either from the overseas loader or the
/// normal resource loader, and optionally resizes the widget to the texture.
/// </summary>
public class NEventTexture : NTreeLeaf
{
    public UITexture m_texture;
    public bool MakePixelPerfect;
    public bool IsOverseasLoad;

    protected override void TreeData(string eventKey, object data)
    {
        if (m_texture == null)
        {
            return;
        }

        // The name is null when data is not a string.
        string uiTextureResName = data as string;

        if (IsOverseasLoad)
        {
            m_texture.mainTexture = NManagerResources2.LoadOverseasOne(uiTextureResName, true) as Texture;
        }
        else
        {
            m_texture.mainTexture = NManagerResources2.Load<Texture>(uiTextureResName);
        }

        if (MakePixelPerfect)
        {
            // MakePixelPerfect resizes the widget to the texture's native size.
            m_texture.MakePixelPerfect();
        }
    }
}
