/*
 * Swaps the button's normal sprite between the two configured names based on boolean event data;
 * the button's enabled state is not changed.
 */
using UnityEngine;
using System;

public class NEventButtonEnable2 : NTreeLeaf {

    public UIButton button;
    public string normalSpriteName;
    public string disabledSpriteName;

    protected override void TreeData(string eventKey, object data)
    {
        bool isEnable = false;
        // Null or empty-string data counts as false, so the disabled sprite is shown.
        if (data != null && !data.Equals(string.Empty))
        {
            isEnable = Convert.ToBoolean(data);
        }
        string spriteName;

        if(!isEnable){
        spriteName = disabledSpriteName;
        }else{
        spriteName = normalSpriteName;
        }
        button.normalSprite = spriteName;
    }
}
