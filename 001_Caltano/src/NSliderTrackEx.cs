/*
 * Shows a layered health bar: health beyond one bar's worth (MaxBloodValue) is folded into stacked
 * layers, with an xN label and per-layer sprites. Setting TargetBloodValue records the direction
 * and calls CheckBlood, which computes the top layer's fill, updates the sprites and label, and
 * either snaps both sliders or starts a lerp. Update runs that lerp over `time` seconds, draining
 * mTracksliderTrack on damage or raising mTrackslider on healing.
 */
using UnityEngine;

public class NSliderTrackEx : MonoBehaviour {

	public UISlider mTrackslider;
	public UISlider mTrackslider2;
	public UISlider mTracksliderTrack;
	public ParticleSystem mHitEffect;

	public UILabel indexLabel;

	private bool isshow = false;

	[HideInInspector]
	public int mMaxBloodIndex = 1;

	private int _curblood_val = 0;
	private int _targetblood_val = 0;
	private int	MaxBloodValue = 0;

	private TrackType trackType;

	float curtime;
	float oldvalue;
	public float time = 1;

	public enum TrackType
	{
		STT_NONE,
		STT_ADD,
		STT_SUBTRACT,
	}

	[HideInInspector]
	private string[] lineColor = new string[7]{"","igbg038","igbg042","igbg039","igbg041","igbg039","igbg041"};

	public void Init(int bloodCount,float curBlood ,float	maxBlood)
	{
		mMaxBloodIndex = bloodCount;
		MaxBloodValue = (int)maxBlood;
		CurBloodValue = (int)curBlood;
		_targetblood_val = (int)curBlood;
		trackType = TrackType.STT_NONE;
		CheckBlood();
		isshow = false;
		curtime = 0;
		oldvalue = 0;
	}

	public int CurBloodValue
	{
		// Reads are scaled by mMaxBloodIndex while writes store the raw value, so storing 300 with
		// 3 bars reads back 900.
		get{ return _curblood_val * mMaxBloodIndex; }
		set
		{
			_curblood_val = value;
		}
	}

	public int TargetBloodValue
	{
		get{ return _targetblood_val * mMaxBloodIndex; }
		set
		{
			if(value == _targetblood_val)
				return;
			if(value > MaxBloodValue)
				value = MaxBloodValue;
			if(value > _targetblood_val)
			{
				trackType = TrackType.STT_ADD;
			}
			else if(value == TargetBloodValue)
			{
				trackType = TrackType.STT_NONE;
			}
			else
			{
				trackType = TrackType.STT_SUBTRACT;
			}
			_targetblood_val = value;
			CheckBlood();
		}
	}

	void Update()
	{
		if(isshow)
		{
			if(trackType == TrackType.STT_SUBTRACT)
			{
				curtime += Time.deltaTime;
				// The lerp target is read from the other slider each frame. With time 1 the lerp
				// is halfway after 0.5 seconds, and Mathf.Lerp clamps, so any overshoot stays at
				// the target.
				float procent = curtime/time;
				float vv = Mathf.Lerp(oldvalue,mTrackslider.value,procent);

				mTracksliderTrack.value = vv;
				if(procent>=1)
				{
					isshow = false;
					curtime = 0;
					oldvalue = 0;
					trackType = TrackType.STT_NONE;
				}
			}
			else if(trackType == TrackType.STT_ADD)
			{
				curtime += Time.deltaTime;
				float procent = curtime/time;
				float vv = Mathf.Lerp(oldvalue,mTracksliderTrack.value,procent);
				
				mTrackslider.value = vv;
				if(procent>=1)
				{
					isshow = false;
					curtime = 0;
					oldvalue = 0;
					trackType = TrackType.STT_NONE;
				}
			}
		}
	}

	private void CheckBlood()
	{
		int index = 0;
		int tmp = TargetBloodValue;
		int bv = MaxBloodValue;
		// Full bars are peeled off: tmp 2500 with bv 1000 gives index 2 and fill 0.5. Because the
		// test is >, exactly 2000 gives index 1 and fill 1, which is a full top layer.
		while(tmp > bv)
		{
			index++;
			tmp -= bv;
		}


		float curvalue = (float)tmp / (float)bv;

		int _realindex = index;//真实值

		// Layers past the third alternate colours, odd going to 3 and even to 4, so lineColor
		// lookups stay within entry 5; _realindex keeps the true count for the label.
		if(index > 2)
		{
			if(index %2 == 1)
				index = 3;
			else
				index = 4;
		}

		UISprite front = mTrackslider.foregroundWidget as UISprite;
		front.spriteName = this.lineColor[index+1];
		UISprite preSprite = mTrackslider2.foregroundWidget as UISprite;
		// The lower-layer bar and the xN label appear only when another layer lies beneath the top
		// one; e.g. index 2 shows x3.
		if(index > 0)
		{
			//左上角显示倍数
			indexLabel.text = string.Format("x{0}",_realindex+1);
			preSprite.spriteName = this.lineColor[index];
			preSprite.alpha = 1;
		}
		else
		{
			//左上角显示倍数
			indexLabel.text = string.Empty;
			preSprite.alpha = 0;
		}

		if(trackType == TrackType.STT_ADD)
		{
			//当前值
			mTracksliderTrack.value = curvalue;
			if(mTrackslider.value < curvalue)
			{
				//t2色条
				UISprite td = mTracksliderTrack.foregroundWidget as UISprite;
				td.spriteName = "igbg040";
				isshow = true;
				curtime = 0;
				oldvalue = mTrackslider.value;
			}
			else
			{
				//处理一次算满了的情况
				if(curvalue != 0 && curvalue != 1)
				{
					// The front bar is already at or above the new fill, so health wrapped into a
					// higher layer. It restarts from 0 and rises, unless the fill is exactly 0 or
					// 1, in which case it snaps.
					mTrackslider.value = 0;
					UISprite td = mTracksliderTrack.foregroundWidget as UISprite;
					td.spriteName = "igbg040";
					isshow = true;
					curtime = 0;
					oldvalue = mTrackslider.value;
				}
				else
				{
					mTrackslider.value = curvalue;
				}
			}
		}
		else if(trackType == TrackType.STT_SUBTRACT)
		{
			//t1色条
			mTrackslider.value = curvalue;
			mHitEffect.Play();

			if(mTracksliderTrack.value > curvalue)
			{
				//t2色条
				UISprite td = mTracksliderTrack.foregroundWidget as UISprite;
				td.spriteName = "igbg026";
				isshow = true;
				curtime = 0;
				oldvalue = mTracksliderTrack.value;
			}
			else
			{
				//处理一次算空了的情况
				if(curvalue != 0 && curvalue != 1)
				{
					// The trail is at or below the new fill, so health dropped into a lower layer.
					// The trail restarts full and drains, unless the fill is exactly 0 or 1.
					mTracksliderTrack.value = 1;

					UISprite td = mTracksliderTrack.foregroundWidget as UISprite;
					td.spriteName = "igbg026";
					isshow = true;
					curtime = 0;
					oldvalue = mTracksliderTrack.value;
				}
				else
				{
					mTracksliderTrack.value = curvalue;
				}
			}
		}
		else if(trackType == TrackType.STT_NONE)
		{
			//当前值
			mTrackslider.value = curvalue;
			mTracksliderTrack.value = curvalue;
		}
	}
}
