/*
 * Enables the button only when the event's integer price is at most the player's gold; an equal
 * amount counts as affordable.
 */
using UnityEngine;
using System;

public class NEventCheckPrice : NTreeLeaf
{
    public UIButton button;

    protected override void TreeData(string eventKey, object data)
    {
        int name = Convert.ToInt32(data);
        if (name > NGlobal.MGame.playerInfo.Gold)
        {
            button.isEnabled = false;
        }
        else
        {
            button.isEnabled = true;
        }
    }
}
