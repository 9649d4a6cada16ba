/*
 * Trial selection view with four entries: index 0 physic, 1 magic, 2 gold and 3 exp. OpenPanel
 * groups every type-6 map by chapter into trialMaps and keeps, for each chapter, the recommended
 * actor of the last map seen. It then gives each entry its open state, rank limit, multiplier
 * badge and value, renames the entry objects so open ones come first, and repositions the grid.
 * RefreshPanel repeats the per-entry setup on the stored maps. The Button handlers either start an
 * open entry or fill the not-open popup.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;

public class UITrialPanel : NViewBase
{
	public UIGrid grid;
	public GetOpenData notOpen;
	/// <summary>
	/// Indices 0 to 3 are read throughout, so the array in use must hold at least four entries.
	/// </summary>
	public NUIWidgetTrial[] ItemList = new NUIWidgetTrial[3];
	private Dictionary<int, List<NMapInfo>> trialMaps = new Dictionary<int, List<NMapInfo>>();
	private Dictionary<int, string> iconName = new Dictionary<int, string>();
	private Color[] nameColor = new Color[]
	{
		new Color(153f / 255f, 54f / 255f, 24f / 255f),
		new Color(85f / 255f, 85f / 255f, 85f / 255f)
	};
	/// <summary>
	/// Indexed by entry: the title text key and the second text id sent to the not-open popup.
	/// </summary>
	private string[] titleNameKey = new string[]
	{
		"3300",
		"3301",
		"3302",
		"3303"
	};
	private int[] CnIds = new int[]
	{
		417,
		418,
		419,
		420
	};

	public UITrialPanel()
	{
	}

	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
		// Both dictionaries are cleared so that reopening rebuilds them from the current map list.
		this.trialMaps.Clear();
		this.iconName.Clear();
		string name = string.Empty;
		List<NMapInfo> list = NGlobal.MapInfoList.GetMapListByType(6);
		for (int p = 0; p < list.Count; p++)
		{
			if (!this.trialMaps.ContainsKey(list[p].chapter))
			{
				this.trialMaps[list[p].chapter] = new List<NMapInfo>();
				this.trialMaps[list[p].chapter].Add(list[p]);
			}
			else
			{
				this.trialMaps[list[p].chapter].Add(list[p]);
			}
			// Overwritten for every map, so each chapter ends up with the actor of its last map in
			// list order.
			name = list[p].RecommentPracticeActor;
			if (!this.iconName.ContainsKey(list[p].chapter))
			{
				this.iconName.Add(list[p].chapter, name);
			}
			else
			{
				this.iconName[list[p].chapter] = name;
			}
		}
		for (int i = 0; i < this.ItemList.Length; i++)
		{
			this.ItemList[i].SetData(this.trialMaps);
			bool isOpen = this.IsOpen(i);
			int rankLimit = this.RankLimit(i);
			this.ItemList[i].SetItem(isOpen, this.nameColor[0], this.nameColor[1], this.CnIds[i], rankLimit);
			this.ItemList[i].trailAdvice.AdviceHeroName(this.iconName, isOpen);
			// An empty key hides the multiplier badge. Otherwise the badge follows the open state
			// and all its labels get the key's text.
			string key = this.IsPower(i);
			if (key == string.Empty)
			{
				this.ItemList[i].doubleObject.SetActive(false);
			}
			else
			{
				this.ItemList[i].doubleObject.SetActive(isOpen);
				for (int j = 0; j < this.ItemList[i].doubleLabels.Length; j++)
				{
					this.ItemList[i].doubleLabels[j].text = NManagerLanguage.TextByKeyAndValue(key, new object[0]);
				}
			}
			this.ItemList[i].power = this.GetPower(i);
			this.ItemList[i].type = this.GetPowerType(i);
		}
		// Names 0 to 3 give each entry its slot. Exp takes 0 if open, else gold does; magic takes
		// 2 if open, else physic does. The loop below swaps any closed gold or exp entry with the
		// first open one of physic or magic. Example: gold, magic and physic open with exp closed
		// gives gold 0, physic 1, magic 2, exp 3.
		if (this.ItemList[3].trailAdvice.open)
		{
			this.ItemList[3].gameObject.name = "0";
			this.ItemList[2].gameObject.name = "1";
		}
		else
		{
			this.ItemList[2].gameObject.name = "0";
			this.ItemList[3].gameObject.name = "1";
		}
		if (this.ItemList[1].trailAdvice.open)
		{
			this.ItemList[1].gameObject.name = "2";
			this.ItemList[0].gameObject.name = "3";
		}
		else
		{
			this.ItemList[0].gameObject.name = "2";
			this.ItemList[1].gameObject.name = "3";
		}
		for (int k = 2; k < 4; k++)
		{
			if (!this.ItemList[k].trailAdvice.open)
			{
				for (int l = 0; l < 2; l++)
				{
					if (this.ItemList[l].trailAdvice.open)
					{
						string name2 = this.ItemList[l].gameObject.name;
						this.ItemList[l].gameObject.name = this.ItemList[k].gameObject.name;
						this.ItemList[k].gameObject.name = name2;
						break;
					}
				}
			}
		}
		// Called after the renaming so the grid lays the entries out again.
		this.grid.Reposition();
	}

	public override void RefreshPanel()
	{
		// Unlike OpenPanel, this does not rebuild trialMaps or iconName, and the objects keep
		// their names.
		base.RefreshPanel();
		for (int i = 0; i < this.ItemList.Length; i++)
		{
			this.ItemList[i].SetData(this.trialMaps);
			bool isOpen = this.IsOpen(i);
			int rankLimit = this.RankLimit(i);
			this.ItemList[i].SetItem(isOpen, this.nameColor[0], this.nameColor[1], this.CnIds[i], rankLimit);
			this.ItemList[i].trailAdvice.AdviceHeroName(this.iconName, isOpen);
			string key = this.IsPower(i);
			if (key == string.Empty)
			{
				this.ItemList[i].doubleObject.SetActive(false);
			}
			else
			{
				this.ItemList[i].doubleObject.SetActive(isOpen);
				for (int j = 0; j < this.ItemList[i].doubleLabels.Length; j++)
				{
					this.ItemList[i].doubleLabels[j].text = NManagerLanguage.TextByKeyAndValue(key, new object[0]);
				}
			}
			this.ItemList[i].power = this.GetPower(i);
			this.ItemList[i].type = this.GetPowerType(i);
		}
	}

	public GameObject GetTrialItemObject()
	{
		// Returns the exp entry if open, else the gold entry if open, else null.
		for (int i = 3; i >= 2; i--)
		{
			if (this.ItemList[i].trailAdvice.open)
			{
				return this.ItemList[i].gameObject;
			}
		}
		return null;
	}

	public bool IsOpen(int index)
	{
		bool result;
		switch (index)
		{
		case 0:
			result = NGlobal.MGame.sync_practiceParameter.PhysicOpen;
			break;
		case 1:
			result = NGlobal.MGame.sync_practiceParameter.MagicOpen;
			break;
		case 2:
			result = NGlobal.MGame.sync_practiceParameter.GoldOpen;
			break;
		case 3:
			result = NGlobal.MGame.sync_practiceParameter.ExpOpen;
			break;
		default:
			result = false;
			break;
		}
		// An entry the server marks open still counts as closed while the rank limit of its
		// chapter's first map is above the player's level, e.g. limit 30 at level 25.
		if (result && this.RankLimit(index) > NGlobal.MGame.playerInfo.Level)
		{
			result = false;
		}
		return result;
	}

	public string IsPower(int index)
	{
		// Entry index i maps to level type i + 1, the same as in GetPower.
		int levelType = 0;
		switch (index)
		{
		case 0:
			levelType = 1;
			break;
		case 1:
			levelType = 2;
			break;
		case 2:
			levelType = 3;
			break;
		case 3:
			levelType = 4;
			break;
		}
		int doubleValue = NGlobal.MGame.ActivityPackage.GetDoubleValueByLevelType(levelType);
		// Multipliers of 2, 3 and above 3 pick three text keys; anything else returns an empty
		// string, which hides the badge.
		if (doubleValue == 2)
		{
			return "corner_double";
		}
		if (doubleValue == 3)
		{
			return "corner_three";
		}
		if (doubleValue > 3)
		{
			return "corner_more";
		}
		return string.Empty;
	}

	public int GetPower(int index)
	{
		int levelType = 0;
		switch (index)
		{
		case 0:
			levelType = 1;
			break;
		case 1:
			levelType = 2;
			break;
		case 2:
			levelType = 3;
			break;
		case 3:
			levelType = 4;
			break;
		}
		int doubleValue = NGlobal.MGame.ActivityPackage.GetDoubleValueByLevelType(levelType);
		return doubleValue;
	}

	public MultiplyingPowerType GetPowerType(int index)
	{
		switch (index)
		{
		case 0:
			return MultiplyingPowerType.MPT_Physic;
		case 1:
			return MultiplyingPowerType.MPT_Magic;
		case 2:
			return MultiplyingPowerType.MPT_Gold;
		case 3:
			return MultiplyingPowerType.MPT_Exp;
		default:
			return MultiplyingPowerType.MPT_NONE;
		}
	}

	public int RankLimit(int index)
	{
		// Keyed by the entry's trailChapter; the chapter needs at least one type-6 map or the
		// lookup throws.
		List<NMapInfo> list = this.trialMaps[(int)this.ItemList[index].trailChapter];
		return list[0].rankLimit;
	}

	public void Button1()
	{
		// Only the server flag is checked here, not the rank limit that IsOpen adds.
		if (NGlobal.MGame.sync_practiceParameter.PhysicOpen)
		{
			this.ItemList[0].DataOnClick();
		}
		else
		{
			(this.notOpen.gameObject).SetActive(true);
			// The popup intent uses the keys GetOpenData.TreeData reads, and the drop list comes
			// from the first map of chapter 1; Button2 to Button4 do the same for chapters 2 to 4.
			NIntent nIntent = new NIntent();
			nIntent.Push("_KeyNumber", this.titleNameKey[0]);
			nIntent.Push("_cdCn1", this.CnIds[0]);
			nIntent.Push("_ListStuffId", this.trialMaps[1][0].dropInfoList);
			this.Push("_notOpen", nIntent);
		}
	}

	public void Button2()
	{
		if (NGlobal.MGame.sync_practiceParameter.MagicOpen)
		{
			this.ItemList[1].DataOnClick();
		}
		else
		{
			(this.notOpen.gameObject).SetActive(true);
			NIntent nIntent = new NIntent();
			nIntent.Push("_KeyNumber", this.titleNameKey[1]);
			nIntent.Push("_cdCn1", this.CnIds[1]);
			nIntent.Push("_ListStuffId", this.trialMaps[2][0].dropInfoList);
			this.Push("_notOpen", nIntent);
		}
	}

	public void Button3()
	{
		if (NGlobal.MGame.sync_practiceParameter.GoldOpen)
		{
			this.ItemList[2].DataOnClick();
		}
		else
		{
			(this.notOpen.gameObject).SetActive(true);
			NIntent nIntent = new NIntent();
			nIntent.Push("_KeyNumber", this.titleNameKey[2]);
			nIntent.Push("_cdCn1", this.CnIds[2]);
			nIntent.Push("_ListStuffId", this.trialMaps[3][0].dropInfoList);
			this.Push("_notOpen", nIntent);
		}
	}

	public void Button4()
	{
		if (NGlobal.MGame.sync_practiceParameter.ExpOpen)
		{
			this.ItemList[3].DataOnClick();
		}
		else
		{
			(this.notOpen.gameObject).SetActive(true);
			NIntent nIntent = new NIntent();
			nIntent.Push("_KeyNumber", this.titleNameKey[3]);
			nIntent.Push("_cdCn1", this.CnIds[3]);
			nIntent.Push("_ListStuffId", this.trialMaps[4][0].dropInfoList);
			this.Push("_notOpen", nIntent);
		}
	}
}
