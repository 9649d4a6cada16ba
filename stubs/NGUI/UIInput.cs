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

    public string defaultText
    {
        get { return mDefaultText; }
        set
        {
            mDefaultText = value;
            UpdateLabel();
        }
    }

    public string value
    {
        get { return mValue; }
        set
        {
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
