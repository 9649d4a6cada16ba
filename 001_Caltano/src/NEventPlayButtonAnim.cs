/*
 * Plays mAnim when the object is clicked and trigger is OnClick; Start falls back to the first
 * Animation found on this object or its children when none is assigned.
 */
using UnityEngine;

public class NEventPlayButtonAnim : MonoBehaviour

{

    public Animation mAnim;

    public Trigger trigger;

 

    void Start()

    {

        if (mAnim == null)

        {

            mAnim = GetComponentInChildren<Animation>();

        }

    }

    void OnClick()

    {

        if (trigger == Trigger.OnClick)

        {

            mAnim.Play();

        }

    }

        public enum Trigger

    {

        OnClick,

        OnMouseOver,

        OnMouseOut,

        OnPress,

        OnRelease,

        Custom,

    }

}
