/*
 * Shows remaining turns as two sprite digits over a background. At start it shows RoundLimit. Each
 * event subtracts the elapsed count given as data. When fewer than 10 remain, the tens digit is
 * hidden, the units digit moves into its place and the background shrinks by one digit width. At 3
 * or fewer turns the scale and color tweens start once.
 */
using UnityEngine;

public class NEventTurnCount : NTreeLeaf
{
    public UISprite[] sprites;
    public TweenScale scale;

    public UISprite bg;

    private bool isshow;

    private int turnCount;

    private int numWidth;
    private int bgWidth;

    public string str = "ignum0";

    protected override void TreeData(string eventKey, object data)
    {
        // Data must be a boxed int holding turns used. Example: limit 20 and data 12 leave 8.
        turnCount=NContainerGame.Instance.RoundLimit-(int)data;
        ShowTurnCount();
    }

    protected override void OnStart()
    {
        base.OnStart();
        turnCount = NContainerGame.Instance.RoundLimit;

        // Digit and background widths are cached before any shrink, so the shrunken width is
        // always computed from the originals.
        numWidth = sprites[0].width;
        bgWidth = bg.width;

        ShowTurnCount();
    }

    void ShowTurnCount()
    {
        // Example: 8 gives hight 0, so only "ignum08" shows in the moved units sprite; 15 shows
        // "ignum01" and "ignum05".
        int hight = turnCount / 10;
        if (hight >= 1)
        {
            sprites[0].spriteName = string.Format("{0}{1}", str, hight);
            sprites[0].gameObject.SetActive(true);
        }
        else
        {
            sprites[0].gameObject.SetActive(false);
            sprites[1].transform.localPosition = sprites[0].transform.localPosition;
            bg.width = bgWidth - numWidth;
        }

        int low = turnCount % 10;
        sprites[1].spriteName = string.Format("{0}{1}", str, low);

        // isshow is never cleared, so the tweens are enabled only once.
        if (turnCount <= 3 && !isshow)
        {
            isshow = true;
            scale.enabled = true;
            TweenColor[] colors = gameObject.GetComponentsInChildren<TweenColor>(true);
            for (int i = 0; i < colors.Length; i++)
            { colors[i].enabled = true; }
        }
    }
}
