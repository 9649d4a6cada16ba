/*
 * Sets up the stage panel's extra controls for the selected level when it receives that level's
 * star count. Non-boss maps hide m_noSD. Extra and SandBox levels decide from the stored 3-star
 * record. Other boss levels decide from the pushed star count. The result is pushed as the
 * "_sd_event_1"/"_sd_event_2" flags and a "no_mopup" text key, and the number passed to the button
 * selector picks which buttons appear.
 */
using System;

public class NEventSD : NTreeLeaf
{
	public UnityEngine.GameObject m_noSD;
	public NEventSDButtonSelect m_sdSelectBtns;
	protected override void TreeData(string eventKey, object data)
	{
		// The level id comes from the tree value "_levelId", not from the payload; the payload is
		// only the star count.
		int levelId = Convert.ToInt32(base.Value("_levelId"));
		NMapInfo nMapInfo = NGlobal.MapInfoList[levelId];
		int stars = Convert.ToInt32(data);
		// Only boss maps show m_noSD; every other boss type just hides it, and no events are
		// pushed.
		if (nMapInfo.BossType != com.norbelio.common.proto.client.BossType.BossType_Boss)
		{
			this.m_noSD.SetActive(false);
		}
		else if (NGlobal.MGame.SelectLevelType == com.norbelio.common.proto.client.LevelType.LevelType_Extra || NGlobal.MGame.SelectLevelType == com.norbelio.common.proto.client.LevelType.LevelType_SandBox)
		{
			this.m_noSD.SetActive(true);
			// These two level types ignore the pushed stars and ask the level package whether the
			// level was cleared with 3 stars.
			if (NGlobal.MGame.LevelInfoPackage.IsLevel3Star(levelId))
			{
				base.Push("_sd_event_1", true);
				base.Push("_sd_event_2", false);
				// Passing 3 shows the first and second select buttons.
				this.m_sdSelectBtns.SetButtonsActivity(3);
			}
			else
			{
				base.Push("_sd_event_1", false);
				base.Push("_sd_event_2", true);
				if (NGlobal.MGame.SelectLevelType == com.norbelio.common.proto.client.LevelType.LevelType_Extra)
				{
					base.Push("no_mopup", "mopup_no_become");
				}
				else
				{
					base.Push("no_mopup", "mopup_no_practice");
				}
			}
		}
		else
		{
			this.m_noSD.SetActive(true);
			// Example: data 3 or more takes this branch, while data 2 pushes "mopup_no_3star".
			if (stars >= 3)
			{
				base.Push("_sd_event_1", true);
				base.Push("_sd_event_2", false);
				// Boss-type levels get the 3 setting; any other type gets 10, which shows the
				// first and third buttons.
				if (NGlobal.MGame.SelectLevelType != com.norbelio.common.proto.client.LevelType.LevelType_Boss)
				{
					this.m_sdSelectBtns.SetButtonsActivity(10);
				}
				else
				{
					this.m_sdSelectBtns.SetButtonsActivity(3);
				}
			}
			else
			{
				base.Push("_sd_event_1", false);
				base.Push("_sd_event_2", true);
				base.Push("no_mopup", "mopup_no_3star");
			}
		}
	}
}
