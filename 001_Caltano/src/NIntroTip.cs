/*
 * Shows a guide label, and for a non-positive IntroShowTypeParam also draws a line from the sprite
 * to a point in the battle scene.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public class NIntroTip : MonoBehaviour 
{
	public UISprite m_sprite;

	public NDrawLine m_line;

	public UILabel m_label;

	private int m_introId;

	public void Open(int introId)
	{
		gameObject.SetActive(true);

		m_introId = introId;

		NIntroInfo introInfo = NGlobal.IntroInfo[introId];
		int position = introInfo.IntroShowTypeParam;
		// Positive parameters show only the text, and the line stays hidden.
		if(position > 0)
		{
			m_line.gameObject.SetActive(false);

			m_label.text = introInfo.TextResource;
		}
		else
		{
			StartCoroutine(CrontabPlay());
		}
	}

	/// <summary>
	/// The line is hidden for one frame before it is placed and shown.
	/// </summary>
	IEnumerator CrontabPlay()
	{
		m_line.gameObject.SetActive(false);

		yield return null;

		m_line.gameObject.SetActive(true);

		m_line.SrcPoint 										= m_sprite.gameObject.transform.localPosition;
		// The line starts at the sprite's bottom edge: its local position moved down by its
		// height.
		m_line.SrcPoint 										= new Vector2(m_line.SrcPoint.x, m_line.SrcPoint.y - m_sprite.height);
		
		Vector3 desPoint 										= Vector3.zero;

		NIntroInfo introInfo 									= NGlobal.IntroInfo[m_introId];
		int position 											= introInfo.IntroShowTypeParam;
		// -1 targets the attacking actor, -2 the first prop position, and any other value,
		// including 0, the hero at that index.
		if(position == -1)
		{
			desPoint 											= NGlobal.MPhase.GetAttackActorPositon();
		}
		else if(position == -2)
		{
			desPoint 											= NGlobal.MPhase.PropPositions[0];
		}
		else
		{
			desPoint 											= NGlobal.MPhase.GetActorHeroByIndex(position);
		}

		desPoint = NContainerGame.Instance.WorldToNGUIPoint(desPoint);
		// The transform serves as scratch space. It is moved to the converted point, read back as
		// a local position raised 50 units, then reset to zero. A local result of (120, -40) gives
		// a line end of (120, 10).
		transform.position = desPoint;

		desPoint = transform.localPosition + new Vector3(0, 50, 0);
		transform.localPosition = Vector3.zero;

		m_line.DesPoint = desPoint;

		if(introInfo != null)
			m_label.text 										= introInfo.TextResource;
		else
			m_label.text 										= string.Empty;

		m_line.Event();
	}
	
	public void Close()
	{
		gameObject.SetActive(false);
	}
}
