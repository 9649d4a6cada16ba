/*
 * Relays drag start and end to eventParent through SendMessage, reaching any component there with
 * that method name.
 */
using UnityEngine;

public class NTurnEvent : MonoBehaviour {

	public GameObject	 eventParent;

	public void OnDragStart()
	{
		eventParent.SendMessage("OnDragStart");
	}

	public void OnDragEnd()
	{
		eventParent.SendMessage("OnDragEnd");
	}
}
