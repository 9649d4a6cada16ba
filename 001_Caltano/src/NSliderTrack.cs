/*
 * Animates a three-slider health bar so that each change leaves a trailing bar. Setting
 * CurBloodValue snaps the sliders that should jump, stores the value and raises isshow. Update
 * then moves the lagging slider toward the stored value, at mSpeed per second on a drop or
 * mSpeedAdd on a rise, and clears isshow when it arrives. ResetBloodValue and Reset snap all three
 * sliders and stop any animation.
 */
using UnityEngine;

public class NSliderTrack : MonoBehaviour {

	public UISlider mTrackslider;
	public UISlider mBackSlider;
	public UISlider mBackSlider2;

	[HideInInspector]
	public bool isshow;

	private float _curblood_val = 1f;
	private TrackType _type;

	public enum TrackType
	{
		STT_NONE,
		STT_ADD,
		STT_SUBTRACT,
	}

	public float mSpeed = 0.5f;
	public float mSpeedAdd = 0.2f;
	public float mDefaultValue = 1f;

	public float CurBloodValue
	{
		get{ return _curblood_val;}
		set
		{
			if(_curblood_val == value)
			{
				_type = TrackType.STT_NONE;
				mTrackslider.value = value;
				mBackSlider.value = value;
				mBackSlider2.value = value;
			}
			else if(_curblood_val < value)
			{
				// On a rise the back sliders jump ahead and mTrackslider is left for Update to
				// raise; e.g. going from 0.4 to 0.7 at mSpeedAdd 0.2 takes 1.5 seconds.
				_type = TrackType.STT_ADD;
				mBackSlider2.value = value;
				mBackSlider.value = value;
				isshow = true;
			}
			else
			{
				// Decrease sets isshow so Update drains the back bar down to the new value.
				_type = TrackType.STT_SUBTRACT;
				mTrackslider.value = value;
				mBackSlider2.value = value;
				isshow = true;
			}
			_curblood_val = value;
		}
	}

	public float ResetBloodValue
	{
		set
		{
			isshow = false;
			_curblood_val = value;
			_type = TrackType.STT_NONE;
			mTrackslider.value = value;
			mBackSlider.value = value;
			mBackSlider2.value = value;
		}
	}

	public void	Reset()
	{
		_type = TrackType.STT_NONE;
		mBackSlider.value = mDefaultValue;
		mTrackslider.value = mDefaultValue;
		mBackSlider2.value = mDefaultValue;
		_curblood_val = mDefaultValue;
		isshow = false;
	}

	void Update()
	{
		if(!isshow)
			return;
		
		if(_type == TrackType.STT_SUBTRACT)
		{
			if(mBackSlider.value > _curblood_val)
			{
				mBackSlider.value -= Time.deltaTime * mSpeed;
				// Clamping stops a long frame from pushing the back bar below the target; the next
				// frame then finds the two equal and ends the animation.
				mBackSlider.value = Mathf.Max(mBackSlider.value,_curblood_val);
			}
			else
			{
				_type = TrackType.STT_NONE;
				isshow = false;
			}
		}
		else if(_type == TrackType.STT_ADD)
		{
			if(mTrackslider.value < _curblood_val)
			{
				mTrackslider.value += Time.deltaTime * mSpeedAdd;
				mTrackslider.value = Mathf.Min(mTrackslider.value,_curblood_val);
			}
			else
			{
				_type = TrackType.STT_NONE;
				isshow = false;
			}
		}
		else
		{
			isshow = false;
		}
	}
}
