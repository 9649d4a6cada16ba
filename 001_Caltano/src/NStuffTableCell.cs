/*
 * Draws one row of item widgets. OnStart hands every widget the row's drag-scroll view, and
 * DrawCell fills the widgets in order from a list of StuffInfo and hides the rest. StuffByIndex
 * returns a widget's game object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;
	/// <summary>
	/// 显示 物品的cell
	/// </summary>
public class NStuffTableCell : NTableCell
{
	public NUIWidgetStuff[] m_stuffs;

	public UIDragScrollView m_dragScrollView;

    public UnityEngine.GameObject StuffByIndex(int index)
    {
        GameObject target = null;
        // Out-of-range indexes, negative ones included, return null instead of throwing.
        if (index >= 0 && index < m_stuffs.Length)
        {
            target = m_stuffs[index].gameObject;
        }
        return target;
    }
    
	//注册拖拽
	public override void OnStart ()
	{
		for( int i = 0; i < m_stuffs.Length; i++ )
		{
            m_stuffs[ i ].DragScrollView = m_dragScrollView;
		}
	}

	public override void DrawCell (int index,object data)
	{
		List<StuffInfo> stuffs = data as List<StuffInfo>;
		for( int i = 0; i < m_stuffs.Length; i++ )
		{
			if( i < stuffs.Count )
			{
				m_stuffs[i].gameObject.SetActive(true);
				m_stuffs[i].SetData(stuffs[i]);
			}
			else
			{
				m_stuffs[i].gameObject.SetActive(false);
			}
		}
	}
}
