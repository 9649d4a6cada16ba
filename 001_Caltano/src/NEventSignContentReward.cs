/*
 * Shows the normal and/or VIP reward for a month sign-in entry, chosen from the entry's VIP
 * fields, the player's VIP level and the sign count. Both rewards are hidden first. One or both
 * are then filled through NEventSignReward.Event and placed at positions saved at start.
 */
using System;
using UnityEngine;

public class NEventSignContentReward : NTreeLeaf
{
	public NEventSignReward m_normalReward;
	private Vector3 m_pos1;
	public NEventSignReward m_vipReward;
	private Vector3 m_pos2;
	protected override void OnStart()
	{
		// Both positions are read from the scene layout before any repositioning, so both must be
		// set up before OnStart runs.
		this.m_pos1 = this.m_normalReward.gameObject.transform.localPosition;
		this.m_pos2 = this.m_vipReward.gameObject.transform.localPosition;
		base.OnStart();
	}
	protected override void TreeData(string eventKey, object data)
	{
		int num = Convert.ToInt32(data);
		NSysMonthRegister nSysMonthRegister = NGlobal.SysMonthRgister[num];
		this.m_normalReward.gameObject.SetActive(false);
		this.m_vipReward.gameObject.SetActive(false);
		// Example: VipCount 1 shows only the normal reward. VipCount 2 with required VIP 3, player
		// VIP 4 and SignTimes 0 shows both rewards.
		if (nSysMonthRegister.VipCount == 1)
		{
			this.HandOneReward(this.m_normalReward, num);
		}
		else if (nSysMonthRegister.VipLevel <= NGlobal.MGame.Vip.VipLevel && NGlobal.MGame.SignInPackage.SignTimes == 0)
		{
			this.HandTwoReward(num);
		}
		else
		{
			if (NGlobal.MGame.SignInPackage.SignTimes == 0 && NGlobal.MGame.Vip.VipLevel < nSysMonthRegister.VipLevel)
			{
				this.HandOneReward(this.m_normalReward, num);
			}
			if (NGlobal.MGame.SignInPackage.SignTimes != 0 && NGlobal.MGame.Vip.VipLevel >= nSysMonthRegister.VipLevel)
			{
				this.HandOneReward(this.m_vipReward, num);
			}
		}
	}
	/// <summary>
	/// A lone reward is always moved to the second saved position, m_pos2, whichever reward it is.
	/// </summary>
	private void HandOneReward(NEventSignReward signReward, int id)
	{
		signReward.Event(id);
		signReward.transform.localPosition = this.m_pos2;
		signReward.gameObject.SetActive(true);
	}
	/// <summary>
	/// Restores each reward to its own saved position so the pair sits side by side.
	/// </summary>
	private void HandTwoReward(int id)
	{
		this.m_normalReward.transform.localPosition = this.m_pos1;
		this.m_normalReward.Event(id);
		this.m_normalReward.gameObject.SetActive(true);
		this.m_vipReward.transform.localPosition = this.m_pos2;
		this.m_vipReward.Event(id);
		this.m_vipReward.gameObject.SetActive(true);
	}
}
