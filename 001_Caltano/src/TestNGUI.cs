/*
 * Logs the name of each NGUI event message it receives on its object. This traces which input
 * callbacks fire and in what order: press and release, click, drag start, drag, drop and drag end,
 * hover, select, key and scroll.
 */
using UnityEngine;  
  
public class TestNGUI : MonoBehaviour   
{  
    public void OnDrop()
    {
        Debug.Log("OnDrop");
    }
    public void OnDoubleClick()
    {
        Debug.Log("OnDoubleClick");
    }
    public void OnClick()  
    {  
        Debug.Log("OnClick");  
    }  
    public void OnSelect()
    {
        Debug.Log("OnSelect");
    }
    public void OnDragOut()
    {
        Debug.Log("OnDragOut");
    }  
    //① 手指滑动时持续触发(第一下手指轻触, 也会触发)  
    public void OnDrag()
    {
        Debug.Log("OnDrag");
    }
    //④OnDragEnd,如果没有OnDrop之前为false,一般情况下先执行OnDragStart,再执行OnDrag(可执行多次),然后 执行OnDrop,最后执行OnDragEnd
    public void OnDragEnd()
    {
        Debug.Log("OnDragEnd");
    }
    /// <summary>
    /// Logs when a dragged object passes over this one.
    /// </summary>
    public void OnDragOver()
    {
        Debug.Log("OnDragOver");
    }

    //③只会在开始拖动(手指按下屏幕, 开始拖动以前是不会触发的)  
    public void OnDragStart()
    {
        Debug.Log("OnDragStart");
    }  
    //Press()isPressed==true，在手指按下;Press()isPressed==false,在手指抬起。一般情况下按压抬起Press(false)会在，OnClick()之前完成
    public void OnPress(bool isPressed)
    {
        // The flag separates the finger-down call from the finger-up call, so each gets its own
        // log text.
        if (isPressed)
        {
            Debug.Log("OnPress~~~true");
        }
        else
        {
            Debug.Log(("OnPress~~~false"));
        }
    }
    public void OnKey()
    {
        Debug.Log("OnKey");
    }
    public void OnHover()
    {
        Debug.Log("OnHover");
    }
    public void OnScroll()
    {
        Debug.Log("OnScroll");
    }  
}
