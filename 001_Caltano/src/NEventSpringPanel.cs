/*
 * Moves a clipped panel between the positions in PosList. The "move_panel" event jumps there at
 * once, and every other event springs to the given index. NGUI press and drag callbacks choose the
 * target from a swipe's direction and duration. Each frame, Update pushes "change_index" when the
 * nearest position changes and "drag_state" when springing or touching starts or stops. GetIndex
 * reads m_springTransform, which OnStart sets from SpringScript.
 */
using UnityEngine;
using System;
using com.norbelio.common;
using com.norbelio.common.proto.client;

public class NEventSpringPanel : NTreeLeaf
{
	public UIPanel Panel;
	private Transform m_panelTransform;

	public SpringPanel SpringScript;
	private Transform m_springTransform;
	
	public string MovePanelEventName = "move_panel";
	
	/// <summary>
	/// Longest swipe time, in seconds, that still counts as a flick to the next or previous page.
	/// </summary>
	public float DragDeltaValue = 1.0f;
	
	public Vector3[] PosList;
	private Vector3 m_startPos;
	/// <summary>
	/// Holds the drag start time, then the drag duration once the drag has ended.
	/// </summary>
	private float m_dragDelta;
	
	private bool m_isTouching;
	
	
	
	private bool m_isDraging;
	
	
	protected override void OnStart() {
		if(Panel != null) {
			m_panelTransform = Panel.transform;
		}
		
		if(SpringScript != null) {
			m_springTransform = SpringScript.transform;
		}
		
		if(!string.IsNullOrEmpty(MovePanelEventName)) {
			// Listens for the move event in addition to the base events; both go to TreeData.
			TreeRoot.AddListener(MovePanelEventName, TreeData);
		}
		
	}
	
	protected override void TreeData (string eventKey, object data)
	{
		int index = Convert.ToInt32(data);
		if(eventKey == MovePanelEventName) {

			StopSpring();
			
			if(index < PosList.Length && m_panelTransform != null) {
				
				Transform pt = m_panelTransform;
				
				Vector3 target = PosList [index];
				Vector3 movePos = target - pt.localPosition;
				
				// Moving the panel and shifting clipOffset the opposite way keeps the clip area in
				// place. E.g. moving from (0,0) to (-300,0) gives movePos (-300,0), which adds 300
				// to clipOffset.x.
				pt.localPosition = target;
				
				Vector2 co = Panel.clipOffset;
				
				co.x -= movePos.x;
				co.y -= movePos.y;
				Panel.clipOffset = co;
			}
		} else {
			
			// Any event other than the move event springs to the given index.
			StartSpring(index);
		}
	}
	
	private void SetDragState(bool isDrag) {
		// Pushes "drag_state" only when the state changes, not every frame.
		if(m_isDraging == isDrag) {
			return;
		}
		m_isDraging = isDrag;
		
		Push("drag_state", m_isDraging);
	}
	
	
	/// <summary>
	/// Usable pages are limited to the smaller of the lotto type count and the number of positions.
	/// </summary>
	private int GetCount() {
		int lottoTypeCount = NGlobal.MGame.LottoPackage.LottoTypeCount;
		return Mathf.Min(lottoTypeCount, PosList.Length);
	}
	
	private void StartSpring(int index) {
		if(SpringScript == null) {
			return;
		}
		// Indexes at or above the usable count are logged and ignored.
		if(index < GetCount()) {
			SpringScript.target = PosList[index];
			SpringScript.enabled = true;
		} else {
			NDebug.LogWarning("index is out of poslit count", index);
		}
	}
	
	private void StopSpring() {
		if(SpringScript == null) {
			return;
		}
		SpringScript.enabled = false;
	}
	
	private void SpringNext() {
		
		int index = GetIndex() + 1;
		
		// Clamps to the last usable page, so springing forward on the last page stays there.
		if(index >= GetCount()) {
			index = GetCount() - 1;
		}
		StartSpring(index);
	}
	
	private void SpringPrev() {
		int index = GetIndex() - 1;
		
		if(index < 0) {
			index = 0;
		}
		StartSpring(index);
	}
	
	private int m_lastIndex = -1;
	
	private int m_dragStartIndex = -1;
	
	/// <summary>
	/// Reads the first active touch, so this depends on a touch being present.
	/// </summary>
	private Vector3 GetTouchPosition() {
		Vector3 pos = Vector3.zero;
		pos = Input.GetTouch(0).position;
		return pos;
	}
	
	void OnPress ( bool pressed ) {
		// On release with no spring running, a panel that is not exactly on its nearest position
		// is sprung back onto it.
		if(SpringScript != null && !pressed) {
			if(!SpringScript.enabled) {
				float distance = GetIndexDistance();
				
				if(distance > Single.Epsilon) {
					NDebug.LogWarning("----reset position");
					StartSpring(GetIndex());
				}			
			}
		}
	}
	
	void OnDragStart() {	 
		m_isTouching = true;
		
		m_startPos = GetTouchPosition();
		
		// The nearest index at drag start is used in OnDragEnd to tell whether the drag moved to
		// another page.
		m_lastIndex = GetIndex();
		m_dragStartIndex = m_lastIndex;
		
		m_dragDelta = Time.realtimeSinceStartup;
		StopSpring();
	}
	
	void OnDragEnd () { 
		
		m_isTouching = false;
		
		if(SpringScript == null) {
			return;
		}
		
		int index = GetIndex();
		if(index == m_dragStartIndex) {
			
			// Turns the stored start time into the drag duration.
			m_dragDelta = Time.realtimeSinceStartup - m_dragDelta;
			
			Vector3 pos = GetTouchPosition();
			
			// A short drag with any horizontal movement counts as a flick: moving left goes to the
			// next page and moving right goes to the previous one. Otherwise the panel springs
			// back to the nearest page.
			if(m_dragDelta < DragDeltaValue && Mathf.Abs(pos.x - m_startPos.x) > Single.Epsilon) {
				if(pos.x - m_startPos.x < 0) {
					SpringNext();
				} else {
					SpringPrev();
				}
			} else {
				StartSpring(index);
			}
		}
		// If the drag ended nearer another page, the panel springs to that page.
		if(index != m_dragStartIndex) {
			StartSpring(index);
		}
	}
	
	private float GetIndexDistance() {
		int index = GetIndex();
		return Vector3.Distance(PosList[index], m_springTransform.localPosition);
	}
	
	/// <summary>
	/// Finds the position in PosList nearest to the spring transform by straight-line distance;
	/// gives -1 when PosList is empty.
	/// </summary>
	private int GetIndex() {
		int id = -1;
		float id_distance = Single.MaxValue;
		Vector3 pos = m_springTransform.localPosition;
		for(int i = 0; i < PosList.Length; i ++) {
			float distance = Vector3.Distance(PosList[i], pos);
			if(distance < id_distance) {
				id = i;
				id_distance = distance;
			}
		}
		
		return id;
	}
	
	void Update () {
		int index = GetIndex();
		if(index != m_lastIndex) {
			
			m_lastIndex = index;
			
			Push("change_index", index);
			
		}
		if((SpringScript != null && SpringScript.enabled) || m_isTouching) {
			SetDragState(true);
		} else {
			SetDragState(false);
		}
	}
}
