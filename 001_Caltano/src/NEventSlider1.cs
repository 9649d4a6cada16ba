/*
 * Sets a slider directly from a tree event, whose data is converted through double to float.
 */
using UnityEngine;

public class NEventSlider1 : NTreeLeaf
{
	/// <summary>
	/// 为了适应技能经验的计算，将原本的NEventSlider扩展添加到NTree形态中
	/// </summary>

	public UISlider m_slider;
	
	protected override void TreeData(string eventKey, object data) {
		double per = System.Convert.ToDouble(data);
		m_slider.value = (float)per;
	}
}
