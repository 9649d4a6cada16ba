using UnityEngine;

/// <summary>
/// Sets a label's text and sizes the background sprite to the printed text size plus padding.
/// </summary>
public class NEventSpriteTextAdaptive : MonoBehaviour
{
	/// <summary>
	/// m_panel 防止在设置上下左右空白区域时候，显示出背景框的问题；
	/// </summary>
	public UIPanel m_panel;
	public UISprite m_sprite;
	public UILabel m_label;
	
	public Vector2 m_upDownSize = Vector2.zero;
	public Vector2 m_leftRightSize = Vector2.zero;
	
	public void Text(string content) {
		m_label.text = content;
		Vector2 vect = m_label.printedSize;
		// Both components of each padding vector are added, e.g. printed 200×40 with (10,10) and
		// (8,8) gives 220×56; the cast to int truncates.
		float printWidth = vect.x + m_leftRightSize.x + m_leftRightSize.y;
		float printHeight = vect.y + m_upDownSize.x + m_upDownSize.y;
		
		m_sprite.width = (int)printWidth;
		m_sprite.height = (int)printHeight;
		
		m_panel.alpha = 1.0f;
	}
	
}
