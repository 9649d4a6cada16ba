/*
 * Displays one guide step from NGlobal.IntroInfo, choosing the hand, marker, text, actor portrait,
 * picture and audio by its IntroShowType. Types 1 to 3 drive the hand with a click tip, while
 * other types show the mark and arrow instead. Type 1 hides the content box, and type 10 shows a
 * picture with text. Every other type shows text with an actor portrait.
 */
using System.Collections.Generic;

using UnityEngine;

public class NIntroForce : NIntroBase
{
	public NActorIconName m_leftActor;
	public NActorIconName m_rightActor;

	public NTexture m_contentPic;

	public UILabel m_contentText;
	public UILabel m_contentText2;
	public GameObject m_contentObject;

    public NEventAutoHeight m_autoHeight;
    public NEventAutoHeight m_autoHeight2;

	public NIntroHand m_introHand;

	public GameObject m_mark;
	public GameObject m_arrow;

	public GameObject m_closeTip;

	/// <summary>
	/// Runs the callback one frame after the coroutine starts.
	/// </summary>
	System.Collections.IEnumerator TriggerNextFrame(Callback callback)
	{
		yield return null;
		callback();
	}

	public override void Open(int introId, GameObject eventObject)
	{
		gameObject.SetActive(true);

		NIntroInfo sysIntroInfo 										= NGlobal.IntroInfo[introId];

		bool hasHand 													= false;
		if(sysIntroInfo.IntroShowType == 1 || sysIntroInfo.IntroShowType == 2 || sysIntroInfo.IntroShowType == 3)	// 强制引导类
		{
			m_introHand.Open(introId, eventObject, true);
			m_mark.SetActive(false);
			m_arrow.SetActive(false);
			hasHand = true;
		}
		else
		{
			m_introHand.DisableObject();
			m_mark.SetActive(true);
			m_arrow.SetActive(true);
			hasHand = false;
		}

		// Text is set only when TextIndex is non-empty; otherwise both labels are cleared. The
		// auto-height updates run one frame later, after the new text is already in the labels.
		Callback updateText = delegate{
			
			if(!string.IsNullOrEmpty(sysIntroInfo.TextIndex))
			{
				m_contentText.text 									= sysIntroInfo.TextResource;
				m_contentText2.text 								= sysIntroInfo.TextResource;
			}
			else
            {
				m_contentText.text 									= string.Empty;
				m_contentText2.text 								= string.Empty;
            }
			
			StartCoroutine(TriggerNextFrame(delegate{
                m_autoHeight.Event();
				m_autoHeight2.Event();
			}));	
		};

		Callback updateActorIcon = delegate{
			// Only types 3 and 4 with a non-zero ActorId show a portrait: on the left when
			// IconLeft is set, otherwise on the right.
			if(sysIntroInfo.IntroShowType == 4 || sysIntroInfo.IntroShowType == 3)	// 剧情类  强制引导类
			{
				if(sysIntroInfo.ActorId != 0)
				{
					if(sysIntroInfo.IconLeft)
					{
						m_leftActor.gameObject.SetActive(true);
						m_rightActor.gameObject.SetActive(false);
						m_leftActor.Event(sysIntroInfo.ActorId);
					}
					else
					{
						m_leftActor.gameObject.SetActive(false);
						m_rightActor.gameObject.SetActive(true);
						m_rightActor.Event(sysIntroInfo.ActorId);
					}
				}
				else
				{
					m_leftActor.gameObject.SetActive(false);
					m_rightActor.gameObject.SetActive(false);
				}
			}
			else
			{
				m_leftActor.gameObject.SetActive(false);
				m_rightActor.gameObject.SetActive(false);
			}
		};

		Callback<bool> updatePicture = delegate(bool loadPic){
			if(loadPic)
			{
				m_contentPic.gameObject.SetActive(true);

				Texture mainTexture = NManagerResources2.Load<Texture>(sysIntroInfo.PictureName);
				if(mainTexture != null)
				{
					m_contentPic.Event(mainTexture);
				}
				else
				{
					// A missing texture only logs an error; the picture object stays active.
					NDebug.LogError("guild load picture error!");
				}
			}
			else
			{
				m_contentPic.gameObject.SetActive(false);
			}
		};

		if(sysIntroInfo.IntroShowType == 1)	// 强制引导－指引操作（锁图界面显示在手上）
		{
			m_contentObject.SetActive(false);
			updatePicture(false);
		}
		else if(sysIntroInfo.IntroShowType == 10)	// 劇情 (全屏 圖)
		{
			// hide 右侧框.
			m_contentObject.SetActive(false);
			updatePicture(true);
			updateText();
		}
		else
		{
			m_contentObject.SetActive(true);

			updateText();
			updateActorIcon();

			// The close tip shows only when no hand is guiding, so type 4 shows it and type 3
			// hides it.
			m_closeTip.SetActive(!hasHand);
			updatePicture(false);
		}

		// Guide audio plays for any show type whenever ResourceAudio is set.
		if(!string.IsNullOrEmpty(sysIntroInfo.ResourceAudio))
		{
			NManagerSoundEffect.Instance.PlayGuideSound(sysIntroInfo.ResourceAudio);
		}
	}
}
