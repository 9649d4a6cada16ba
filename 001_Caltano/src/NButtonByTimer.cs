/*
 * Turns an NGUI button into a cooldown button. A click disables it for defaultTime seconds while
 * the label shows text key 905 formatted with the whole seconds left. When the time runs out it
 * re-enables the button and restores the label's own text key. IsBreak ties the ready flag to the
 * button's isEnabled, so the button is clickable exactly when no countdown runs.
 */
using UnityEngine;
/// <summary>
/// 有button来制作的倒计时按钮
/// </summary>
public class NButtonByTimer : MonoBehaviour
{
    public UIButton btnObject;
    public UILabel btnLabel;

    public float defaultTime = 5f;

    #region private
    private bool isbreak;
    private float curTime;
    #endregion

    #region protected
    protected bool IsBreak
    {
        get { return isbreak; }
        set
        {
            isbreak = value;
            btnObject.isEnabled = isbreak;
        }
    }
    #endregion

    void OnEnable()
    {
        IsBreak = true;
        int textid = 0;
        // A textKey that isn't numeric leaves textid at 0.
        int.TryParse(btnLabel.textKey, out textid);
        btnLabel.text = NManagerLanguage.TextByKeyAndValue(textid);
    }

    void OnClick()
    {
        if (IsBreak)
        {
            IsBreak = false;
            curTime = defaultTime;
            btnLabel.text = NManagerLanguage.TextByKeyAndValue(905, (int)curTime);
        }
    }

    void Update()
    {
        if (IsBreak)
            return;
        curTime -= Time.deltaTime;
        if (curTime <= 0)
        {
            curTime = 0;
            IsBreak = true;
            int textid = 0;
            int.TryParse(btnLabel.textKey, out textid);
            btnLabel.text = NManagerLanguage.TextByKeyAndValue(textid);
        }
        else
        {
            // The cast truncates, so 4.7 seconds left shows 4 and the last partial second shows 0.
            btnLabel.text = NManagerLanguage.TextByKeyAndValue(905, (int)curTime);
        }
    }
}
