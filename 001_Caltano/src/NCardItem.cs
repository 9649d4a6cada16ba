/*
 * Holds a card's background sprite, icon sprite and item texture.
 */
using UnityEngine;

public class NCardItem : MonoBehaviour {
    public UISprite iconbg;
    public UISprite icon;
    public UITexture itemicon;

}
