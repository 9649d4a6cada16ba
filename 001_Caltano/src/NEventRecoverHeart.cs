/*
 * Keeps cached hearts current: while below max, an endless coroutine recomputes hearts from the
 * full time, current time and cooldown, and on a change stores a rebuilt message with the new
 * count and server time.
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;

public class NEventRecoverHeart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		base.StartCoroutine(this.CrontabTime());
	}

	private IEnumerator CrontabTime()
	{
		while(true)
		{
			SyncHeart sync = NGlobal.MGame.syncHeart;
			NSyncTimer syncTimer = NGlobal.MGame.syncTimer;

			if (NGlobal.MGame != null && sync != null && sync.Heart < sync.MaxHeart)
			{
				int nowheart = syncTimer.NowValue(sync.HeartFullTime, sync.CurrentTime, NConstValue.HeartCDTime, sync.MaxHeart);
				if (nowheart != sync.Heart)
				{
					SyncHeart.Builder heart = sync.ToBuilder();
					heart.Heart = nowheart;
					// Updating CurrentTime here also moves the base time that
					// NEventRecoveCourageTime reads from syncHeart.
					heart.CurrentTime = syncTimer.NowServerTime(sync.CurrentTime);
					NGlobal.MGame.syncHeart = heart.Build();
				}
				else
				{
					yield return new WaitForSeconds(1.0f);
				}
			}
			else
			{
				yield return new WaitForSeconds(5.0f);
			}
		}
	}
}
