/*
 * Sets the sprite name to the pushed string, assigning only when it differs from the current name.
 */
using UnityEngine;

public class NeventPlayerIconKuang : NTreeLeaf {

    public UISprite iconKuang;

    protected override void TreeData(string eventKey, object data){
        string iconKua = data as string;
        if (iconKuang.spriteName != iconKua) {
            iconKuang.spriteName = iconKua;
        }
    }
}
