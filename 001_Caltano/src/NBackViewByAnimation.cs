/*
 * Calls the view container's BackView on click, but ignores clicks until a delayed Invoke sets
 * iscanclick two seconds after Awake.
 */
using UnityEngine;

public class NBackViewByAnimation : MonoBehaviour
{
    public bool iscanclick = false;
    private void Awake()
    {
        iscanclick = false;
        Invoke("DefaultTime", 2);
    }
    #region NGUI Callback

    private void OnClick()
    {
        if(!iscanclick)
        return;
        NViewContainerBase.Instance.BackView();
    }
    #endregion

    private void DefaultTime()
    {
        this.iscanclick = true;
    }
}
