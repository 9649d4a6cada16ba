/*
 * Switches every half-window sprite between a normal and a gray name together.
 */
using UnityEngine;

public class NSetTrialWindows :MonoBehaviour
{
    public UISprite[] HalfWindows = new UISprite[2];
    string windowNameGray = "c2bg58h";
    string windowNameNom = "c2bg58";

    public void SetWindows(bool isOpen)
    {
        // true gives the normal sprite and false the gray one.
        string name = isOpen ? windowNameNom : windowNameGray;
        for (int i = 0; i < HalfWindows.Length; i++)
        {
            HalfWindows[i].spriteName = name;
        }
    }
}
