// Stand-in for NGUI's UIButtonColor: the base of UIButton, holding whether the button takes input.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
    [SerializeField] protected bool mIsEnabled = true;

    public virtual bool isEnabled
    {
        get { return enabled && mIsEnabled; }
        set { mIsEnabled = value; }
    }
}
