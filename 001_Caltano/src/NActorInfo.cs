/*
 * Holds an actor's config row: asset names, a movement ID, enumerated actor, physics and size
 * types, and actor point IDs. Display name and intro text come from language tables, using keys
 * built from ID. PreBake empties the caller's effect and audio lists, then appends this actor's
 * effect and audio names. The three skill helpers run a skill's PreBake into fresh temporary lists
 * and append the results. Any clearing inside that PreBake therefore touches only the temporaries,
 * and the entries already collected survive; the summon ID list is passed straight through.
 */
using com.norbelio.common.proto;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class NActorInfo : NDataElement
{
    protected int m_iMoveID;
    protected EActorType m_eActorType;
    protected EPhysxType m_ePhysxType;
    protected int[] m_pActorPoints;

    protected string m_sAudio = string.Empty;   
    private string m_sEffect = string.Empty;
    private string m_sDecorate = string.Empty; //装饰
    private string m_sFeature = string.Empty; //特色

    protected string m_sModelPrefab = string.Empty;
    protected string m_sUIIcon = string.Empty;
    protected ESizeType m_eSizeType = ESizeType.EST_1;
    /// <summary>
    /// No tag in this class's LoadData sets the class type, so it keeps ECT_Undefined unless it is
    /// assigned elsewhere.
    /// </summary>
    protected EClassType m_eClassType = EClassType.ECT_Undefined;


    public string Name
    {
        get
        {
            // Name and Introduce build their keys the same way and differ only in the second
            // NumberOffset argument, 1 versus 2.
            return NManagerLanguage.TextByKeyAndValue(NUtils.NumberOffset(ID,1)+ID);
        }
    }

    public string Introduce
    {
        get
        {
            return NManagerLanguage.TextByKeyAndValue(NUtils.NumberOffset(ID, 2) + ID);
        }
    }

    public string IntroduceEx(int curLayer)
    {
        // Per-layer text key: ID 1001 at layer 3 gives "PATA_1001_3".
        string resultconfig = string.Format("PATA_{0}_{1}", this.ID, curLayer);
        return NManagerLanguage.TextByKeyAndValue(resultconfig);
    }

    public string UIIcon
    {
        get { return m_sUIIcon; }
    }

    public string Effect
    {
        get { return m_sEffect; }
    }

    public string Decorate
    {
        get { return m_sDecorate; }
    }

    public string Feature
    {
        get { return m_sFeature; }
    }


    public string Audio
    {
        get { return m_sAudio; }
    }

    public string ModelPrefab
    {
        get { return m_sModelPrefab; }
    }

    public int MoveID
    {
        get { return m_iMoveID; }
    }

    public EActorType ActorType
    {
        get { return m_eActorType; }
    }

    public EPhysxType PhysxType
    {
        get { return m_ePhysxType; }
    }

    public ESizeType SizeType
    {
        get { return m_eSizeType; }
    }

    public int[] ActorPoints
    {
        get { return m_pActorPoints; }
    }

    public EClassType ClassType
    {
        get { return m_eClassType; }
    }

    [NoToLua]
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_sEffect = NCSVHelper.ReadOneTag("Effect", pElement, m_sEffect);
        // Decorate and Feature come from the EffectDecorate and EffectFeature columns, not from
        // columns named after the fields.
        m_sDecorate = NCSVHelper.ReadOneTag("EffectDecorate", pElement, m_sDecorate);
        m_sFeature = NCSVHelper.ReadOneTag("EffectFeature", pElement, m_sFeature);
        m_sAudio = NCSVHelper.ReadOneTag("Audio", pElement, m_sAudio);
        m_sUIIcon = NCSVHelper.ReadOneTag("UIIcon", pElement, m_sUIIcon);
        m_sModelPrefab = NCSVHelper.ReadOneTag("ModelPrefab", pElement, m_sModelPrefab);
        m_iMoveID = NCSVHelper.ReadOneTag("MoveID", pElement, m_iMoveID);
        // Casting the default to System.Enum picks the Enum overload of ReadOneTag; its result is
        // cast back to the field's enum type.
        m_eActorType = (EActorType)NCSVHelper.ReadOneTag("ActorType", pElement, (System.Enum)m_eActorType);
        m_ePhysxType = (EPhysxType)NCSVHelper.ReadOneTag("PhysxType", pElement, (System.Enum)m_ePhysxType);
        m_eSizeType = (ESizeType)NCSVHelper.ReadOneTag("SizeType", pElement, (System.Enum)m_eSizeType);
        // ActorPointIDs replaces the array only when the column is non-empty; otherwise
        // m_pActorPoints keeps its old value, which is null on a new object.
        string str = NCSVHelper.ReadOneTag("ActorPointIDs", pElement, string.Empty);
        if (!string.IsNullOrEmpty(str))
        {
            m_pActorPoints = NExtension.ToIs(str, ',');
        }
    }

    [NoToLua]
    public virtual void PreBake(ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
    {
        // Only the effect and audio lists are cleared; pSummonIDList keeps whatever the caller
        // already put in it.
        pEffectList.Clear();
        pAudioList.Clear();
        if (!string.IsNullOrEmpty(m_sEffect))
        {
            AddList(String2Array(m_sEffect), ref pEffectList);
        }
        if (!string.IsNullOrEmpty(m_sAudio))
        {
            AddList(String2Array(m_sAudio), ref pAudioList);
        }
    }

    [NoToLua]
    public static void FSkillPreBake(NFSkillInfo pFSkillInfo, ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
    {
        // This helper is static, unlike the A and P skill helpers, so it can run without an actor
        // instance.
        List<string> fEffectList = new List<string>();
        List<string> fAudioList = new List<string>();
        pFSkillInfo.PreBake(ref fEffectList, ref fAudioList, ref pSummonIDList);
        AddList(fEffectList.ToArray(), ref pEffectList);
        AddList(fAudioList.ToArray(), ref pAudioList);
    }

    [NoToLua]
    protected void ASkillPreBake(NASkillInfo pASkillInfo, ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
    {
        List<string> aEffectList = new List<string>();
        List<string> aAudioList = new List<string>();
        pASkillInfo.PreBake(ref aEffectList, ref aAudioList, ref pSummonIDList);
        AddList(aEffectList.ToArray(), ref pEffectList);
        AddList(aAudioList.ToArray(), ref pAudioList);
    }

    [NoToLua]
    protected void PSkillPreBake(NPSkillInfo pPSkillInfo, ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
    {
        List<string> pEffectList0 = new List<string>();
        List<string> pAudioList0 = new List<string>();
        pPSkillInfo.PreBake(ref pEffectList0, ref pAudioList0, ref pSummonIDList);
        AddList(pEffectList0.ToArray(), ref pEffectList);
        AddList(pAudioList0.ToArray(), ref pAudioList);
    }
}
