/*
 * Shows a countdown in seconds with sprite digits: one sprite for minutes and two for the seconds.
 * At 30 seconds or less it enables the scale tween and child color tweens once; above 30 the color
 * tweens are disabled again. Example: 95 shows "ignum01", "ignum03", "ignum05".
 */
using UnityEngine;

public class NEventTimer : NTreeLeaf
{
    public UISprite[] sprites;
    public TweenScale scale;

    private bool isshow;

    private TweenColor[] colors;

    public string str="ignum0";

    protected override void TreeData(string eventKey, object data)
    {
        // Data must be a boxed int; the unboxing cast throws for any other type.
        int time=(int)data;

        int minute = time / 60;
        sprites[0].spriteName = string.Format("{0}{1}", str, minute);
        int second = time % 60;
        sprites[1].spriteName = string.Format("{0}{1}", str, second / 10);
        sprites[2].spriteName = string.Format("{0}{1}", str, second % 10);

        // isshow is never reset, so the scale tween is enabled only the first time the timer drops
        // to 30.
        if (time <= 30 && !isshow)
        {
            isshow = true;
            scale.enabled = true;
            for (int i = 0; i < colors.Length; i++)
            { colors[i].enabled = true; }
        }
        else if (time > 30)
        {
            for (int i = 0; i < colors.Length; i++)
            { colors[i].enabled = false; }
        }
    }

    protected override void OnStart()
    {
        base.OnStart();
        // Color tweens are collected once here, including inactive children, so TreeData can
        // toggle them without searching again.
        colors = gameObject.GetComponentsInChildren<TweenColor>(true);
        for (int i = 0; i < colors.Length; i++)
        { colors[i].enabled = false; }
    }
}
