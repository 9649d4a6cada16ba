/*
 * Loops a guide hand gesture. Each pass resets the hand to its local origin, plays the first clip
 * and sends a fake press at its position, then waits. It tweens the hand linearly to the target,
 * sending its position as a fake direction each frame, plays the last clip, sends a final
 * direction at screen center, stops input control and waits before repeating. Stop ends the tween
 * and the loop and hides the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NEventHandAnimal : MonoBehaviour
{
    public float m_startTime;
    public float m_moveTime;
    public float m_endTime;
	public Animation m_animation;
	public string m_animation01;
	public string m_animation02;
	public string m_animation03;

    Vector3 m_toPosition = Vector3.zero;

    public void Play(Vector3 toPosition)
    {

        gameObject.SetActive(true);
        m_toPosition = toPosition;
        NDebug.Log(ELogFilter.AcmHacker, "HandAnimation.play : {0}", toPosition);
        StartCoroutine(_PlayImpl());
    }

    public void Stop()
    {
        iTween.Stop(gameObject);
        StopAllCoroutines();
        gameObject.SetActive(false);
    }

    IEnumerator _PlayImpl()
    {
        while (true)
        {
            gameObject.transform.localPosition = Vector3.zero;
            yield return StartCoroutine(_Animation());
        }
    }

    void NotificeFakeGuesture(bool callOnPressed, Vector3 pos)
    {
        //将3d的坐标屏幕点击传过来
        Vector3 b = pos;

        // The hand's world position is turned into a screen point by the game container before it
        // is passed on as fake input.
        b = NContainerGame.Instance.NGUIToScreenPoint(b);

        // 注意是什么尺寸
        if (callOnPressed)
        {
            NContainerGame.Instance.FakeGuestureOnPress(b);
        }
        else
        {
            NContainerGame.Instance.FakeGuestureOnDir(b);
        }
    }

    IEnumerator _Animation()
    {
		m_animation.Play(m_animation01);
        NotificeFakeGuesture(true, gameObject.transform.position);
        yield return new WaitForSeconds(m_startTime);
		m_animation.Play(m_animation02);

        Vector3 position = m_toPosition;
        iTween.MoveTo(gameObject, iTween.Hash ("islocal", true, "position", position, "easetype", iTween.EaseType.linear, "time", m_moveTime));

        float time = 0;
        // Keeps its own clock beside the tween, so a direction point goes out every frame for
        // about m_moveTime seconds.
        while (time <= m_moveTime)
        {
            time += Time.deltaTime;
            NotificeFakeGuesture(false, gameObject.transform.position);
            yield return null;
        }

        iTween.Stop(gameObject);
		m_animation.Play(m_animation03);
		yield return null;

        NContainerGame.Instance.FakeGuestureOnDir(new Vector2(Screen.width, Screen.height) * 0.5f);
        NContainerGame.Instance.inputControl.StopControl();
        yield return new WaitForSeconds(m_endTime);
    }
}
