/*
 * Localizes a back button's label and offers an inspector command that applies a fixed layout.
 */
using UnityEngine;

public class NBackButton : MonoBehaviour {
    public UISprite bg;
    public UISprite arrow;
    public UILabel text;
	// Use this for initialization
    void Start()
    {
        text.text = NManagerLanguage.TextByKeyAndValue(39);
    }

    /// <summary>
    /// ContextMenu lets the layout be applied from the Inspector; the y position evaluates to -305.
    /// </summary>
    [ContextMenu("Execute")]
    public void Execute()
    {
        gameObject.transform.localPosition = new Vector3(-200, -100+-205, 0);
        bg.width = 200;
        bg.height = 70;
        bg.MakePixelPerfect();
        arrow.transform.localPosition = new Vector3(-56, 0);
        arrow.MakePixelPerfect();
        text.transform.localPosition = new Vector3(19, 0);
        text.width = 150;
        text.height = 30;
        text.fontSize = 30;
    }
}
