/// <summary>
/// Two-state tab button: setting State shows the active or the inactive child object and, when a
/// label is present, restyles it with an outline, plus one text and outline colour pair for
/// selected and another for unselected. In English the font size becomes 22, and a non-positive
/// height is replaced by the font size, e.g. height 0 becomes 24 or 22. A click also triggers the
/// global intro after the base click handling.
/// </summary>
public class NUIWidgetTab : NUIWidget
{
    public UnityEngine.GameObject m_pActive;

    public UnityEngine.GameObject m_pInactive;

    public UILabel m_Label;

    public int fontSize = 24;

    public int height;

    protected bool m_bState;

    public virtual bool State
    {
        set
        {
            this.m_bState = value;
            this.m_pActive.SetActive(this.m_bState);
            this.m_pInactive.SetActive(!this.m_bState);
            if (this.m_Label != null)
            {
                if (NGameConfig.Language == ESystemLanguage.English)
                {
                    this.fontSize = 22;
                }
                this.m_Label.effectStyle = UILabel.Effect.Outline;
                this.height = ((this.height <= 0) ? this.fontSize : this.height);
                this.m_Label.height = this.height;
                this.m_Label.fontSize = this.fontSize;
                if (value)
                {
                    this.m_Label.color = UnityEngine.Color.white;
                    this.m_Label.effectColor = new UnityEngine.Color(0.43529412f, 0.20784314f, 0.17254902f);
                    return;
                }
                this.m_Label.color = new UnityEngine.Color(0.8745098f, 0.79607844f, 0.69803923f);
                this.m_Label.effectColor = new UnityEngine.Color(0.2627451f, 0.21176471f, 0.2f);
            }
        }
    }

    protected override void OnClick()
    {
        base.OnClick();
        NGlobal.MIntro.TriggerIntro();
    }
}
