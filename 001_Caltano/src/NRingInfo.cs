/*
 * Holds one ring's config row: effect and audio names, timing, count, radius, touch mode, shape,
 * side values, action ID lists, turn count, summoned actor and selection group. LoadData reads
 * scalars and enums with the current field as the default argument, so the initial values (count
 * 1, group ESG_Diff) are what ReadOneTag receives as defaults. The list columns are parsed by
 * splitting on ','.
 */
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NRingInfo : NDataElement
{
    /// <summary>
    /// Static, so one dictionary is shared by every NRingInfo; LoadData does not touch it.
    /// </summary>
    public static Dictionary<int, int> m_pIDDict = new Dictionary<int, int>();

    private string m_sEffect = string.Empty;
    private string m_sAudio = string.Empty;
    private float m_fDelayTime = 0;
    private float m_fDuration = 0;
    private int m_iCount = 1;
    private float m_fRadius;
    private ESelectGroup m_eSelectGroup = ESelectGroup.ESG_Diff;
    private float[] m_pSide;
    private int m_iTurnCount;
    private ERingTouchMode m_eRingTouchMode;
    private int[] m_pActionIDs;
    private int [] m_pNewActionIDs;
    private ERingShapeType m_eRingShapeType;
    private int m_iSummonActor;
	public float Radius
    {
		get { return m_fRadius; }
	}

	public string Effect
    {
		get { return m_sEffect; }
	}

    public string Audio
    {
        get { return m_sAudio; }
    }

	public float DelayTime
    {
        get { return m_fDelayTime;}
    }

    public float Duration
    {
        get { return m_fDuration; }
    }

    public int Count
    {
        get { return m_iCount; }
    }

    public int[] ActionIDs
    {
        get { return m_pActionIDs; }
    }

    public int[] NewActionIDs
    {
        get { return m_pNewActionIDs; }
    }

	public ERingTouchMode RingTouchMode
    {
		get { return m_eRingTouchMode; }
	}
	
	public ERingShapeType RingShapeType
    {
		get { return m_eRingShapeType; }
	}

	public float[] Side
    {
		get { return m_pSide; }
	}

	public int TurnCount
    {
		get { return m_iTurnCount; }
	}
	
	public int SummonActor
    {
		get { return m_iSummonActor; }
	}

    /// <summary>
    /// The property shares its name with its enum type, ESelectGroup, which C# allows.
    /// </summary>
    public ESelectGroup ESelectGroup
    {
        get { return m_eSelectGroup; }
    }


	public override void LoadData(NCSVElement pElement) 
    {
		base.LoadData(pElement);
		m_sEffect = NCSVHelper.ReadOneTag("Effect", pElement, m_sEffect);
        m_sAudio = NCSVHelper.ReadOneTag("Audio", pElement, m_sAudio);
        m_fDelayTime = NCSVHelper.ReadOneTag("DelayTime", pElement, m_fDelayTime);
        m_fDuration = NCSVHelper.ReadOneTag("Duration", pElement, m_fDuration);
        m_iCount = NCSVHelper.ReadOneTag("Count", pElement, m_iCount);
		m_eRingTouchMode = (ERingTouchMode)NCSVHelper.ReadOneTag("RingTouchMode", pElement, (System.Enum)m_eRingTouchMode);
		m_fRadius = NCSVHelper.ReadOneTag("Radius", pElement, m_fRadius);
		
		string sSide = NCSVHelper.ReadOneTag("Side", pElement, string.Empty);
		if (string.IsNullOrEmpty(sSide))
        {
			// An empty Side column gives {0, 0}, so an empty column never leaves Side null.
			m_pSide = new float[]{0,0};
		}
        else
        {
			// Unlike the ID lists, empty pieces are not filtered here, so "1,,2" makes float.Parse
			// throw; numbers use '.' as the decimal point under InvariantCulture.
			m_pSide= sSide.Split(',').Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
		}
		
		string actionIDs = NCSVHelper.ReadOneTag("ActionID", pElement, string.Empty);
		if (!string.IsNullOrEmpty(actionIDs))
		{
			// Empty pieces are dropped, and the arrays stay null when the column is empty, as in
			// NBuffInfo.
			m_pActionIDs = actionIDs.Split(',').Where(s => !string.IsNullOrEmpty(s)).Select(s => int.Parse(s)).ToArray();
		}
        string newActionIDs = NCSVHelper.ReadOneTag("NewActionID", pElement, string.Empty);
		if (!string.IsNullOrEmpty(newActionIDs))
		{
			m_pNewActionIDs = newActionIDs.Split(',').Where(s => !string.IsNullOrEmpty(s)).Select(s => int.Parse(s)).ToArray();
		}

		// Enums are read through the System.Enum overload of ReadOneTag and cast back to their own
		// type.
		m_eRingShapeType = (ERingShapeType)NCSVHelper.ReadOneTag("RingShapeType", pElement, (System.Enum)m_eRingShapeType);
		m_iTurnCount = NCSVHelper.ReadOneTag("TurnCount", pElement, m_iTurnCount);
		m_iSummonActor = NCSVHelper.ReadOneTag("SummonActor", pElement, m_iSummonActor);

        m_eSelectGroup = (ESelectGroup)NCSVHelper.ReadOneTag("SelectGroup", pElement, (System.Enum)m_eSelectGroup);
	}
}
