/*
 * Calls the shared view container's BackView when this widget is clicked.
 */
using UnityEngine;

public class NBackView : MonoBehaviour {

    #region NGUI Callback

    private void OnClick()
    {
        NViewContainerBase.Instance.BackView();
    }
    #endregion

}
