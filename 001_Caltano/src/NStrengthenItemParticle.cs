/*
 * Flies an item icon from where Init placed it to targetObj's position, shrinking it toward half
 * scale, then hides it after waitTime. Init shows and places the icon. Setting IsMove true
 * captures the start point and resets the timer, and Update lerps over movetime seconds.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 强化的粒子道具
/// </summary>
public class NStrengthenItemParticle : MonoBehaviour {
	public float movetime = 1.0f;
	private float time = 0;
	public float waitTime = 0.5f;
	
	[NoToLua]
	public NUIWidgetStuff	m_widgetStuff;
	
	private Vector3 oldpos;
	private bool ismove = false;
	
	private Vector3 gotoScale = new Vector3(0.5f,0.5f,0.5f);
	
	[NoToLua]
	public GameObject targetObj;
	public bool IsMove 
	{
		get{ return ismove;}
		set
		{
			ismove = value;
			// The start point is captured on every set, so setting IsMove during a flight restarts
			// the lerp from the current position.
			oldpos = transform.localPosition;
			if(ismove)
				time = 0;
		}
	}
	
	public void Init(int itemId,Vector3 newPos)
	{
		this.gameObject.SetActive(true);
		m_widgetStuff.gameObject.SetActive(true);
		this.transform.localPosition = newPos;
		this.transform.localScale = Vector3.one;
		this.m_widgetStuff.SetItemId(itemId, 0);
	}
	
	[NoToLua]
	public void Update () 
	{
		if(!ismove)
			return;
		
		time += Time.deltaTime;
		float vv = time / movetime;
		
		transform.localPosition = Vector3.Lerp(oldpos,targetObj.transform.localPosition,vv);
		// Scale lerps from the current scale each frame rather than from the start, so it nears
		// gotoScale faster than the position moves.
		transform.localScale = Vector3.Lerp(transform.localScale,gotoScale,vv);
		
		if(vv >= 1)
		{
			StartCoroutine(ShowWaiting());
		}
	}

	IEnumerator ShowWaiting()
	{
		yield return new WaitForSeconds(waitTime);
		this.transform.localPosition = targetObj.transform.localPosition;
		ismove = false;
		time = 0;
		this.transform.localScale = Vector3.one;
		this.gameObject.SetActive(false);
	}
}
