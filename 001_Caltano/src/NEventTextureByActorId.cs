/*
 * Shows a hero's authorization texture for an actor id. An empty Authorization clears the texture;
 * otherwise "UITexture/" plus that name is loaded and the widget is sized to it.
 */
using UnityEngine;

public class NEventTextureByActorId : NTreeLeaf
{
    public UITexture m_Texture;

    protected override void TreeData(string eventKey, object data)
    {
        if (m_Texture == null)
        {
            return;
        }

        int actorId = System.Convert.ToInt32(data);

        NHeroInfo info = NGlobal.HeroInfoList[actorId];

        // Compares with string.Empty, so a null Authorization goes to the load branch.
        if (info.Authorization == string.Empty)
        {
            m_Texture.mainTexture = null;
        }
        else
        {
            string filename = string.Format("UITexture/{0}", info.Authorization);
            m_Texture.mainTexture = NManagerResources2.LoadOne<Texture>(filename);
            m_Texture.MakePixelPerfect();
        }
    }
}
