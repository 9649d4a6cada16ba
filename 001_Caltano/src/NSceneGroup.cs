/*
 * Wraps a group transform and its "static" and "dynamic" children, with Valid marking whether the
 * group is free. ReParent activates the group, places it at the origin of a block, binds the block
 * to it and clears Valid. Hide deactivates the group and sets Valid again.
 */
using UnityEngine;
[System.Serializable]
public class NSceneGroup
{				
	public bool				 BossGroup;	
	
	public Transform		 Group;	
	public Transform		 StaticTrans;	
	public Transform		 DynamicTrans;		
	
	//光效同步节点
	public NEffectAssemble[] EAs;

	public bool				Valid;

	public NSceneGroup(Transform pGroup)
	{
		Group = pGroup;
		// FindChild returns null when no child has that name, so either field may be null.
		StaticTrans = pGroup.FindChild("static");
		DynamicTrans = pGroup.FindChild("dynamic");
		EAs = null;
		BossGroup = false;

		Valid = true;
	}

	public void ReParent(NSceneBlock pParentBlock)
	{
		Group.gameObject.SetActive(true);
		// The group is activated before it is moved under the block, at zero local offset.
		Group.parent = pParentBlock.Block;
		Group.localPosition = Vector3.zero;
		Valid = false;

		//绑定
		pParentBlock.Group = this;
	}

	public void Hide()
	{
		//一旦可见，就会开始算BBox，静态物件有Renderer组件
		Group.gameObject.SetActive(false);
		Valid = true;
	}
}
