/*
 * Shows one localized barrage line tweening from one point to another; IsPlay stays true until
 * that time has passed.
 */
using UnityEngine;

public class NBarrageItem : MonoBehaviour
{
    public UILabel item;
    public TweenPosition tween;
    public EventDelegate moveEvent;

    private bool isplay = false;
    public bool IsPlay { get { return isplay; } }

    public void MoveFinish()
    {
        isplay = false;
    }

    public void SetText(int key, float speed, Vector3 from, Vector3 to)
    {
        item.text = NManagerLanguage.TextByKeyAndValue(key);
        isplay = true;
        tween.value = from;
        // speed acts as a duration in seconds, timing both the tween and the MoveFinish reset.
        TweenPosition.Begin(this.gameObject, speed, to);
        Invoke("MoveFinish", speed);
    }
}
