/*
 * Tweens a UIWidget's color between from and to in one of four styles, driven by elapsed time in
 * Update. Play resets the widget to from and sets realDuration: the full duration for the one-way
 * styles, and half of it for the ping-pong styles, so that a full round trip takes duration. Each
 * frame the style handler turns elapsedTime / realDuration into a color. It may also flip revert,
 * which makes time run backwards, or stop the tween.
 */
using UnityEngine;

public class NUITweenColor : MonoBehaviour 
{
    public enum Style
    {
        Once,
        Loop,
        PingPong,
        OncePingPong,
    }

    public Style style = Style.Once;
    public bool autoPlay = false;

    public float duration = 0f;

    public Color from = Color.white;
    public Color to = Color.white;

    bool play = false;

    float elapsedTime = 0f;
    float realDuration = 0;
    UIWidget widget = null;
    Color widgetColor = Color.white;
    /// <summary>
    /// When true, elapsedTime shrinks each frame, carrying the ping-pong styles back toward from.
    /// </summary>
    bool revert = false;

    public void Play()
    {
        play = true;
        Reset();

        switch (style)
        {
            case Style.Once:
            case Style.Loop:
                realDuration = duration;
                break;
            case Style.PingPong:
            case Style.OncePingPong:
                realDuration = duration / 2;
                break;
        }
    }

    public void Stop()
    {
        play = false;
        Reset();
    }

    private void Reset()
    {
        elapsedTime = 0;
        revert = false;

        widget.color = from;
    }

    void Start()
    {
        widget = GetComponent<UIWidget>();

        // Without a widget, or with a duration of zero or less, the component disables itself, so
        // Update never runs.
        if (widget == null)
            enabled = false;

        if (duration <= 0)
            enabled = false;

        if (autoPlay && enabled)
            Play();
    }

	void Update () 
    {
        // autoPlay runs even without Play. Start calls Play for it, so realDuration is set.
        if (autoPlay || play)
        {
            // The factor is read before time advances, so a frame can end slightly past 0 or 1
            // before a handler reacts.
            float factor = elapsedTime / realDuration;

            switch (style)
            {
                case Style.Once:
                    OnUpdateOnce(factor);
                    break;
                case Style.Loop:
                    OnUpdateLoop(factor);
                    break;
                case Style.OncePingPong:
                    OnUpdateOncePingPong(factor);
                    break;
                case Style.PingPong:
                    OnUpdatePingPong(factor);
                    break;
            }

            if (revert)
                elapsedTime -= Time.deltaTime;
            else
                elapsedTime += Time.deltaTime;

            widget.color = widgetColor;
        }
	}

    private void OnUpdateOnce(float factor)
    {
        if (factor >= 0 && factor <= 1)
        {
            widgetColor = Color.Lerp(from, to, factor);
        }
        else
        {
            // The last in-range color stays, so the widget may stop just short of to.
            Finish();
        }
    }

    private void OnUpdateLoop(float factor)
    {
        if (factor >= 0 && factor <= 1)
        {
            widgetColor = Color.Lerp(from, to, factor);
        }
        else
        {
            widgetColor = from;
            elapsedTime = 0;
        }
    }

    private void OnUpdatePingPong(float factor)
    {

        // With duration 2, realDuration is 1. The color rises toward to over about a second,
        // revert flips once the factor passes 1, the color falls back, and below 0 it flips
        // forward again.
        if (factor < 0)
        {
            revert = false;
        }
        else if (factor >= 0 && factor <= 1)
        {
            widgetColor = Color.Lerp(from, to, factor);
        }
        else
        {
            revert = true;
        }
    }

    private void OnUpdateOncePingPong(float factor)
    {
        if (factor < 0)
        {
            // Coming back below 0 ends the tween exactly on from.
            widgetColor = from;
            Finish();
        }
        else if (factor >= 0 && factor <= 1)
        {
            widgetColor = Color.Lerp(from, to, factor);
        }
        else
        {
            revert = true;
        }
    }

    private void Finish()
    {
        play = false;
    }
}
