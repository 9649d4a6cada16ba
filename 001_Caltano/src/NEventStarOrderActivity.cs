/*
 * Extends the ordered activity: when the init key fires, every activity is reset, and when the
 * base sequence finishes, touch masking is turned on and the next event key is pushed.
 */
using UnityEngine;
using System.Collections;

public class NEventStarOrderActivity : NEventOrderActivity
{

	public string m_eventInitKey;
	public string m_nextEventKey;
	
	
	protected override void OnStart() {
		if(!string.IsNullOrEmpty(m_eventInitKey)) {
			TreeRoot.AddListener(m_eventInitKey, TreeData2);
		}
	}
	
	protected override IEnumerator CrontabEvent() {
		// Waits for the whole base sequence before masking touch and moving on.
		yield return StartCoroutine(base.CrontabEvent());
		
		NGlobal.MGame.MaskTouchEvent(true);
		
		Push(m_nextEventKey);
	}
	
	protected void TreeData2(string eventKey, object data) {
		
		for(int i = 0; i < m_eventActivity.Length; i++) {
			m_eventActivity[i].Init();
		}
	}


}
