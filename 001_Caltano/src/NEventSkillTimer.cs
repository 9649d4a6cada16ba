/*
 * Runs a per-frame loop that turns the synced skill-point state into a text. With no points, it
 * shows a countdown to the next point and turns the switch off. Otherwise it shows the point
 * count, adds an extra line when the count equals the VIP function 6 value, and turns the switch
 * on. OnStop ends the loop.
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;

public class NEventSkillTimer : NTreeLeaf
{
	
	/// <summary>
	/// 主要来处理开始和释放技能的倒计时
	/// </summary>
	public NEventSwitchActivity m_switchActivity;
	public UILabel m_label1;
	public UILabel m_label2;

	protected override void OnStart() {
		// Stops any loop already running so that a second start does not leave two loops writing
		// the labels.
		StopAllCoroutines();
		StartCoroutine(CrontabTime());
	}

	public void OnStop () {
		StopAllCoroutines();
	}

	private IEnumerator CrontabTime() {

		while(true) {

			NSyncTimer syncTimer = NGlobal.MGame.syncSkillTimer;
			SyncSkillPoint skillPoint = NGlobal.MGame.syncSkill;
			
			// Remaining time in seconds until one point is recovered.
			int recoverOneTime = syncTimer.NowResidueTime(skillPoint.SkillFullTime, skillPoint.CurrentTime, NConstValue.HeartCDSkillTime);
			// Formats as minutes:seconds with two digits each, e.g. 125 seconds becomes "02:05".
			string timeContent = string.Format("{0:D2}:{1:D2}", recoverOneTime/60, recoverOneTime%60);
			
			bool isEmpty = skillPoint.SkillPoint == 0;
			string desc = string.Empty;
			if(isEmpty) {
				desc = NManagerLanguage.TextByKeyAndValue(85, timeContent);
				m_switchActivity.Event("_switchOff");
			} else {
				desc = NManagerLanguage.TextByKeyAndValue(86,skillPoint.SkillPoint);
				if(skillPoint.SkillPoint == NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, 6).Count1) {
					desc += NManagerLanguage.TextByKeyAndValue(87);
				}
				m_switchActivity.Event("_switchOn");
			}
			
			// Only active labels are written; a hidden label keeps its old text until it is shown
			// again.
			if(m_label1.gameObject.activeSelf) {
				m_label1.text = desc;
			}
			if(m_label2.gameObject.activeSelf){
				m_label2.text = desc;
			}
			
			// Yields one frame, so the text is rebuilt every frame while the coroutine runs.
			yield return null;
		}
	}
}
