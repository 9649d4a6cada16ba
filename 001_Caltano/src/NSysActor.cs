/*
 * Holds one actor template row: type, default stats and growth rates, five skill IDs, slogan, dub
 * flag, master stone flag, actor type and a list of extra property IDs. LoadData fills every field
 * from the CSV columns, passing each field's current value as the fallback argument. Display names
 * come from NManagerLanguage through a numeric key built from NUtils.NumberOffset and the ID, and
 * Dub combines the DUB column with the client type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NSysActor : NDataElement
{
	private int m_iType;
	private int m_iDefaultBlood;
	private int m_iDefaultAttack;
	private int m_iDefaultStar;
	private int m_iDefaultStr;
	private int m_iDefaultDex;
	private int m_iDefaultIntel;
	private float m_fStrGrowth;
	private int m_iDefaultSpeed;
	private float m_fDexGrowth;
	private float m_fIntelGrowth;
	private int m_iSkill1;
	private int m_iSkill2;
	private int m_iSkill3;
	private int m_iSkill4;
	private int m_iSkill5;
	private int m_iCanUseMasterStone;
	private int m_iactorType;
	private string m_sSlogan;
	private string m_sDub;
	/// <summary>
	/// Keeps the raw EXTRA_PROPERTIES text after loading; ExtraPropertyIds holds the parsed values.
	/// </summary>
	private string m_extraPropertyIdsKey = string.Empty;
	private List<int> m_extraPropertyIds = new List<int>();
	/// <summary>
	/// Slogan and dub start empty rather than null, so Dub can call Equals before LoadData has run.
	/// </summary>
	public NSysActor()
	{
		this.m_sSlogan = string.Empty;
		this.m_sDub = string.Empty;
	}
	/// <summary>
	/// True only when DUB is exactly "1" and the client type is EClientType.China; "01" or " 1"
	/// give false.
	/// </summary>
	public bool Dub
	{
		get
		{
			return this.m_sDub.Equals("1") && NGameConfig.ClientType == EClientType.China;
		}
	}
	/// <summary>
	/// Uses the same numeric key as Name with "_extend" appended, e.g. a key of 2005 looks up
	/// "2005_extend".
	/// </summary>
	public string DubName
	{
		get
		{
			int key = NUtils.NumberOffset(this.ID, 1) + this.ID;
			string key2 = string.Format("{0}_extend", key);
			return NManagerLanguage.TextByKeyAndValue(key2, new object[0]);
		}
	}
	public int ActorType
	{
		get
		{
			return this.m_iactorType;
		}
	}
	public int Type
	{
		get
		{
			return this.m_iType;
		}
	}
	public int DefaultBlood
	{
		get
		{
			return this.m_iDefaultBlood;
		}
	}
	public int DefaultAttack
	{
		get
		{
			return this.m_iDefaultAttack;
		}
	}
	public int DefaultStar
	{
		get
		{
			return this.m_iDefaultStar;
		}
	}
	public int DefaultStr
	{
		get
		{
			return this.m_iDefaultStr;
		}
	}
	public int DefaultDex
	{
		get
		{
			return this.m_iDefaultDex;
		}
	}
	public int DefaultIntel
	{
		get
		{
			return this.m_iDefaultIntel;
		}
	}
	public int DefaultSpeed
	{
		get
		{
			return this.m_iDefaultSpeed;
		}
	}
	public float StrGrowth
	{
		get
		{
			return this.m_fStrGrowth;
		}
	}
	public float DexGrowth
	{
		get
		{
			return this.m_fDexGrowth;
		}
	}
	public float IntelGrowth
	{
		get
		{
			return this.m_fIntelGrowth;
		}
	}
	public int Skill1
	{
		get
		{
			return this.m_iSkill1;
		}
	}
	public int Skill2
	{
		get
		{
			return this.m_iSkill2;
		}
	}
	public int Skill3
	{
		get
		{
			return this.m_iSkill3;
		}
	}
	public int Skill4
	{
		get
		{
			return this.m_iSkill4;
		}
	}
	public int Skill5
	{
		get
		{
			return this.m_iSkill5;
		}
	}
	public string Slogan
	{
		get
		{
			return this.m_sSlogan;
		}
	}
	public int CanUseMasterStone
	{
		get
		{
			return this.m_iCanUseMasterStone;
		}
	}
	/// <summary>
	/// Only renames the element; the stats and ExtraPropertyIds keep their values.
	/// </summary>
	public override void ResetData()
	{
		this.m_sElementName = "New TemplateHero";
	}
	/// <summary>
	/// Passes the integer key directly, while DubName formats it into a string with a suffix.
	/// </summary>
	public string Name
	{
		get
		{
			int key = NUtils.NumberOffset(this.ID, 1) + this.ID;
			return NManagerLanguage.TextByKeyAndValue(key, new object[0]);
		}
	}
	public List<int> ExtraPropertyIds
	{
		get
		{
			return this.m_extraPropertyIds;
		}
	}
	/// <summary>
	/// The NAME column sets the element name; every other column fills its own field.
	/// </summary>
	public override void LoadData(NCSVElement pElement)
	{
		this.m_iID = NCSVHelper.ReadOneTag("ID", pElement, this.m_iID);
		this.m_sElementName = NCSVHelper.ReadOneTag("NAME", pElement, this.m_sElementName);
		this.m_iType = NCSVHelper.ReadOneTag("TYPE", pElement, this.m_iType);
		this.m_iDefaultBlood = NCSVHelper.ReadOneTag("DEFAULT_BLOOD", pElement, this.m_iDefaultBlood);
		this.m_iDefaultAttack = NCSVHelper.ReadOneTag("DEFAULT_ATTACK", pElement, this.m_iDefaultAttack);
		this.m_iDefaultStar = NCSVHelper.ReadOneTag("DEFAULT_STAR", pElement, this.m_iDefaultStar);
		this.m_iDefaultStr = NCSVHelper.ReadOneTag("DEFAULT_STR", pElement, this.m_iDefaultStr);
		this.m_iDefaultDex = NCSVHelper.ReadOneTag("DEFAULT_DEX", pElement, this.m_iDefaultDex);
		this.m_iDefaultIntel = NCSVHelper.ReadOneTag("DEFAULT_INTEL", pElement, this.m_iDefaultIntel);
		this.m_iDefaultSpeed = NCSVHelper.ReadOneTag("DEFAULT_SPEED", pElement, this.m_iDefaultSpeed);
		this.m_fStrGrowth = NCSVHelper.ReadOneTag("STR_GROWTH", pElement, this.m_fStrGrowth);
		this.m_fDexGrowth = NCSVHelper.ReadOneTag("DEX_GROWTH", pElement, this.m_fDexGrowth);
		this.m_fIntelGrowth = NCSVHelper.ReadOneTag("INTEL_GROWTH", pElement, this.m_fIntelGrowth);
		this.m_iSkill1 = NCSVHelper.ReadOneTag("SKILL1", pElement, this.m_iSkill1);
		this.m_iSkill2 = NCSVHelper.ReadOneTag("SKILL2", pElement, this.m_iSkill2);
		this.m_iSkill3 = NCSVHelper.ReadOneTag("SKILL3", pElement, this.m_iSkill3);
		this.m_iSkill4 = NCSVHelper.ReadOneTag("SKILL4", pElement, this.m_iSkill4);
		this.m_iSkill5 = NCSVHelper.ReadOneTag("SKILL5", pElement, this.m_iSkill5);
		this.m_sSlogan = NCSVHelper.ReadOneTag("SLOGAN", pElement, this.m_sSlogan);
		this.m_sDub = NCSVHelper.ReadOneTag("DUB", pElement, this.m_sDub);
		this.m_iactorType = NCSVHelper.ReadOneTag("ACTOR_TYPE", pElement, this.m_iactorType);
		this.m_iCanUseMasterStone = NCSVHelper.ReadOneTag("CAN_USE_MASTER_STONE", pElement, this.m_iCanUseMasterStone);
		this.m_extraPropertyIdsKey = NCSVHelper.ReadOneTag("EXTRA_PROPERTIES", pElement, this.m_extraPropertyIdsKey);
		// EXTRA_PROPERTIES is ';'-separated; empty pieces are skipped, so "3;;7;" adds 3 and 7,
		// while a non-numeric piece makes int.Parse throw FormatException.
		string[] array = this.m_extraPropertyIdsKey.Split(new char[]
		{
			';'
		});
		// IDs are appended to the existing list, which LoadData does not clear.
		for (int i = 0; i < array.Length; i++)
		{
			if (!string.IsNullOrEmpty(array[i]))
			{
				string text = array[i];
				int item = int.Parse(text);
				this.m_extraPropertyIds.Add(item);
			}
		}
	}
}
