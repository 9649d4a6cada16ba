// Stand-in for NGUI's UIButton: on a click it calls its onClick delegates while it is enabled, and shows its normal sprite.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    public GameObject tweenTarget;

    [SerializeField] private string mNormalSprite;

    public override bool isEnabled
    {
        get { return base.isEnabled; }
        set
        {
            base.isEnabled = value;
            if (value)
            {
                SetSprite(mNormalSprite);
            }
        }
    }

    public string normalSprite
    {
        get { return mNormalSprite; }
        set
        {
            mNormalSprite = value;
            if (isEnabled)
            {
                SetSprite(value);
            }
        }
    }

    private void SetSprite(string spriteName)
    {
        if (string.IsNullOrEmpty(spriteName))
        {
            return;
        }
        GameObject target = (UnityEngine.Object)tweenTarget != (UnityEngine.Object)null ? tweenTarget : gameObject;
        UISprite sprite = target.GetComponent<UISprite>();
        if ((UnityEngine.Object)sprite != (UnityEngine.Object)null)
        {
            sprite.spriteName = spriteName;
        }
    }

    protected virtual void OnClick()
    {
        if (isEnabled)
        {
            EventDelegate.Execute(onClick);
        }
    }
}
