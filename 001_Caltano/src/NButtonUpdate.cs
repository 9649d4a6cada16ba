/*
 * Limits how often a button can trigger control.BarrageMessage. While canclick is true a click
 * sends the message; otherwise it opens tip 231. SetState(true) blocks clicks and starts a
 * coroutine that counts whole seconds up to time and then calls SetState(false) to allow clicks
 * again.
 */
using UnityEngine;
using System.Collections;

public class NButtonUpdate : MonoBehaviour {
    public UnityEngine.BoxCollider m_collider;
    public UISprite buttonbg;
    public NUIPlayerControl control;
    int currentTime;
    
    public int time = 3;
    private bool canclick = true;//按钮能否点击

    public bool CanClick
    {
        get { return canclick; }
        set { canclick = value; }
    }
	
	public void SetState(bool click = true)
	{
        // The collider state is the inverse of the argument: it is on during the wait and off once
        // clicks are allowed again.
        m_collider.enabled = !click;

        if (click)
        {
            currentTime = 0;
            canclick = false;
            StartCoroutine(ShowTimer());
              
        }
        else
        {
            currentTime = time;
            canclick = true;
        }

	}

    public IEnumerator ShowTimer()
    {
        // With time 3 this loop waits three one-second steps.
        while(time - currentTime > 0)
        {
           yield return new WaitForSeconds(1.0f);
           currentTime++;
        }

        SetState(false);
    }

    private void OnClick()
    {
        if (canclick)
        {
            control.BarrageMessage();
        }
        else {
            NContainerGame.Instance.OpenTips(231);
        }

    }

}
