// Stand-in for NGUI's UIAtlas: a material and the list of sprites cut from its texture.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
    public List<UISpriteData> spriteList = new List<UISpriteData>();

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        for (int i = 0; i < spriteList.Count; i++)
        {
            if (spriteList[i] != null && spriteList[i].name == name)
            {
                return spriteList[i];
            }
        }
        return null;
    }
}
