/*
 * Builds an NChooseBox by hand, with a label and two buttons whose click delegates call its OnLeft
 * and OnRight. It then checks that clicks walk its two entries and disable the button at either
 * end.
 */
using UnityEngine;
using Xunit;

public class NChooseBoxTests
{
    private static UIButton MakeButton(NChooseBox box, string method)
    {
        UIButton button = new GameObject(method).AddComponent<UIButton>();
        // The delegate names the box's method by string, so a renamed handler fails only at run
        // time.
        EventDelegate.Add(button.onClick, new EventDelegate(box, method));
        return button;
    }

    [Fact]
    public void ClicksStepThroughTheEntriesAndTheButtonAtAnEndIsDisabled()
    {
        NChooseBox box = new GameObject("ChooseBox").AddComponent<NChooseBox>();
        box.showText = new GameObject("Text").AddComponent<UILabel>();
        box.leftBtn = MakeButton(box, "OnLeft");
        box.rightBtn = MakeButton(box, "OnRight");
        box.AddText("Easy");
        box.AddText("Hard");
        box.InitList();
        // InitList starts on the first entry, so the left button is already disabled.
        Assert.False(box.leftBtn.isEnabled);

        UICamera.Click(box.rightBtn.gameObject);
        Assert.Equal("Hard", box.showText.text);
        Assert.False(box.rightBtn.isEnabled);
        Assert.True(box.leftBtn.isEnabled);

        UICamera.Click(box.leftBtn.gameObject);
        Assert.Equal("Easy", box.GetNowText());
        Assert.Equal(0, box.GetNowIndex());
    }
}
