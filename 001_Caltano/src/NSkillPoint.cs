/*
 * Each frame, recomputes the synced skill point count from the timer, the full and current times,
 * the heart cooldown and a VIP value. It replaces the global record whenever the result differs.
 */
using System.Collections;
using UnityEngine;

public class NSkillPoint : MonoBehaviour
{
    private void Start()
    {
        StartCoroutine(CrontabTime());
    }
	
	private IEnumerator CrontabTime()
	{
        while (true)
		{
            var syncTimer = NGlobal.MGame.syncSkillTimer;
            var skillPoint = NGlobal.MGame.syncSkill;

            // The VIP function with id 6 for the player's VIP level supplies Count1 to the
            // calculation.
            var vipFunction = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, 6);

            var nowValue = syncTimer.NowValue(skillPoint.SkillFullTime,
                                              skillPoint.CurrentTime,
                                              NConstValue.HeartCDSkillTime,
                                              vipFunction.Count1);
            
			if (nowValue != skillPoint.SkillPoint) 
			{
				// The record is rebuilt through its builder with the new count and the current
				// server time, then stored back globally.
				var builder 				= skillPoint.ToBuilder();
				builder.SkillPoint 			= nowValue;
				builder.CurrentTime 		= syncTimer.NowServerTime(skillPoint.CurrentTime);
				NGlobal.MGame.syncSkill 	= builder.Build();
				skillPoint 					= NGlobal.MGame.syncSkill;
			}
						
			yield return null;
		}
	}
}
