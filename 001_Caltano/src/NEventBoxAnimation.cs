/*
 * Plays a chest-opening sequence each time tree data arrives. The data is read as a box index
 * (null reads as 0) and picks a closed sprite, then a coroutine runs the timeline: a 0.02 s wait,
 * the shake clip, the open sprite after 0.45 s, the burst particle, and hiding the object 0.2 s
 * later. Indices 0 and 3 share the same sprite pair, and any other index leaves the previous
 * sprite in place.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// 箱子动画
/// </summary>
public class NEventBoxAnimation : NTreeLeaf
{
    //宝箱图片
    public UISprite m_box;
    //宝箱动画 ，播放震动动画
    public Animation m_boxAnim;
    //宝箱打开的背景动画
    public ParticleSystem particle;

    //宝箱类型
    private int boxIndex = 0;

         protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);
		// The object is activated before the coroutine starts because Unity can't start a
		// coroutine on an inactive object.
		boxIndex = Convert.ToInt32(data);
		this.gameObject.SetActive(true);
		//设置宝箱关闭图片
		SetCloseBoxSprite();
        StartCoroutine(isPlayingOver());
    }

    private IEnumerator isPlayingOver()
    {
		//等待
		yield return new WaitForSeconds (0.02f);
		// The clip runs at 1.5x, so it finishes in two thirds of its authored length.
		m_boxAnim["GodRoadBox"].speed = 1.5f;
		m_boxAnim.Play ();

        //两个动画之间的时间延迟 动画一 摇动
        yield return new WaitForSeconds(0.45f);
        //设置宝箱开启图片
        SetOpenedBoxSprite();

        //播放动画二 宝箱打开背景烟花
        particle.Stop();
		// Stop before Play restarts the burst from the beginning even if a previous one is still
		// running.
		particle.Play();

        //动画二播放完后关闭物体
        yield return new WaitForSeconds(0.2f);
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 设置宝箱关闭图片
    /// </summary>
    private void SetCloseBoxSprite()
    {
        // Both sprite setters use the same index rules, so a closed name always has a matching
        // "_1" open name.
        if (boxIndex == 0)
        {
            m_box.spriteName = "csbg023";
        }
        else
        {
            if (boxIndex.Equals(1))
            {
				m_box.spriteName = "csbg025";
            }
            else if (boxIndex.Equals(2))
            {
				m_box.spriteName = "csbg024";
            }
            else if (boxIndex.Equals(3))
            {
				m_box.spriteName = "csbg023";
            }
        }
    }

    /// <summary>
    /// 设置宝箱开启图片
    /// </summary>
    private void SetOpenedBoxSprite()
    {
        if (boxIndex == 0)
        {
            m_box.spriteName = "csbg023_1";
        }
        else
        {
            if (boxIndex.Equals(1))
            {
				m_box.spriteName = "csbg025_1";
            }
            else if (boxIndex.Equals(2))
            {
				m_box.spriteName = "csbg024_1";
            }
            else if (boxIndex.Equals(3))
            {
				m_box.spriteName = "csbg023_1";
            }
        }
    }
}
