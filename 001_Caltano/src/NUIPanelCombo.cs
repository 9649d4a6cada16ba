/*
 * Shows the running combo count with digit sprites, the total damage number, a turn counter and a
 * PVP timer. SetCombo adds hits and restarts the display. Update hides everything once m_fDuration
 * seconds pass with no new hit, which also resets the sum and the game's hit total. The turn and
 * timer panels slide in from x = -240 by iTween, and their values are passed on with Push.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Ni panel combo.
/// </summary>
public class NUIPanelCombo : NViewBase
{
	
	public UISprite[] m_pSprites;
	public UIPanel m_pPanel;
	public Animation m_pAnim;

	public GameObject comboObj;
	public GameObject timerObj;
	public GameObject turnObj;
	public GameObject damageObj;
	public GameObject damagebgObj;

	public NNumberAnimation damageLabel;
	
	private int m_iComboSum;

	public string m_sSpriteName = string.Empty;
	public float m_fDuration = 1f;
	protected float m_fElapsedTime;
	

	public void SetCombo(int iNum)
	{
		SetActive(true);
		
		m_iComboSum += iNum;
		
		// Digits are written from the least significant one: a sum of 127 sets sprite 0 to the
		// name plus 7, sprite 1 to the name plus 2, and sprite 2 to the name plus 1.
		char[] arr = m_iComboSum.ToString().ToCharArray();

		int len = arr.Length;
		for(int i = 0; i < len; i++)
		{
			m_pSprites[i].spriteName = m_sSpriteName + arr[len - i - 1];
		}
	}
	
	public override void SetActive(bool bActive)
	{
		base.SetActive (bActive);
		comboObj.SetActive (bActive);
		damageObj.SetActive (bActive);
		damagebgObj.SetActive (bActive);
		// Resetting here means each SetCombo call restarts the hide timer.
		m_fElapsedTime = 0f;
		if (!bActive) 
		{
			m_iComboSum = 0;
			for (int i = 0; i < m_pSprites.Length; i++) 
			{
				m_pSprites [i].spriteName = string.Empty;
			}
			// Hiding clears the shared hit total as well as the combo sum, so the next combo's
			// damage starts from zero.
			NContainerGame.Instance.hitAllNumber = 0;
			damageLabel.SetNull ();
		} 
		else 
		{
			m_pAnim.Play ();
			// Showing the combo also sets the damage label's target to the current hit total.
			damageLabel.TargetNumber = (int)NContainerGame.Instance.hitAllNumber;
		}
	}
	
	/// <summary>
	/// 初始化NUIPanelCombo.
	/// </summary>
	/// <param name="panelData">Data.</param>
	public override void OpenPanel(NIntent panelData)
	{
		base.OpenPanel(panelData);

		comboObj.SetActive (false);
		damageObj.SetActive (false);
		damagebgObj.SetActive (false);
		turnObj.SetActive (false);

		for (int i = 0; i < m_pSprites.Length; i++) 
		{
			m_pSprites[i].spriteName = string.Empty;
		}

		m_iComboSum = 0;
	}

	void Update ()
	{
		if (!comboObj.activeSelf) 
		{
			return;	
		}

		// With the default 1 second, the combo hides on the first frame where more than a second
		// has passed since the last SetCombo.
		if (m_fElapsedTime > m_fDuration) 
		{
			SetActive (false);	
		}
		
		m_fElapsedTime += Time.deltaTime;
	}

	//回合数面板 初始化位置和动画
	public void InitTurn()
	{
		Vector3 pos=turnObj.transform.localPosition;
		// Starts off to the left at x = -240 and slides to x = 0 over 0.55 seconds, keeping y and
		// z.
		turnObj.transform.localPosition=new Vector3(-240,pos.y,pos.z);
		turnObj.SetActive(true);
		//从左至右显示回合面板
		Hashtable moveTo=iTween.Hash("islocal",true,"position",new Vector3(0,pos.y,pos.z),"time",.55);
		iTween.MoveTo(turnObj,moveTo);

	}

	public void UpdateTurnCount(int turnCount)
	{
		//刷新数据
		Push("_turnCount",turnCount);
	}


	//pvp计时器
	public void InitPvpTimer(int timer)
	{
		Vector3 pos = timerObj.transform.localPosition;
		timerObj.transform.localPosition = new Vector3(-240,pos.y,pos.z);
		timerObj.SetActive(true);
		Push("_pvpTimer", timer);
		Hashtable moveTo = iTween.Hash("islocal",true, "position",new Vector3(0, pos.y, pos.z), "time",0.5,"easetype",iTween.EaseType.linear);
		iTween.MoveTo(timerObj, moveTo);
	}


	public void ClosePvpTimer()
	{
		Vector3 pos = timerObj.transform.localPosition;
		// Slides the timer back to x = -240 but leaves it active.
		Hashtable moveTo = iTween.Hash("islocal",true, "position",new Vector3(-240,pos.y, pos.z), "time", 0.5, "easetype",iTween.EaseType.linear);

		iTween.MoveTo(timerObj, moveTo);
	}

	public void SetPvpTimer(int timer)
	{
		Push("_pvpTimer", timer);
	}
}
