/*
 * Displays the active boss's special-skill countdowns as a row of icons and plays the boss entry,
 * exit and skill animations. Owner must be set before OpenPanel. OpenPanel builds or reuses one
 * NSkillItem per cooldown reported by the active boss and keeps those values in m_pcds.
 * RefreshFSkill later compares new cooldowns with m_pcds to spot a skill that just fired, animates
 * it, and sets IsBossMaxSkill when it was the last skill. StopSkill clears that flag and the
 * animations.
 */
using UnityEngine;
using System.Collections.Generic;

public class NUIPanelBoss : NViewBase
{
	public GameObject skillItemObj;
	public GameObject skillItemGroup;
	public NSliderTrackEx trackslider;
	
	private int[] m_pcds;
	protected List<NSkillItem> skillItemList = new List<NSkillItem>();
	NActor m_pFrom;
	
	private bool m_isBossMaxSkill = false;

	/// <summary>
	/// Only indexes 0 and 4 are read below.
	/// </summary>
	private Color[] m_BossColor = new Color[8]{ new Color (255/255f,229/255f,20/255f),
		new Color (196/255f, 0/255f, 1),
		new Color (1, 0/255f, 202/255f),
		new Color (255/255f,178/255f,0/255f),
		new Color (169/255f,255/255f,0/255f),
		new Color (0/255f, 176/255f, 1),
		new Color (0/255f, 132/255f, 1),
		new Color (0/255f, 40/255f, 1)};

	public NActor Owner {
		set {
			m_pFrom = value;
		}
	}

	public override void OpenPanel (NIntent panelData)
	{
		//显示隐藏 动画
		base.OpenPanel(panelData);

		// Without an owner there are no skill icons to read, so the view goes back instead of
		// opening.
		if (m_pFrom == null) {
			NContainerGame.Instance.BackView ();
			return;	
		}

		m_pcds = NGlobal.MPhase.ActiveBoss.SkillsCD ();
		string[] iconNames = (m_pFrom.ActorInfo as NMonsterInfo).FSkillIcons;

		if (iconNames == null && m_pcds.Length > 0) 
			NDebug.LogError("m_pFrom.ActorInfo as NMonsterInfo).FSkillIcons");

		var copyCount = m_pcds.Length;
		//刷新数据
		if (skillItemList.Count == copyCount) {
			for (int i = 0; i < copyCount; i++) {

				NSkillItem one = skillItemList[i];
				int cd = m_pcds[i];
				
				one.skillCd.text = string.Format ("{0}", cd);
				// Countdowns of 3 or less use color 0 and longer ones use color 4. A cd of 3 gives
				// 2 < 3 and color 0; a cd of 5 gives color 4.
				one.skillCd.color = m_BossColor [cd - 1 < 3 ? 0 : 4];
	
				one.skillItem.mainTexture = NManagerGame.LoadSkillIcon(iconNames [i]);
			}
		} else {
			for (int i = 0; i < skillItemList.Count; i++)
				Destroy (skillItemList[i].gameObject);
			skillItemList.Clear ();
			for (int i = 0; i < copyCount; i++) 
			{
				GameObject skillItemInstance = Instantiate (skillItemObj) as GameObject;
				skillItemInstance.transform.parent = skillItemGroup.transform;
				skillItemInstance.transform.localScale=Vector3.one;
				// Items are laid out right to left, 60 units apart, starting at the group's
				// origin.
				skillItemInstance.transform.localPosition = new Vector3 (-60 * i, 0, 0);

				skillItemInstance.SetActive (true);

				NSkillItem one = skillItemInstance.GetComponent<NSkillItem> ();

				int cd = m_pcds[i];
				one.skillCd.text = string.Format ("{0}", cd);
				one.skillCd.color = m_BossColor [cd - 1 < 3 ? 0 : 4];

				one.skillItem.mainTexture = NManagerGame.LoadSkillIcon(iconNames [i]) ;
				skillItemList.Add (one);
			}
		}

		ShowBossAnimation (true);
	}

	/// <summary>
	/// Gets the blood panel object.
	/// </summary>
	/// <value>The blood panel object.</value>
	public NSliderTrackEx Blood {
		get { return trackslider; }
	}

	public void Spawn ()
	{
		//仅仅用于首次生成
		OpenPanel (null);
	}

	public void RefreshFSkill (int[] pCDs)
	{

		//刷新数据
		if (pCDs.Length != m_pcds.Length || pCDs.Length != skillItemList.Count) {
			NDebug.LogError("NUIPanelBoss RefreshFSkill() error! skillItemList.Count = {0}, pCDs.Length = {1}, m_pcds.Length = {2}"
			                , skillItemList.Count, pCDs.Length, m_pcds.Length);
		}

		// Only as many slots as all three collections share are updated, so mismatched lengths are
		// logged but do not stop the update.
		int count = Mathf.Min (pCDs.Length, Mathf.Min (m_pcds.Length, skillItemList.Count));
		for (int i = 0; i < count; i++)
		{
			skillItemList[i].skillCd.text = pCDs[i].ToString();
			skillItemList[i].skillCd.color = m_BossColor [pCDs[i] - 1 < 3 ? 0 : 4];

			// A skill counts as fired when its old countdown was 1 and the new one is at least 1,
			// meaning it wrapped instead of reaching 0. Old [3,1] and new [2,4] fire index 1, the
			// last skill, which sets the max-skill flag.
			if (m_pcds[i] == 1 && pCDs[i] >= 1)
			{
				if (i == pCDs.Length-1 && m_pcds[pCDs.Length - 1] == 1)
				{
					NDebug.Log("bossUseSkill === {0}", m_pcds[pCDs.Length - 1]);

					m_isBossMaxSkill = true;
				}
				UseSkill(i);
			}			

			// The new value is stored so the next refresh compares against it.
			m_pcds[i] = pCDs[i];
		}

	}

	public bool IsBossMaxSkill {
		get { return m_isBossMaxSkill; }
		set { 
			m_isBossMaxSkill = value; 
		}
	}

	public void StopSkill (){
		m_isBossMaxSkill = false;
		for (int i = 0; i < skillItemList.Count; i++)
		{
			skillItemList[i].skillCd.gameObject.SetActive(true);
			skillItemList[i].animation.Stop();
			skillItemList[i].transform.localScale=Vector3.one;
		}
	}

	void UseSkill(int index)
	{
		// Hides the countdown number while the skill animation plays; StopSkill shows it again.
		skillItemList [index].skillCd.gameObject.SetActive (false);
		skillItemList [index].animation.Play ("StateBossAnimoSk");
	}

	/// <summary>
	/// Shows the boss animation.
	/// </summary>
	/// <param name="active">If set to <c>true</c> active.</param>
	public void ShowBossAnimation (bool active)
	{
		if (active) {
			animation.Play ("StateBossAnimo01");
		} else {
			animation.Play ("StateBossAnimo02");
		}
	}
}
