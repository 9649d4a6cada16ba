// Stand-in for NGUI's UIInput: keeps the typed value, shows it (or the default text) on its label, and calls onChange when the value changes and onSubmit on Submit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public enum Validation
    {
        None,
        Integer,
        Float,
        Alphanumeric,
        Username,
        Name,
    }

    public UILabel label;
    public Validation validation = Validation.None;
    public int characterLimit = 0;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] private string mValue = "";
    [SerializeField] private string mDefaultText = "";

    private bool mInited;

    public string defaultText
    {
        get
        {
            Init();
            return mDefaultText;
        }
        set
        {
            Init();
            mDefaultText = value;
            UpdateLabel();
        }
    }

    public string value
    {
        get { return mValue; }
        set
        {
            Init();
            string v = value ?? "";
            if (mValue == v)
            {
                return;
            }
            mValue = v;
            UpdateLabel();
            EventDelegate.Execute(onChange);
        }
    }

    private void Start()
    {
        Init();
        UpdateLabel();
    }

    // Until a default text is given, the label's own text (its placeholder) is the default text.
    private void Init()
    {
        if (mInited)
        {
            return;
        }
        mInited = true;
        if (string.IsNullOrEmpty(mDefaultText) && (UnityEngine.Object)label != (UnityEngine.Object)null)
        {
            mDefaultText = label.text;
        }
    }

    public void Submit()
    {
        EventDelegate.Execute(onSubmit);
    }

    private void UpdateLabel()
    {
        if ((UnityEngine.Object)label != (UnityEngine.Object)null)
        {
            label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
        }
    }
}
