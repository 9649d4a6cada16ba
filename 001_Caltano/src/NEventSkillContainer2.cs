/*
 * Shows skill entries for a hero by a fixed on/off table indexed by each entry's SkillType value,
 * then re-lays out the grid.
 */
using UnityEngine;
public class NEventSkillContainer2 : MonoBehaviour
{
	public NEventSkillItem[] m_skills;
	public UIGrid m_grid;
	public void Event(int heroId)
	{
		// Types with integer value 0, 1 and 2 are shown; 3 is hidden. A SkillType outside 0 to 3
		// would throw.
		bool[] array = new bool[4];
		array[2] = true;
		array[0] = true;
		array[3] = false;
		array[1] = true;
		for (int i = 0; i < this.m_skills.Length; i++)
		{
			NEventSkillItem nEventSkillItem = this.m_skills[i];
			bool flag = array[(int)nEventSkillItem.SkillType];
			this.m_skills[i].gameObject.SetActive(flag);
			if (flag)
			{
				// Only shown entries are filled with the hero's data.
				this.m_skills[i].Event(heroId);
			}
		}
		this.m_grid.Reposition();
	}
	private int IndexByHeroId(int heroId)
	{
		// Returns the hero's position in the current attack id list, or logs a warning and returns
		// -1 when it is absent.
		for (int i = 0; i < NGlobal.MBattleField.BattleFieldState.CurAttackIDs.Length; i++)
		{
			if (NGlobal.MBattleField.BattleFieldState.CurAttackIDs[i] == heroId)
			{
				return i;
			}
		}
		NDebug.LogWarning("heroId : {0} indexOf = -1", new object[]
		{
			heroId
		});
		return -1;
	}
}
