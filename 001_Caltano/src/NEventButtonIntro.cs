using UnityEngine;

/// <summary>
/// 按钮引导事件
/// </summary>
public class NEventButtonIntro : MonoBehaviour {

    public int IntroId
    {
        get;
        set;
    }

    /// <summary>
    /// 按下事件，按钮的压下事件
    /// </summary>
    /// <param name="pressed"></param>
    void OnPress(bool pressed)
    {
        // Completes the tutorial step on press down, not on release.
        if (pressed)
        {
            NGlobal.MIntro.CompleteIntro(IntroId);
        }
    }
}
