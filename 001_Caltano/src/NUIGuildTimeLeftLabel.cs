/*
 * Shows a countdown as HH:MM:SS, optionally after a header text. With bAutoRun set, Update
 * subtracts frame time and refreshes the label every 10th frame. Focus changes subtract the
 * wall-clock time spent away. SetLeftTime replaces the value and redraws at once.
 */
using UnityEngine;
using System;

public class NUIGuildTimeLeftLabel : MonoBehaviour {

    public UILabel timeLabel;
    public string headText = string.Empty;
    private bool hideHeadText;

    public bool bAutoRun = true;

    private float leftSeconds;

    private int skipFrame = 0;


    DateTime timeRecord = DateTime.Now;


	// Use this for initialization
	void Start () {
	
	}

    void OnApplicationFocus(bool hasFocus)
    {
        if (hasFocus )
        {
            // The time away is subtracted on regaining focus, even when auto run is off.
            leftSeconds -= (float)DateTime.Now.Subtract(timeRecord).TotalSeconds;
            
        }
        else
        { 
            // Losing focus only records the moment; the subtraction happens when focus returns.
            timeRecord = DateTime.Now;
        }
    }
	
	// Update is called once per frame
	void Update () {

        if ( !bAutoRun)
        {
            return;
        }
        leftSeconds -= Time.deltaTime;

        skipFrame++;

        if (skipFrame % 10 != 0)
            return;

        UpdateTimeLabel();
    }

    public void SetAutoRun(bool autorun)
    {
        bAutoRun = autorun;
    }

    public void SetHeadText( string headtext )
    {
        headText = headtext;
    }

    public void SetLeftTime( int seconds )
    {
        leftSeconds = seconds;
        UpdateTimeLabel();
    }

    public void HideHeadText( bool hide )
    {
        hideHeadText = hide;
    }

    public void UpdateTimeLabel()
    {
        string str = null;
        // Zero or negative time shows 00:00:00 and clamps the stored value to 0.
        if (leftSeconds <= float.Epsilon)
        {
            if (!hideHeadText && !headText.Equals(string.Empty))
            {
                str = string.Format("{3}: {0:D2}:{1:D2}:{2:D2}", 0,0,0,headText);
            }
            else
            { 
                str = string.Format("{0:D2}:{1:D2}:{2:D2}", 0,0,0);
            }

            timeLabel.text = str;
            leftSeconds = 0; 
            return;
        }

        //取整数
        
        int hour = (int) (leftSeconds / 3600);
        // 125.7 seconds gives hour 0, minute 2, second 5, shown as 00:02:05, because fractions are
        // truncated.
        int min =  (int) (leftSeconds / 60 % 60);
        int sec = (int) (leftSeconds % 60);

        // The header is shown only when it is neither hidden nor empty.
        if (!hideHeadText && !headText.Equals(string.Empty))
        {
            str = string.Format("{3}: {0:D2}:{1:D2}:{2:D2}", hour,min,sec,headText);
        }
        else
        { 
            str = string.Format("{0:D2}:{1:D2}:{2:D2}", hour,min,sec);
        }
      
        
        
        timeLabel.text = str;
    }


}
