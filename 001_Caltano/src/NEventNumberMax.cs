/*
 * Forwards every tree event to numberRange.ToMax, ignoring key and data.
 */
using UnityEngine;

public class NEventNumberMax : NTreeLeaf {

	public NEventControlNumberRange numberRange;

	protected override void TreeData(string eventKey, object data)
	{
		numberRange.ToMax();
	}
}
