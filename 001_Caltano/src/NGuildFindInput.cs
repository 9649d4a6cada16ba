/*
 * Meant to run on input change: empty text shows only the refresh button, while any text shows
 * find and cancel and hides refresh.
 */
using UnityEngine;

public class NGuildFindInput : MonoBehaviour {
    public UIInput textInput;
    public UIButton refrushBtn;
    public UIButton findBtn;
    public UIButton cancelBtn;

    public void TextChange(){
        bool isNull = textInput.value == string.Empty;
        findBtn.gameObject.SetActive(!isNull);
        refrushBtn.gameObject.SetActive(isNull);
        cancelBtn.gameObject.SetActive(!isNull);
    }
}
