/*
 * Provides a left/right selector over strings added with AddText. It shows the entry at nowIndex
 * and enables each arrow button only when a step that way is possible. InitList must follow the
 * AddText calls, because it reads entry zero and sets the buttons from the count. SetCurrentIndex
 * jumps straight to an index and refreshes both buttons.
 */
using System;
using System.Linq;
using System.Collections;
using UnityEngine;

public class NChooseBox : MonoBehaviour
{
    int nowIndex = 0;
    ArrayList strList = new ArrayList();
    public UILabel showText;
    public UIButton leftBtn;
    public UIButton rightBtn;

    public int GetNowIndex()
    {
        return nowIndex;
    }

    public string GetNowText()
    {
        return showText.text;
    }

    public void SetCurrentIndex(int index)
    {
        // Only the upper bound is checked; with three entries, index 3 leaves the index, text and
        // buttons unchanged.
        if (index < strList.Count)
        {
            this.nowIndex = index;
            showText.text = string.Format("{0}",strList[index]);

            leftBtn.isEnabled = nowIndex > 0 ? true : false;
            rightBtn.isEnabled = nowIndex < strList.Count - 1 ? true : false;
        }

    }

    public void InitList()
    {
        nowIndex = 0;
        leftBtn.isEnabled = false;
        if (strList.Count > 1)
        {
            rightBtn.isEnabled = true;
        }
        else
        {
            rightBtn.isEnabled = false;
        }

        // InitList needs at least one entry, since it always reads strList[0].
        showText.text = string.Format("{0}",strList[nowIndex]);
    }



    public void AddText(string str)
    {
        strList.Add(str);
    }


    public void OnLeft()
    {
        if (nowIndex <= 0)
        {
            return;
        }
        if (strList.Count == 0)
        {
            return;
        }
        nowIndex--;
        // Reaching index 0 disables left. Right is always re-enabled, because a step left leaves
        // an entry to the right.
        if (nowIndex <= 0)
        {
            nowIndex = 0;
            leftBtn.isEnabled = false;
            rightBtn.isEnabled = true;
        }
        else
        {
            leftBtn.isEnabled = true;
            rightBtn.isEnabled = true;
        }
        showText.text = string.Format("{0}",strList[nowIndex]);
    }

    public void OnRight()
    {
        if (strList.Count == 0)
        {
            return;
        }
        if (nowIndex >= strList.Count - 1)
        {
            return;
        }
        nowIndex++;
        // Reaching the last index disables right. Left is always re-enabled, because a step right
        // leaves an entry to the left.
        if (nowIndex >= strList.Count - 1)
        {
            nowIndex = strList.Count - 1;
            leftBtn.isEnabled = true;
            rightBtn.isEnabled = false;
        }
        else
        {
            leftBtn.isEnabled = true;
            rightBtn.isEnabled = true;
        }

        showText.text = string.Format("{0}",strList[nowIndex]);
    }
}
