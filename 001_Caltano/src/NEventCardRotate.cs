/*
 * Rotates the child character about Y by m_rotateAngle times the event's integer, added to its
 * current rotation. For example, an angle of 45 with data -2 turns it -90 degrees.
 */
using UnityEngine;
using System;

/// <summary>
/// 根据一个整数值来旋转3D角色，
/// 整数值会读取到脚本中RotateAnlge的值
/// </summary>
public class NEventCardRotate : NEventRotate
{
    protected override void TreeData(string eventKey, object data)
    {
        NAnimationController target = GetComponentInChildren<NAnimationController>();
        if (target != null)
        {
            int _angle = Convert.ToInt16(data);
            target.gameObject.transform.Rotate(0, m_rotateAngle * _angle, 0);
        }
    }
}
