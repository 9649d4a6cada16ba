/*
 * Opens a lobby view from a button tap, doing nothing when that view is already on top.
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventLobbyTap : NTreeLeaf
{
    public string openViewName;

    public void ButtonTap()
    {
        List<string> viewNames = new List<string>();
        viewNames.Add("UICardPackage");
        viewNames.Add("UIStuffPackage");
        viewNames.Add("UIMession");
        viewNames.Add("UIMessionDay");
        viewNames.Add("UIConsumePackage");
        viewNames.Add("UILuaTalent");

        string topViewName = NViewContainerBase.Instance.TopViewName();
        if (topViewName != openViewName)
        {
            // From one of the listed package, mission or talent views, the target is opened as a
            // tab; from any other view, it replaces the current view.
            if (viewNames.Contains(topViewName))
            {
                NContainerLobby.Instance.TapView(openViewName);
            }
            else
            {
                NContainerLobby.Instance.ReplaceView(openViewName);
            }
        }
    }
}
