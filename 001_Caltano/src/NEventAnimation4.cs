/*
 * Converts the tree data to bool: true plays m_animation's default clip and false stops it.
 */
using UnityEngine;
using System;

public class NEventAnimation4 : NTreeLeaf
{
    public Animation m_animation;

    protected override void TreeData(string eventKey, object data)
    {
        if (Convert.ToBoolean(data))
        {
            m_animation.Play();
        }
        else
        {
            m_animation.Stop();
        }
    }
}
