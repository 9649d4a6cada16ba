/*
 * Shows or hides a floating tip as its object moves through a vertical band, and keeps its NGUI
 * backgrounds sized to their labels. Update compares this object's world y with mUpObj and
 * mDownObj each frame and changes IsShow only when the result differs from the current state.
 * Setting IsShow starts the open animation through the Next coroutine, or plays the close clip.
 * Start fixes pivots, positions and the layer text once, while Update keeps resizing the
 * backgrounds so text set later still fits.
 */
using UnityEngine;
using System.Collections;

public class NGodRoadMoveObj : MonoBehaviour 
{
	public UISprite mIconBg;
	public UISprite mIcon;
	public UILabel mIconLabel;
	public UISprite[] mLabelBg;
	public UILabel[] mLabel;

	public UISprite jumpTipBg;
	public UILabel jumpTipLabel;

	public GameObject mUpObj;
	public GameObject mDownObj;
	
	public int mLayer;
	public UIWidget.Pivot mPivotType;
	public UIWidget mWidget;
	public GameObject mVipObj;
	
	public string mAnimationName;

	private bool mIsShow;
	public bool IsShow
	{
		get{ return mIsShow; }
		set
		{
			// Setting true does not play at once: Next keeps the widget off for one frame before
			// starting the clip.
			if(value)
			{
				StartCoroutine(Next());
			}
			else
			{
				if(animation != null)
				{
					animation.Play("GodRoadTipClose");
				}
			}

			mIsShow = value;
		}
	}
	

	IEnumerator Next()
	{
		mWidget.enabled = false;

		yield return null;

		mWidget.enabled = true;

		if(animation != null)
		{
			animation.Play(mAnimationName);
		}
	}

	/// <summary>
	/// Resets to hidden with alpha 0 and no running coroutine or clip, so the next Update inside
	/// the band sets IsShow true again and replays the open animation.
	/// </summary>
	void OnDisable()
	{
		mIsShow = false;

		StopAllCoroutines();

		if(mWidget != null)
		{
			mWidget.alpha = 0;
		}

		if(animation != null)
		{
			animation.Stop();
		}
	}

	// Use this for initialization
	void Start () 
	{
		mIsShow = false;

		mIconBg.rawPivot = mPivotType;
		mIconBg.transform.localPosition = Vector3.zero;
		
		mIcon.rawPivot = mPivotType;
		mIcon.transform.localPosition = Vector3.zero;
		
		mIconLabel.rawPivot = mPivotType;
		if(mPivotType == UIWidget.Pivot.Right)
		{
			mIconLabel.transform.localPosition = new Vector3(-52,0,0);
		}
		else if(mPivotType == UIWidget.Pivot.Left)
		{
			mIconLabel.transform.localPosition = new Vector3(52,0,0);
		}

		mIconLabel.text = NManagerLanguage.TextByKeyAndValue(7101, mLayer);

		// Background width is the 52 left for the icon, plus the label width, plus 8; a label 100
		// wide gives 160.
		mIconBg.SetDimensions(52+mIconLabel.width+8,mIconBg.height);

		// mLabelBg is indexed by mLabel's count, so it needs at least as many entries as mLabel.
		for(int i = 0; i < mLabel.Length; i++)
		{
			mLabelBg[i].rawPivot = mPivotType;
			mLabelBg[i].transform.localPosition = new Vector3(0,mLabelBg[i].transform.localPosition.y,mLabelBg[i].transform.localPosition.z);
			
			mLabel[i].rawPivot = mPivotType;
			if(mPivotType == UIWidget.Pivot.Right)
			{
				mLabel[i].transform.localPosition = new Vector3(-10,mLabel[i].transform.localPosition.y,mLabel[i].transform.localPosition.z);
			}
			else if(mPivotType == UIWidget.Pivot.Left)
			{
				mLabel[i].transform.localPosition = new Vector3(10,mLabel[i].transform.localPosition.y,mLabel[i].transform.localPosition.z);
			}

			mLabelBg[i].SetDimensions(10+mLabel[i].width+10,mLabelBg[i].height);
		}

		if(mVipObj != null)
		{
			mVipObj.SetActive(NGlobal.MGame.Vip.VipLevel >= 10);
		}

		if(jumpTipLabel != null && jumpTipBg != null)
		{
			if(mLayer == 3)
			{
				jumpTipLabel.text = string.Empty;
			}
			else if(mLayer == 6)
			{
				jumpTipLabel.text = string.Empty;
			}
			else if(mLayer == 9)
			{
				jumpTipLabel.text = string.Empty;
			}
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The band includes both ends and expects mUpObj to sit above mDownObj.
		if(gameObject.transform.position.y <= mUpObj.transform.position.y &&
		   gameObject.transform.position.y >= mDownObj.transform.position.y)
		{
			if(!IsShow)
			{
			    IsShow = true;
		    }
		}
		else
		{
			if(IsShow)
			{
			    IsShow = false;
			}
		}

		mIconBg.SetDimensions(52+mIconLabel.width+8,mIconBg.height);
		
		for(int i = 0; i < mLabel.Length; i++)
		{
			mLabelBg[i].SetDimensions(10+mLabel[i].width+10,mLabelBg[i].height);
		}

		if(jumpTipLabel != null && jumpTipBg != null)
		{
			jumpTipBg.SetDimensions(jumpTipBg.width,6+jumpTipLabel.height+8);
		}
	}
}
