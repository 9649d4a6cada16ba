/*
 * Deactivates the assigned GameObject when this NGUI widget is clicked.
 */
using UnityEngine;

public class NBackViewActive : MonoBehaviour
{
    public GameObject obj;


    #region NGUI Callback

    private void OnClick()
    {
        obj.SetActive(false);
    }
    #endregion
}
