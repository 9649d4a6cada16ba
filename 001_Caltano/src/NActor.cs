/*
 * Abstract Unity component that serves as the base for battle actors. It holds combat attributes,
 * status flags, skills, buffs, effects and audio, and runs a state machine. Init takes actor info
 * and a model through a fixed chain of Init steps. These steps attach physics and movement
 * components, build the skill, effect and audio lookups, bind the buff queue's stat callbacks and
 * create actor points. SetState records the previous state and dispatches to virtual State hooks
 * that subclasses override, while Update runs the per-frame hooks. On death, BeforeDead swaps in
 * melt shaders, UpdateMeltRenderers fades them out and restores the originals, and AfterDead
 * unbinds the callbacks, parks the model and destroys the actor.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Concrete actor types derive from this class and override the virtual Init, Update, Change and
/// State hooks. NActorHero is one such type; PlayEffectNoBake checks for it.
/// </summary>
public abstract class NActor : MonoBehaviour
{
    /// <summary>
    /// Signature of DGDead, which StateDead invokes with no arguments.
    /// </summary>
    public delegate void NoParaDelegate();

    /// <summary>
    /// InitInfo adds a circle or rect physics component and stores it here when the GameObject has
    /// none. InitInfo then points the component's m_pActor back at this actor.
    /// </summary>
    public NPhysx m_pPhysx;
    public EActorType m_eType;
    /// <summary>
    /// Must already be assigned, for example in the inspector, before Init, because InitModel
    /// copies the model's animation references into it.
    /// </summary>
    public NAnimationController m_pAnimController;
    [HideInInspector]
    public NAnimationEvent m_pAnimEvent;

    protected NModel m_pModel;
    /// <summary>
    /// Maps each model renderer to the shaders its materials had when InitModel ran. Array index i
    /// matches material index i. Used to restore shaders after the melt and to toggle visibility;
    /// it stays empty until InitModel fills it.
    /// </summary>
    protected Dictionary<Renderer, Shader[]> m_pRendererDict = new Dictionary<Renderer, Shader[]>();
    /// <summary>
    /// m_eCurState and m_eLastState are kept in step by SetState: the old current state moves to
    /// last before the new one is stored.
    /// </summary>
    protected EActorState m_eCurState;
    protected EActorState m_eLastState;

    protected NActor[] m_pActors = null;

    protected NUIBlood3D m_pBloodItem = null;
    /// <summary>
    /// Pooled hit-number widget taken from NContainerGame when first needed; Dead returns it to the
    /// pool and clears the field.
    /// </summary>
    protected NNumItem m_pHitNumItem = null;
    protected GameObject m_pRadiusItem = null;

    /// <summary>
    /// Movement component chosen by move type in InitMoveInfo, together with the info it was built
    /// from.
    /// </summary>
    protected NMove m_pMove = null;
    protected NMoveInfo m_pMoveInfo = null;
    protected EMoveType m_eMoveType;

    /// <summary>
    /// Object whose Y rotation ChangeDir sets. InitModel points it at the model's GameObject, so
    /// ChangeDir needs InitModel to have run.
    /// </summary>
    protected GameObject m_pRotateGO = null;

    /// <summary>
    /// Once EnhanceUIForever sets this, EnhanceUI stops toggling the radius ring, which stays
    /// shown.
    /// </summary>
    protected bool m_bEnhanceUIForever = false;

    protected NActorGuide m_pActorGuide = null;

    /// <summary>
    /// Status flags are only stored here and exposed through properties; this class does not read
    /// them itself.
    /// </summary>
    protected bool m_bStun = false;
    protected bool m_bSilence = false;
    protected bool m_bGrounded = false;
    protected bool m_bCharm = false;
    protected bool m_bTaunt = false;
    protected NActor m_pTauntActor = null;

    /// <summary>
    /// Optional callback raised from StateDead when the actor enters the dead state.
    /// </summary>
    public NoParaDelegate DGDead = null;

    protected NActorInfo m_pActorInfo = null;
    protected EActorType m_eActorType;
    protected EPhysxType m_ePhysxType;
    protected ESizeType m_eSizeType;
    protected NActorPoint[] m_pActorPoints;

    protected float m_fBearDamage = 0;

    protected Renderer m_pShadow = null;
    protected Transform m_pUIPos = null;
    protected Transform[] m_pActionPoss = null;

    /// <summary>
    /// Created once per actor. InitBuffInfo clears it and binds its stat delegates to this actor's
    /// Change methods.
    /// </summary>
    protected NBuffQueue m_pBuffQueue = new NBuffQueue();

    /// <summary>
    /// Facing direction on the ground plane. InitModel sets a side-based default, and ChangeDir
    /// replaces it together with the model rotation.
    /// </summary>
    protected Vector2 m_vDir = Vector2.zero;

    protected Quaternion m_qOrigQuat = Quaternion.identity;

    /// <summary>
    /// Key-to-effect lookups built in InitEffect. They stay null when the actor info has no Effect
    /// string. PlayEffect reads the first; PlayEffectNoBake reads the decorate and feature ones.
    /// </summary>
    protected Dictionary<string, string> m_pEffectDict = null;
    protected Dictionary<string, string> m_pDecorateDict = null;
    protected Dictionary<string, string> m_pEffectFeature = null;

    /// <summary>
    /// Coroutines started by the ActionFSkillNow overloads, cleared at each call. StateDead stops
    /// them when it is entered with the DeadWithBoss key.
    /// </summary>
    protected List<Coroutine> m_pActionList = new List<Coroutine>();

    protected string m_sInstanceID = String.Empty;

    protected EActorSide m_eActorSide = EActorSide.EAS_None;

    /// <summary>
    /// Position captured at the end of Init and again by Reset, ResetTurn and ResetOrigPos.
    /// </summary>
    protected Vector3 m_vOrigPos = Vector3.zero;
    /// <summary>
    /// Combat stats are held as TssSdtFloat and TssSdtInt and convert to and from plain numbers
    /// implicitly, as the property getters and the compound assignments in the Change handlers
    /// show.
    /// </summary>
    protected TssSdtFloat m_fStr = 0f;
    protected TssSdtFloat m_fDex = 0f;
    protected TssSdtFloat m_fIntel = 0f;
    protected TssSdtFloat m_fPAttack = 0f;
    protected TssSdtFloat m_fMAttack = 0f;
    /// <summary>
    /// The real-damage ratios start at 1 because ChangePOff and ChangeMOff multiply into them; a
    /// start of 0 would pin them at 0.
    /// </summary>
    protected TssSdtFloat m_fPRealDamageRatio = 1f;
    protected TssSdtFloat m_fMRealDamageRatio = 1f;
    protected TssSdtFloat m_fPDefence = 0f;
    protected TssSdtFloat m_fMDefence = 0f;
    protected TssSdtFloat m_fPCrit = 0f;
    protected TssSdtFloat m_fMCrit = 0f;
    protected TssSdtFloat m_fPPenetration = 0f;
    protected TssSdtFloat m_fMPenetration = 0f;
    protected TssSdtFloat m_fPLeech = 0f;
    protected TssSdtFloat m_fMLeech = 0f;
    protected TssSdtFloat m_fRecoverHP = 0f;
    protected TssSdtFloat m_fRecoverCD = 0f;
    /// <summary>
    /// Computed in SecondaryAttr; Dead spawns a gold item only when it is positive.
    /// </summary>
    protected TssSdtInt m_iDropGoldCount = 0;
    /// <summary>
    /// Level, star and quality start at -1 until a subclass sets them. ConvertAttr reads level and
    /// star.
    /// </summary>
    protected TssSdtInt m_iLevel = -1;
    protected TssSdtInt m_iStar = -1;
    protected TssSdtInt m_iQuality = -1;
    protected TssSdtFloat m_fSpeed = 0f;
    protected TssSdtFloat m_fRadius = 0f;
    protected Vector2 m_vSide = Vector2.zero;

    /// <summary>
    /// Current HP. Heal clamps it to the range 0 to m_fOrigHP, but Damage adds without clamping, so
    /// it can go below 0.
    /// </summary>
    protected TssSdtFloat m_fHP = 0f;
    protected TssSdtFloat m_fOrigHP = 0f;

    public float Str { get { return m_fStr; } }
    public float Dex { get { return m_fDex; } }
    public float Intel { get { return m_fIntel; } }
    public float HP
    {
        get { return m_fHP; }
        set { m_fHP = value; }
    }
    public float OrigHP
    {
        get { return m_fOrigHP; }
        set { m_fOrigHP = value; }
    }
    public float PAttack { get { return m_fPAttack; } }
    public float MAttack { get { return m_fMAttack; } }
    public float PRealDamageRatio { get { return m_fPRealDamageRatio; } }
    public float MRealDamageRatio { get { return m_fMRealDamageRatio; } }
    public float PDefence { get { return m_fPDefence; } }
    public float MDefence { get { return m_fMDefence; } }
    public float PCrit { get { return m_fPCrit; } }
    public float MCrit { get { return m_fMCrit; } }
    public float PPenetration { get { return m_fPPenetration; } }
    public float MPenetration { get { return m_fMPenetration; } }
    public float PLeech { get { return m_fPLeech; } }
    public float MLeech { get { return m_fMLeech; } }
    public float RecoverHP { get { return m_fRecoverHP; } }
    public float RecoverCD { get { return m_fRecoverCD; } }
    public float Speed { get { return m_fSpeed; } }
    public NUIBlood3D UIBloodItem { get { return m_pBloodItem; } }
    public NNumItem UIHitNumItem { get { return m_pHitNumItem; } }
    /// <summary>
    /// Falls back to the actor's own GameObject when no model has been assigned.
    /// </summary>
    public GameObject ModelGO
    {
        get
        {
            if (m_pModel != null)
            {
                return m_pModel.gameObject;
            }

            return gameObject;
        }
    }
    /// <summary>
    /// Unlike ModelGO, this has no fallback and needs m_pModel and its m_pAnim to be set.
    /// </summary>
    public GameObject SubModelGO
    {
        get
        {
            return m_pModel.m_pAnim.gameObject;
        }
    }
    public Dictionary<int, int> SkillCountDict { get { return m_pSkillCountDict; } }
    public float BearDamage { get { return m_fBearDamage; } }
    public virtual float[] CurCDs { get; set; }
    public NModel Model { get { return m_pModel; } }

    public string InstanceID { get { return m_sInstanceID; } set { m_sInstanceID = value; } }

    public EActorSide ActorSide { get { return m_eActorSide; } set { m_eActorSide = value; } }

    /// <summary>
    /// Skills keyed by the dictionary key passed to InitSkill. SkillAssemble searches the values by
    /// contained skill ID, not by this key.
    /// </summary>
    protected Dictionary<int, NSkillAssemble> m_pSADict = new Dictionary<int, NSkillAssemble>();

    protected Dictionary<int, int> m_pSkillCountDict = new Dictionary<int, int>();

    /// <summary>
    /// Every effect started through PlayEffect or PlayEffectNoBake is recorded under its key, so
    /// StopEffect and ClearEffect can reach it. Lists grow until ClearEffect empties the whole map.
    /// </summary>
    protected Dictionary<string, List<NEffectAssemble>> m_pPlayedEffect = new Dictionary<string, List<NEffectAssemble>>();

    /// <summary>
    /// Starts as an empty map so PlayAudio can run even when InitAudio returns early.
    /// </summary>
    protected Dictionary<string, string[]> m_pAudioDict = new Dictionary<string, string[]>();

    public Dictionary<int, NSkillAssemble> SADict
    {
        get { return m_pSADict; }
    }
    public ESizeType SizeType
    {
        get { return m_eSizeType; }
    }
    public NActorPoint[] ActorPoints
    {
        get { return m_pActorPoints; }
    }
    public bool Grounded
    {
        get { return m_bGrounded; }
        set { m_bGrounded = value; }
    }
    public bool Silence
    {
        get { return m_bSilence; }
        set { m_bSilence = value; }
    }
    public bool Stun
    {
        get { return m_bStun; }
        set { m_bStun = value; }
    }
    public bool Charm
    {
        get { return m_bCharm; }
        set { m_bCharm = value; }
    }
    public bool Taunt
    {
        get { return m_bTaunt; }
        set { m_bTaunt = value; }
    }
    public NActor TauntActor
    {
        get { return m_pTauntActor; }
        set { m_pTauntActor = value; }
    }
    public NMove Move { get { return m_pMove; } }
    public int Level { get { return m_iLevel; } }
    public int Star { get { return m_iStar; } }
    public int Quality { get { return m_iQuality; } }
    public NBuffQueue BuffQueue { get { return m_pBuffQueue; } }

    /// <summary>
    /// Only the three-argument Init sets this; the two-argument Init leaves it at its previous
    /// value.
    /// </summary>
    public int ActorIndex { get; protected set; }

    public Vector3 OrigPos { get { return m_vOrigPos; } }
    public Quaternion OrigQuat { get { return m_qOrigQuat; } }

    public Vector2 Dir { get { return m_vDir; } set { m_vDir = value; } }

    public NActorInfo ActorInfo
    {
        get { return m_pActorInfo; }
    }
    public float Radius
    {
        get { return m_fRadius; }
    }
    public Vector2 Side
    {
        get { return m_vSide; }
    }
    public EActorState CurState
    {
        get { return m_eCurState; }
        set { m_eCurState = value; }
    }
    public EActorState LastState
    {
        get { return m_eLastState; }
        set { m_eLastState = value; }
    }
    public EMoveType MoveType
    {
        get
        {
            return m_eMoveType;
        }
    }
    public NActorGuide ActorGuide
    {
        get { return m_pActorGuide; }
    }
    /// <summary>
    /// The attack side gets the attack ring prefab; every other side, including EAS_None, gets the
    /// defence one.
    /// </summary>
    protected virtual string RadiusUIPrefabPath
    {
        get
        {
            if (m_eActorSide == EActorSide.EAS_Attack)
            {
                return NConstValue.AttackRadiusUIPrefabPath;
            }
            else
            {
                return NConstValue.DefenceRadiusUIPrefabPath;
            }
        }
    }

    /// <summary>
    /// Base version only calls RefreshHP, which is empty here, so subclasses decide what syncing
    /// updates.
    /// </summary>
    public virtual void EndSync()
    {
        RefreshHP();
    }

    /// <summary>
    /// Drops references to pooled UI and to the shared melt shaders and texture when Unity destroys
    /// the component.
    /// </summary>
    protected virtual void OnDestroy()
    {
        m_pBloodItem = null;
        m_pHitNumItem = null;

        m_pDeadShader = null;
        m_pShaderMeltShader = null;
        m_pDeadTex = null;
    }
    /// <summary>
    /// Default appearance does nothing but wait one frame.
    /// </summary>
    public virtual IEnumerator Appear()
    {
        yield return null;
    }

    /// <summary>
    /// Routed through Heal, so leeched HP is capped at OrigHP. The float is boxed into Heal's
    /// params array and unboxed there as float.
    /// </summary>
    public virtual void Leech(float fLeech)
    {
        Heal(fLeech);
    }
    public virtual void Teleport(Vector2 vDir, Vector3 vPos, float fTweenTime)
    {

    }

    /// <summary>
    /// Waits fWaitTime seconds, then snaps the main camera back to the phase's stored camera
    /// position.
    /// </summary>
    IEnumerator CameraBackToOrig(float fWaitTime)
    {
        yield return new WaitForSeconds(fWaitTime);

        Camera.main.transform.position = NGlobal.MPhase.CameraPos;
    }

    /// <summary>
    /// Converts a ground-plane direction into a Y rotation measured clockwise from up, the +Y of
    /// the 2D vector. Vector2.Angle is unsigned (0 to 180), so a negative x uses 360 minus it. For
    /// example, (1,0) gives 90, (-1,0) gives 270 and (0,-1) gives 180. A zero vector has no angle,
    /// so it is logged and both the rotation and m_vDir stay unchanged.
    /// </summary>
    public void ChangeDir(Vector2 vDir)
    {
        if (vDir.NEquals(Vector2.zero))
        {
            NDebug.LogWarning("ChangeDir is zero!");
            return;
        }
        float fAngle = 0;

        if (vDir.x >= 0)
        {
            fAngle = Vector2.Angle(Vector2.up, vDir);
        }
        else
        {
            fAngle = 360 - Vector2.Angle(Vector2.up, vDir);
        }

        m_pRotateGO.transform.localEulerAngles = new Vector3(0, fAngle, 0);

        m_vDir = vDir;
    }

    /// <summary>
    /// Adds a buff to this actor's queue with this actor as target and pFrom as source, and returns
    /// the buff object the queue created.
    /// </summary>
    public NBuffObj AddBuff(NBuffInfo pBuffInfo, NActor pFrom, int iFSkillID, Vector3 vPos)
    {
        NBuffObj nBuffObj = m_pBuffQueue.Add(pFrom, this, pBuffInfo, iFSkillID, vPos);

        return nBuffObj;
    }

    public void DoBuff(params object[] pParams)
    {
        m_pBuffQueue.DoBuff(pParams);
    }

    /// <summary>
    /// Looks up the skill assemble containing the ID. It logs an error and returns 0 when none
    /// matches, so callers cannot tell a missing skill from a level-0 one.
    /// </summary>
    public int SkillLevel(int iSkillID)
    {
        NSkillAssemble nSASkill = SkillAssemble(iSkillID);

        if (nSASkill == null)
        {
            NDebug.LogError("this {0} has no SkillLevel : {1}", name, iSkillID);

            return 0;
        }

        return nSASkill.Level;
    }

    /// <summary>
    /// Stores the actor's slot index, then runs the shared initialisation.
    /// </summary>
    public virtual void Init(int iIndex, NActorInfo pInfo, NModel pModel)
    {
        ActorIndex = iIndex;

        Init(pInfo, pModel);
    }

    /// <summary>
    /// Order matters. InitInfo reads the info and attaches physics; the model must be stored before
    /// InitModel copies its data. Moves, skills, effects and audio read the info, and actor points
    /// search the child hierarchy. m_vOrigPos is captured last, after components exist.
    /// </summary>
    public virtual void Init(NActorInfo pInfo, NModel pModel)
    {
        m_pActorInfo = pInfo;

        InitInfo();

        m_pModel = pModel;

        // InitModel returns early without info or model, which leaves m_pRotateGO and the renderer
        // map unset.
        InitModel();
        InitMoveInfo();
        InitSkill();
        InitEffect();
        InitAudio();
        InitPhysx();
        InitBuffInfo();
        InitActorPoint();

        m_vOrigPos = transform.position;
    }

    /// <summary>
    /// Shows or hides the radius ring unless EnhanceUIForever has locked it on; it does nothing
    /// when InitUI has not created the ring.
    /// </summary>
    public virtual void EnhanceUI(bool bEnhance)
    {
        if (!m_bEnhanceUIForever)
        {
            if (m_pRadiusItem != null)
            {
                m_pRadiusItem.gameObject.SetActive(bEnhance);
            }
        }
    }

    /// <summary>
    /// Puts both current and last state to sleep directly, without going through SetState, so no
    /// State hook runs. It then re-captures the origin position.
    /// </summary>
    public virtual void Reset()
    {
        m_eCurState = EActorState.EAS_Sleep;
        m_eLastState = EActorState.EAS_Sleep;

        m_vOrigPos = transform.position;
    }

    /// <summary>
    /// Clears buffs, stops every recorded effect and returns the hit-number widget to the pool. It
    /// then spawns gold, except in guide battles.
    /// </summary>
    public virtual void Dead()
    {
        m_pBuffQueue.Clear();

        ClearEffect();

        if (m_pHitNumItem != null)
        {
            NContainerGame.Instance.RecoverHitNum(m_pHitNumItem);
            m_pHitNumItem = null;
        }
        if (m_iDropGoldCount > 0 && !NGlobal.MBattleField.BattleFieldState.GameType.Equals(EGameType.EGT_Guide))
        {
            NGoldItem nGoldItem = NContainerGame.Instance.GetGold();

            if (nGoldItem != null)
            {
                nGoldItem.gameObject.SetActive(true);

                // The world position is mapped to the NGUI position, and the 40-unit raise is then
                // applied in the item's local space.
                Vector3 vPos = NContainerGame.Instance.WorldToNGUIPoint(transform.position);
                nGoldItem.gameObject.transform.position = vPos;
                nGoldItem.gameObject.transform.localPosition += new Vector3(0, 40, 0);

                nGoldItem.SetGold(m_iDropGoldCount);
            }
        }
    }
    /// <summary>
    /// Shows the ring before setting the flag, because EnhanceUI ignores requests once the flag is
    /// true.
    /// </summary>
    public void EnhanceUIForever()
    {
        EnhanceUI(true);

        m_bEnhanceUIForever = true;
    }

    protected virtual void InitPhysx()
    {

    }

    /// <summary>
    /// Loads the side-specific ring prefab, parents it at the actor's origin and scales it by the
    /// radius. It keeps the ring hidden until EnhanceUI shows it, and takes a pooled hit-number
    /// widget if none is held. The base Init chain does not call it.
    /// </summary>
    protected virtual void InitUI()
    {
        GameObject radius = Resources.Load(RadiusUIPrefabPath, typeof(GameObject)) as GameObject;

        m_pRadiusItem = UnityEngine.Object.Instantiate(radius, Vector3.zero, Quaternion.identity) as GameObject;
        m_pRadiusItem.transform.parent = transform;
        m_pRadiusItem.transform.localPosition = Vector3.zero;
        m_pRadiusItem.transform.localRotation = Quaternion.identity;

        // Uniform scale equals m_fRadius; a radius of 2 gives a local scale of (2,2,2), so
        // m_fRadius must be set before this runs.
        m_pRadiusItem.transform.localScale = Vector3.one * m_fRadius;

        m_pRadiusItem.SetActive(false);

        if (m_pHitNumItem == null)
        {
            m_pHitNumItem = NContainerGame.Instance.GetHitNum();
        }
    }

    /// <summary>
    /// Copies actor and physics types from the info and attaches physics by type: NPhysxCircle for
    /// EPT_Circle, NPhysxRect for EPT_Rect, nothing for other types. If an NPhysx already exists,
    /// only a warning is logged and the field keeps its current value.
    /// </summary>
    protected virtual void InitInfo()
    {
        m_eActorType = m_pActorInfo.ActorType;
        m_ePhysxType = m_pActorInfo.PhysxType;

        if (gameObject.GetComponent<NPhysx>() == null)
        {
            if (m_ePhysxType == EPhysxType.EPT_Circle)
            {
                m_pPhysx = gameObject.AddComponent<NPhysxCircle>();
            }
            else if (m_ePhysxType == EPhysxType.EPT_Rect)
            {
                m_pPhysx = gameObject.AddComponent<NPhysxRect>();
            }
        }
        else
        {
            NDebug.LogWarning("{0} has NPhysx!", name);
        }
        m_pPhysx.m_pActor = this;
    }

    /// <summary>
    /// The three inputs are parallel: the n-th pair enumerated from pIDDict uses the n-th CD and
    /// level. For example, {10:[101,102]} with CDs [3] and levels [1] gives key 10 an assemble with
    /// CD 3 and level 1. The map is cleared first, because Dictionary.Add throws on a key already
    /// present.
    /// </summary>
    protected virtual void InitSkill(Dictionary<int, int[]> pIDDict = null, List<float> pCDList = null, List<int> pLevelList = null)
    {
        m_pSADict.Clear();

        int iIndex = 0;
        foreach (KeyValuePair<int, int[]> kvp in pIDDict)
        {
            NSkillAssemble pSA = new NSkillAssemble(this, kvp.Value, pCDList[iIndex], pLevelList[iIndex]);
            iIndex++;
            m_pSADict.Add(kvp.Key, pSA);
        }
    }

    protected virtual void InitModel()
    {
        if (m_pActorInfo == null || m_pModel == null)
        {
            return;
        }

        // The animation controller shares the model's animation arrays and component rather than
        // owning its own.
        m_pAnimController.m_pAnims = m_pModel.m_pAnims;
        m_pAnimController.m_pAnimModes = m_pModel.m_pAnimModes;
        m_pAnimController.m_pAnim = m_pModel.m_pAnim;

        m_pUIPos = m_pModel.m_pUIPos;

        m_pActionPoss = m_pModel.m_pActionPoss;

        // Heroes start facing the attack direction, and every other actor type faces the defence
        // direction.
        m_vDir = m_eActorType == EActorType.EAT_Hero ? NConstValue.AttackDir : NConstValue.DefenceDir;

        // Snapshots each renderer's material shaders in material order. The melt restore puts them
        // back by index.
        m_pRendererDict = m_pModel.Renderers.Select(r => new { key = r, value = r.materials.Select(m => m.shader).ToArray() })
            .ToDictionary(x => x.key, x => x.value);

        m_pRotateGO = m_pModel.gameObject;

        // Shared melt shaders and texture come from the global useful-object holder, so BeforeDead
        // can swap them in later.
        m_pDeadShader = NGlobal.MUsefulObject.m_pMeltShader;
        m_pShaderMeltShader = NGlobal.MUsefulObject.m_pSimpleMeltShader;
        m_pDeadTex = NGlobal.MUsefulObject.m_pMeltTex;
    }

    /// <summary>
    /// Destroys any earlier move component, so re-initialisation does not stack them. It then adds
    /// the component matching the move info's type and initialises it with this actor and that
    /// info.
    /// </summary>
    protected virtual void InitMoveInfo()
    {
        if (m_pMove != null)
        {
            DestroyObject(m_pMove);
        }

        // The looked-up entry is null-checked, so a missing move ID is logged and no move
        // component is added.
        m_pMoveInfo = NGlobal.MoveInfoList[m_pActorInfo.MoveID];

        if (m_pMoveInfo != null)
        {
            m_eMoveType = m_pMoveInfo.MoveType;
            switch (m_eMoveType)
            {
                case EMoveType.EMT_Intersect:
                    m_pMove = gameObject.AddComponent<NMoveIntersect>();
                    break;
                case EMoveType.EMT_Bounce:
                    m_pMove = gameObject.AddComponent<NMoveBounce>();
                    break;
                case EMoveType.EMT_Stick:
                    m_pMove = gameObject.AddComponent<NMoveStick>();
                    break;
                case EMoveType.EMT_Static:
                    m_pMove = gameObject.AddComponent<NMoveStatic>();
                    break;
            }

            if (m_pMove != null)
            {
                m_pMove.Init(this, m_pMoveInfo);
            }
        }
        else
        {
            NDebug.LogError("Can not find id in NGlobal.MoveInfoList", m_pActorInfo.MoveID);
        }
    }

    /// <summary>
    /// Clears leftover buffs, then binds the queue's stat callbacks; AfterDead unbinds them.
    /// </summary>
    protected void InitBuffInfo()
    {
        m_pBuffQueue.Clear();

        RegisterDelegate();
    }

    /// <summary>
    /// For each configured point ID, this creates a new GameObject named after the point and adds
    /// an NActorPoint. The point is initialised with the child transform named by the info. IDs
    /// with no info are logged and skipped. The result is an empty array, not null, when there are
    /// no IDs.
    /// </summary>
    protected void InitActorPoint()
    {
        List<NActorPoint> pList = new List<NActorPoint>();

        if (m_pActorInfo.ActorPoints != null)
        {
            foreach (int iID in m_pActorInfo.ActorPoints)
            {
                NActorPointInfo pActorPointInfo = NGlobal.ActorPointInfoList[iID];

                if (pActorPointInfo != null)
                {
                    // FindChildTrans falls back to the actor root, with an error logged, when the
                    // named child is absent.
                    Transform trans = FindChildTrans(pActorPointInfo.ParentName);

                    GameObject pGO = new GameObject(pActorPointInfo.ActorPoint.ToString());
                    NActorPoint pActorPoint = pGO.AddComponent<NActorPoint>();
                    pActorPoint.Init(pActorPointInfo, trans);

                    pList.Add(pActorPoint);
                }
                else
                {
                    NDebug.LogError("Can not find id {0} in ActorPointInfoList!", iID);
                }
            }
        }

        m_pActorPoints = pList.ToArray();
    }

    /// <summary>
    /// All three lookups are built only when Effect is non-empty. With an empty Effect, decorate
    /// and feature effects are not loaded even if configured, and their maps stay null.
    /// </summary>
    protected void InitEffect()
    {
        if (String.IsNullOrEmpty(m_pActorInfo.Effect))
        {
            return;
        }

        m_pEffectDict = NGlobal.MEffect.EffectDict(m_pActorInfo.Effect);
        m_pDecorateDict = NGlobal.MEffect.EffectDict(m_pActorInfo.Decorate);
        m_pEffectFeature = NGlobal.MEffect.EffectDict(m_pActorInfo.Feature);
    }

    /// <summary>
    /// Only replaces the empty default map when the info names an audio set.
    /// </summary>
    protected void InitAudio()
    {
        if (String.IsNullOrEmpty(m_pActorInfo.Audio))
        {
            return;
        }

        m_pAudioDict = NGlobal.MAudio.AudioDict(m_pActorInfo.Audio);
    }

    /// <summary>
    /// Derives every combat stat from its default and growth through ConvertAttr using the current
    /// level and star, so both must be set first. It resets both real-damage ratios to 1,
    /// discarding earlier ChangePOff or ChangeMOff multipliers. HP is set but OrigHP is not touched
    /// here.
    /// </summary>
    protected void SecondaryAttr(float fHPDefault, float fHPGrowth, float fPAttackDefault, float fPAttackGrowth, float fMAttackDefault, float fMAttackGrowth
        , float fPDefenceDefault, float fPDefenceGrowth, float fMDefenceDefault, float fMDefenceGrowth
        , float fPCritDefault, float fPCritGrowth, float fMCritDefault, float fMCritGrowth
        , float fPPenetrationDefault, float fPPenetrationGrowth, float fMPenetrationDefault, float fMPenetrationGrowth
        , float fPLeechDefault, float fPLeechGrowth, float fMLeechDefault, float fMLeechGrowth, int iGoldProb)
    {
        m_fHP = ConvertAttr(fHPDefault, fHPGrowth);
        m_fPAttack = ConvertAttr(fPAttackDefault, fPAttackGrowth);
        m_fMAttack = ConvertAttr(fMAttackDefault, fMAttackGrowth);
        m_fPRealDamageRatio = 1;
        m_fMRealDamageRatio = 1;
        m_fPDefence = ConvertAttr(fPDefenceDefault, fPDefenceGrowth);
        m_fMDefence = ConvertAttr(fMDefenceDefault, fMDefenceGrowth);
        m_fPCrit = ConvertAttr(fPCritDefault, fPCritGrowth);
        m_fMCrit = ConvertAttr(fMCritDefault, fMCritGrowth);
        m_fPPenetration = ConvertAttr(fPPenetrationDefault, fPPenetrationGrowth);
        m_fMPenetration = ConvertAttr(fMPenetrationDefault, fMPenetrationGrowth);
        m_fPLeech = ConvertAttr(fPLeechDefault, fPLeechGrowth);
        m_fMLeech = ConvertAttr(fMLeechDefault, fMLeechGrowth);
        // Gold drop is the product rounded by the project's Round extension; for example,
        // iGoldProb 2 with PerGoldCount 5 gives 10.
        m_iDropGoldCount = (iGoldProb * NGlobal.MBattleField.BattleFieldState.PerGoldCount).Round();
    }

    /// <summary>
    /// Growth is scaled by a star multiplier and applied once per level above 1. For example, base
    /// 100, growth 10, star 3 (×1.7) and level 5 give 100 + 17 × 4 = 168. At level 1 the result is
    /// the base. Any star outside 1 to 7, including the initial -1, leaves the multiplier at 0, so
    /// the result is the base.
    /// </summary>
    protected float ConvertAttr(float fBase, float fBaseGrowth)
    {
        float fTmp = 0f;
        switch (m_iStar)
        {
            case 1:
                fTmp = 1;
                break;
            case 2:
                fTmp = 1.3f;
                break;
            case 3:
                fTmp = 1.7f;
                break;
            case 4:
                fTmp = 2.2f;
                break;
            case 5:
                fTmp = 2.7f;
                break;
            case 6:
                fTmp = 3.3f;
                break;
            case 7:
                fTmp = 4;
                break;
        }
        float fRawGrowth = fBaseGrowth * fTmp;
        float fRawBase = fBase + fRawGrowth * (m_iLevel - 1);
        int iValue = 0;
        return fRawBase + iValue;
    }

    /// <summary>
    /// Parses entries of the form "id:ActionType" joined by semicolons. Entries with id 0 or
    /// EAT_None are dropped. A null or empty string gives null, not an empty array. A non-numeric
    /// id, an unknown enum name or a missing colon makes the parse throw.
    /// </summary>
    private NActionInfo[] String2NActionInfos(string sValue)
    {
        if (String.IsNullOrEmpty(sValue))
        {
            return null;
        }

        return (from s0 in sValue.Split(';')
                let s1 = s0.Split(':')
                let i = int.Parse(s1[0])
                let e = (EActionType)Enum.Parse(typeof(EActionType), s1[1])
                where i != 0 && e != EActionType.EAT_None
                select new NActionInfo(i, e))
                .ToArray();
    }

    /// <summary>
    /// Returns the first child matching the name. When none matches, it logs an error and returns
    /// the actor root so callers always receive a transform.
    /// </summary>
    private Transform FindChildTrans(string sName)
    {
        Transform[] trans = transform.FindChilds(sName);

        if (trans.Length > 0)
        {
            return trans[0];
        }
        NDebug.LogError("{0} Can not find child {1}", name, sName);
        return transform;
    }

    /// <summary>
    /// Binds every buff stat delegate to the matching virtual Change method, so buffs reach
    /// subclass overrides through these bindings.
    /// </summary>
    void RegisterDelegate()
    {
        m_pBuffQueue.DGChangeHP = ChangeHP;
        m_pBuffQueue.DGChangeCD = ChangeCD;
        m_pBuffQueue.DGChangePAttack = ChangePAttack;
        m_pBuffQueue.DGChangeMAttack = ChangeMAttack;
        m_pBuffQueue.DGChangePDefence = ChangePDefence;
        m_pBuffQueue.DGChangeMDefence = ChangeMDefence;
        m_pBuffQueue.DGChangePCrit = ChangePCrit;
        m_pBuffQueue.DGChangeMCrit = ChangeMCrit;
        m_pBuffQueue.DGChangePPenetration = ChangePPenetration;
        m_pBuffQueue.DGChangeMPenetration = ChangeMPenetration;
        m_pBuffQueue.DGChangePLeech = ChangePLeech;
        m_pBuffQueue.DGChangeMLeech = ChangeMLeech;
        m_pBuffQueue.DGChangePOff = ChangePOff;
        m_pBuffQueue.DGChangeMOff = ChangeMOff;
        m_pBuffQueue.DGChangeSpeed = ChangeSpeed;
    }

    /// <summary>
    /// Clears the same fifteen delegates, so the queue no longer calls into this actor once it is
    /// torn down.
    /// </summary>
    void UnregisterDelegate()
    {
        m_pBuffQueue.DGChangeHP = null;
        m_pBuffQueue.DGChangeCD = null;
        m_pBuffQueue.DGChangePAttack = null;
        m_pBuffQueue.DGChangeMAttack = null;
        m_pBuffQueue.DGChangePDefence = null;
        m_pBuffQueue.DGChangeMDefence = null;
        m_pBuffQueue.DGChangePCrit = null;
        m_pBuffQueue.DGChangeMCrit = null;
        m_pBuffQueue.DGChangePPenetration = null;
        m_pBuffQueue.DGChangeMPenetration = null;
        m_pBuffQueue.DGChangePLeech = null;
        m_pBuffQueue.DGChangeMLeech = null;
        m_pBuffQueue.DGChangePOff = null;
        m_pBuffQueue.DGChangeMOff = null;
        m_pBuffQueue.DGChangeSpeed = null;
    }

    /// <summary>
    /// Drops an anger item at this actor's position, passing the phase's currently active actor
    /// along with it.
    /// </summary>
    public virtual void DropAnger(int iAngerIndex)
    {
        NGlobal.MDrop.DropItem(iAngerIndex, NConstValue.AngerID, transform.position, NGlobal.MPhase.ActiveActor);
    }

    /// <summary>
    /// Runs renderer, buff and attribute hooks in that order each frame; all three are empty here,
    /// so subclasses supply the behaviour.
    /// </summary>
    protected virtual void Update()
    {
        UpdateRenderers();

        UpdateBuff();

        UpdateAttr();
    }

    protected virtual void UpdateRenderers()
    {

    }

    protected virtual void UpdateBuff()
    {

    }

    protected virtual void UpdateAttr()
    {

    }

    protected virtual void UpdateAnimation()
    {

    }

    //死亡效果处理
    protected void UpdateMeltRenderers()
    {
        // Base Update does not call this method; a subclass must call it each frame for the death
        // melt to play. While elapsed time is within DeadDuration, _Melt falls linearly from 1 to
        // 0; with DeadDuration 2 and 0.5 s elapsed it is 0.75.
        if (m_bDeadNow)
        {
            if (m_fElapsedDeadTime <= NGlobal.ParameterInfo.DeadDuration)
            {
                foreach (KeyValuePair<Renderer, Shader[]> kvp in m_pRendererDict)
                {
                    if (kvp.Key != null && kvp.Key.materials != null)
                    {
                        foreach (Material m in kvp.Key.materials)
                        {
                            if (m != null)
                                m.SetFloat("_Melt", 1 - m_fElapsedDeadTime / NGlobal.ParameterInfo.DeadDuration);
                        }
                    }
                }
                // Time advances after the write, so the first melt frame uses _Melt 1.
                m_fElapsedDeadTime += Time.deltaTime;
            }
            else
            {
                // When the melt ends, original shaders are put back with _Melt reset to 1, and
                // each renderer is disabled before the actor is removed.
                m_bDeadNow = false;
                foreach (KeyValuePair<Renderer, Shader[]> kvp in m_pRendererDict)
                {
                    if (kvp.Key != null && kvp.Key.materials != null)
                    {
                        for (int i = 0; i < kvp.Key.materials.Length; i++)
                        {
                            if (kvp.Key.materials[i] != null)
                            {
                                // Material index i pairs with the shader captured at the same
                                // index in InitModel, so the material count must match that
                                // snapshot.
                                kvp.Key.materials[i].shader = kvp.Value[i];
                                kvp.Key.materials[i].SetFloat("_Melt", 1);
                            }
                        }
                        //渲染器开关
                        kvp.Key.enabled = false;
                    }
                }
                // AfterDead destroys the GameObject, so this completion branch runs once.
                AfterDead();
            }
        }
    }

    /// <summary>
    /// Empty hook that EndSync calls; subclasses refresh their HP display here.
    /// </summary>
    protected virtual void RefreshHP()
    {

    }

    /// <summary>
    /// Expects a boxed float in pParams[0]; a boxed int or double fails the unboxing cast. Adds it
    /// and clamps to the range 0 to OrigHP: HP 80, OrigHP 100 and +30 give 100. With OrigHP still
    /// 0, any heal leaves HP at 0.
    /// </summary>
    protected virtual void Heal(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fHP += fValue;

        m_fHP = Mathf.Clamp(m_fHP, 0, m_fOrigHP);
    }
    /// <summary>
    /// Adds the value as given, so callers pass a negative amount: HP 50 with -20 gives 30. There
    /// is no lower clamp.
    /// </summary>
    protected virtual void Damage(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fHP += fValue;
    }

    /// <summary>
    /// ResetTurn and ResetOrigPos both just re-capture the current position as the origin.
    /// </summary>
    public virtual void ResetTurn()
    {
        m_vOrigPos = transform.position;
    }
    public virtual void ResetOrigPos()
    {
        m_vOrigPos = transform.position;
    }
    public virtual void StartTurn()
    {

    }
    public virtual void OnBeginTurn(NActor pActor)
    {
    }
    /// <summary>
    /// Takes a pooled widget on demand and places it 40 local units above the actor's screen
    /// position. ENT_Normal shows a plain number with both offsets, ENT_Weakness a weakness number,
    /// and any other type a crit number; the offsets are used only for normal numbers.
    /// </summary>
    protected void ShowDamageNum(float fValue, ENumType eType, float poffset, float moffset, EActorSide side, EBuffType bType)
    {
        if (m_pHitNumItem == null)
        {
            m_pHitNumItem = NContainerGame.Instance.GetHitNum();
        }

        Vector3 vPos = NContainerGame.Instance.WorldToNGUIPoint(transform.position);
        m_pHitNumItem.gameObject.transform.position = vPos;
        m_pHitNumItem.gameObject.transform.localPosition += new Vector3(0, 40, 0);

        if (eType == ENumType.ENT_Normal)
        {
            m_pHitNumItem.SetNumber(fValue, poffset, moffset, side, bType);
        }
        else if (eType == ENumType.ENT_Weakness)
        {
            m_pHitNumItem.SetWeaknessNumber(fValue, bType, side);
        }
        else
        {
            m_pHitNumItem.SetCritNumber(fValue, bType, side);
        }
    }

    /// <summary>
    /// Same placement as ShowDamageNum, then shows the value as an added number.
    /// </summary>
    protected void ShowHealNum(int iValue)
    {
        if (m_pHitNumItem == null)
        {
            m_pHitNumItem = NContainerGame.Instance.GetHitNum();
        }

        Vector3 vPos = NContainerGame.Instance.WorldToNGUIPoint(transform.position);

        m_pHitNumItem.gameObject.transform.position = vPos;
        m_pHitNumItem.gameObject.transform.localPosition += new Vector3(0, 40, 0);

        m_pHitNumItem.SetAddNumber(iValue);
    }

    /// <summary>
    /// Applies the named layer to pParent and every active descendant, since
    /// GetComponentsInChildren without includeInactive skips inactive objects.
    /// </summary>
    protected void SetLayer(Transform pParent, string sLayerName)
    {
        foreach (Transform t in pParent.GetComponentsInChildren<Transform>())
        {
            t.gameObject.layer = LayerMask.NameToLayer(sLayerName);
        }
    }

    /// <summary>
    /// Plays an effect from the main effect lookup at an explicit position and rotation. A missing
    /// key or a null map yields null, which is not recorded.
    /// </summary>
    protected NEffectAssemble PlayEffect(string sEffectKey, Vector3 vPos, Quaternion qQuat)
    {
        NEffectAssemble pEA = null;
        if ((m_pEffectDict != null) && m_pEffectDict.ContainsKey(sEffectKey))
        {
            pEA = NGlobal.MEffect.PlayEffect(transform, m_pEffectDict[sEffectKey], m_eSizeType, vPos, qQuat);
        }


        if (pEA != null)
        {
            if (!m_pPlayedEffect.ContainsKey(sEffectKey))
            {
                m_pPlayedEffect.Add(sEffectKey, new List<NEffectAssemble>());
            }
            m_pPlayedEffect[sEffectKey].Add(pEA);
        }

        return pEA;
    }

    /// <summary>
    /// Plays from the main effect lookup under pParent, or the actor root when no parent is given.
    /// It uses the model's rotation when a model exists and the actor's otherwise. The actor points
    /// are passed along for placement.
    /// </summary>
    protected NEffectAssemble PlayEffect(string sEffectKey, Transform pParent = null)
    {
        NEffectAssemble pEA = null;
        if ((m_pEffectDict != null) && m_pEffectDict.ContainsKey(sEffectKey))
        {
            if (m_pModel != null)
            {
                pEA = NGlobal.MEffect.PlayEffect(pParent ?? transform, m_pEffectDict[sEffectKey], m_eSizeType, m_pModel.transform.rotation, m_pActorPoints);
            }
            else
            {
                pEA = NGlobal.MEffect.PlayEffect(pParent ?? transform, m_pEffectDict[sEffectKey], m_eSizeType, transform.rotation, m_pActorPoints);
            }
        }

        if (pEA != null)
        {
            if (!m_pPlayedEffect.ContainsKey(sEffectKey))
            {
                m_pPlayedEffect.Add(sEffectKey, new List<NEffectAssemble>());
            }
            m_pPlayedEffect[sEffectKey].Add(pEA);
        }

        return pEA;
    }

    /// <summary>
    /// Consults the feature lookup first, then the decorate lookup, never the main one; a key
    /// present in both plays the feature effect. Decorate effects get their scale reset to one, and
    /// for heroes they are scaled by the hero's configured scale.
    /// </summary>
    protected NEffectAssemble PlayEffectNoBake(string sEffectKey, Transform pParent = null)
    {
        NEffectAssemble pEA = null;

        if ((m_pEffectFeature != null) && m_pEffectFeature.ContainsKey(sEffectKey))
        {
            string[] sCurArray = new string[] { m_pEffectFeature[sEffectKey] };
            if (m_pModel != null)
            {
                pEA = NGlobal.MEffect.PlayEffectNoBake(sCurArray, pParent ?? transform, m_pEffectFeature[sEffectKey],
                                                       m_eSizeType, m_pModel.transform.rotation, m_pActorPoints);
            }
            else
            {
                pEA = NGlobal.MEffect.PlayEffectNoBake(sCurArray, pParent ?? transform, m_pEffectFeature[sEffectKey],
                                                       m_eSizeType, transform.rotation, m_pActorPoints);
            }
        }
        else if ((m_pDecorateDict != null) && m_pDecorateDict.ContainsKey(sEffectKey))
        {
            string[] sCurArray = new string[] { m_pDecorateDict[sEffectKey] };
            if (m_pModel != null)
            {
                pEA = NGlobal.MEffect.PlayEffectNoBake(sCurArray, pParent ?? transform, m_pDecorateDict[sEffectKey],
                                                       m_eSizeType, m_pModel.transform.rotation, m_pActorPoints);
            }
            else
            {
                pEA = NGlobal.MEffect.PlayEffectNoBake(sCurArray, pParent ?? transform, m_pDecorateDict[sEffectKey],
                                                       m_eSizeType, transform.rotation, m_pActorPoints);
            }

            NActorHero pHero = this as NActorHero;
            if (pEA != null && pHero != null)
            {
                pEA.transform.localScale = Vector3.one;
                pEA.transform.localScale *= pHero.HeroInfo.Scale;
            }
            else if (pEA != null)
            {
                pEA.transform.localScale = Vector3.one;
            }
        }

        if (pEA != null)
        {
            if (!m_pPlayedEffect.ContainsKey(sEffectKey))
            {
                m_pPlayedEffect.Add(sEffectKey, new List<NEffectAssemble>());
            }
            m_pPlayedEffect[sEffectKey].Add(pEA);
        }

        return pEA;
    }

    /// <summary>
    /// Stops every effect recorded under the key but leaves them recorded until ClearEffect. A key
    /// never played is only logged.
    /// </summary>
    protected void StopEffect(string sKey, bool bImmediate = false)
    {
        if (m_pPlayedEffect.ContainsKey(sKey))
        {
            foreach (NEffectAssemble pEA in m_pPlayedEffect[sKey])
            {
                StopEffect(pEA, bImmediate);
            }
        }
        else
        {
            NDebug.LogWarning("m_pPlayedEffect has no key {0}", sKey);
        }
    }

    /// <summary>
    /// Null-tolerant single stop that forwards the immediate flag to the global effect manager.
    /// </summary>
    protected void StopEffect(NEffectAssemble pEA, bool bImmediate = false)
    {
        if (pEA != null)
        {
            NGlobal.MEffect.StopEffect(pEA, bImmediate);
        }
    }

    /// <summary>
    /// Unknown keys are ignored silently; known ones play as an audio clip.
    /// </summary>
    protected void PlayAudio(string sAudioKey)
    {
        if (m_pAudioDict.ContainsKey(sAudioKey))
        {
            NGlobal.MAudio.PlayAudio(m_pAudioDict[sAudioKey], EAudioType.EAT_AudioClip);
        }
    }

    /// <summary>
    /// Positive values go to Heal, which clamps, and zero or negative values go to Damage. For
    /// example, +15 heals, -15 damages, and 0 reaches Damage and changes nothing.
    /// </summary>
    protected virtual void ChangeHP(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        if (fValue > 0)
        {
            Heal(pParams);
        }
        else
        {
            Damage(pParams);
        }
    }
    /// <summary>
    /// Empty here; buff cooldown changes do nothing unless a subclass overrides this.
    /// </summary>
    protected virtual void ChangeCD(params object[] pParams)
    {

    }
    /// <summary>
    /// The stat handlers that follow share one pattern: pParams[0] must be a boxed float, and the
    /// value is added to the stat, so a buff undoes itself by sending the negated amount.
    /// </summary>
    protected virtual void ChangePAttack(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fPAttack += fValue;
    }
    protected virtual void ChangeMAttack(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fMAttack += fValue;
    }
    protected virtual void ChangePDefence(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fPDefence += fValue;
    }
    protected virtual void ChangeMDefence(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fMDefence += fValue;
    }
    protected virtual void ChangePCrit(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fPCrit += fValue;
    }
    protected virtual void ChangeMCrit(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fMCrit += fValue;
    }
    protected virtual void ChangePPenetration(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fPPenetration += fValue;
    }
    protected virtual void ChangeMPenetration(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fMPenetration += fValue;
    }
    protected virtual void ChangePLeech(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fPLeech += fValue;
    }
    protected virtual void ChangeMLeech(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fMLeech += fValue;
    }

    /// <summary>
    /// The real-damage ratios are multiplied, not added: 0.8 then 0.5 gives 0.4. Undoing needs the
    /// reciprocal, and a factor of 0 pins the ratio at 0 until SecondaryAttr resets it.
    /// </summary>
    protected virtual void ChangePOff(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fPRealDamageRatio *= fValue;
    }
    protected virtual void ChangeMOff(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fMRealDamageRatio *= fValue;
    }
    protected virtual void ChangeSpeed(params object[] pParams)
    {
        float fValue = (float)pParams[0];

        m_fSpeed += fValue;
    }

    protected virtual void FixedUpdate()
    {

    }

    /// <summary>
    /// Scans the skills linearly, skips null entries, and returns the first assemble whose
    /// ContainID accepts the ID, or null when none does.
    /// </summary>
    public NSkillAssemble SkillAssemble(int iID)
    {
        foreach (KeyValuePair<int, NSkillAssemble> kvp in m_pSADict)
        {
            if (kvp.Value != null)
            {
                if (kvp.Value.ContainID(iID))
                {
                    return kvp.Value;
                }
            }
        }


        return null;
    }

    /// <summary>
    /// Default for actors without an avatar level; GetZhuanWuStar below likewise returns -1.
    /// </summary>
    public virtual int GetAvatarLevel()
    {
        return -1;
    }
    public virtual int GetZhuanWuStar()
    {
        return -1;
    }
    /// <summary>
    /// Living actors are put to sleep through SetState, which also records the last state. Dead
    /// actors keep their state. Both are then handed to the turn calculator.
    /// </summary>
    public virtual void CalculateTurn()
    {
        if (m_eCurState != EActorState.EAS_Dead)
        {
            SetState(EActorState.EAS_Sleep);
        }
        NGlobal.BFTurnState.CalculateTurn(this);
    }
    /// <summary>
    /// Base actors never report a skill as available; subclasses override this.
    /// </summary>
    public virtual bool CanSkill()
    {
        return false;
    }

    /// <summary>
    /// Runs two independent timelines, passive and main. Each skill's start is the sum of earlier
    /// delays and durations plus its own delay. For example, delays [0, 0.2] and durations [1, 1]
    /// start at 0 and 1.2 and end at 2.2. All coroutines start at once with their offsets, and the
    /// turn ends after the longer timeline.
    /// </summary>
    protected void ActionFSkillNow(NFSkill[] pFSkills, NFSkill[] pPFSkills)
    {
        m_pActionList.Clear();

        float fPWaitTime = 0f;
        for (int i = 0; i < pPFSkills.Length; ++i)
        {
            fPWaitTime += pPFSkills[i].DelayTime;
            Coroutine pCo = StartCoroutine(pPFSkills[i].Action(transform.position, fPWaitTime));
            m_pActionList.Add(pCo);
            fPWaitTime += pPFSkills[i].Duration;
        }

        float fWaitTime = 0f;
        for (int i = 0; i < pFSkills.Length; ++i)
        {
            fWaitTime += pFSkills[i].DelayTime;
            Coroutine pCo = StartCoroutine(pFSkills[i].Action(transform.position, fWaitTime));
            m_pActionList.Add(pCo);
            fWaitTime += pFSkills[i].Duration;
        }

        float fTime = Mathf.Max(fPWaitTime, fWaitTime);

        StartCoroutine(WaitFSkillEnd(fTime));
    }

    /// <summary>
    /// Single-timeline form. Skills are staggered by accumulated delay plus duration, and the turn
    /// is calculated after the total.
    /// </summary>
    protected void ActionFSkillNow(NFSkill[] pFSkills)
    {
        float fWaitTime = 0f;
        m_pActionList.Clear();
        for (int i = 0; i < pFSkills.Length; ++i)
        {
            fWaitTime += pFSkills[i].DelayTime;
            Coroutine pCo = StartCoroutine(pFSkills[i].Action(transform.position, fWaitTime));
            m_pActionList.Add(pCo);
            fWaitTime += pFSkills[i].Duration;
        }
        StartCoroutine(WaitFSkillEnd(fWaitTime));
    }

    /// <summary>
    /// Targeted form that passes pTo and extra parameters to each skill. When bCalculateTurn is
    /// false, no turn end is scheduled and the caller must end the turn.
    /// </summary>
    protected void ActionFSkillNow(NFSkill[] pFSkills, NActor pTo, bool bCalculateTurn, params object[] pParams)
    {
        float fWaitTime = 0f;
        m_pActionList.Clear();
        for (int i = 0; i < pFSkills.Length; ++i)
        {
            fWaitTime += pFSkills[i].DelayTime;
            Coroutine pCo = StartCoroutine(
                pFSkills[i].Action(transform.position, fWaitTime, pTo, pParams));
            m_pActionList.Add(pCo);
            fWaitTime += pFSkills[i].Duration;
        }
        if (bCalculateTurn)
        {
            StartCoroutine(WaitFSkillEnd(fWaitTime));
        }
    }

    /// <summary>
    /// Waits for the summed skill time, then ends the turn through CalculateTurn.
    /// </summary>
    protected virtual IEnumerator WaitFSkillEnd(float fWaitTime)
    {
        yield return new WaitForSeconds(fWaitTime);

        CalculateTurn();
    }

    /// <summary>
    /// True only when the list holds exactly iSum items and none of their GameObjects is active. An
    /// empty list with iSum 0 counts as all dead.
    /// </summary>
    bool DeadAll<T>(List<T> pList, int iSum) where T : MonoBehaviour
    {
        if (pList.Count != iSum)
        {
            return false;
        }

        foreach (T t in pList)
        {
            if (t.gameObject.activeSelf)
            {
                return false;
            }
        }

        return true;
    }

    //新的状态切换
    public void SetState(EActorState eState, NIntent nParams = null)
    {
        // The previous state is saved before overwriting, so calling with the current state makes
        // last equal current. SetState2 dispatches without touching either field, so it can replay
        // a state's behaviour.
        m_eLastState = m_eCurState;
        m_eCurState = eState;
        SetState2(eState, nParams);
    }

    public void SetState2(EActorState eState, NIntent nParams = null)
    {
        // States without a case are ignored.
        switch (eState)
        {
            case EActorState.EAS_Born:
                StateBorn(nParams);
                break;
            case EActorState.EAS_Idle:
                StateIdle(nParams);
                break;
            case EActorState.EAS_Aim:
                StateAim(nParams);
                break;
            case EActorState.EAS_Run:
                StateRun(nParams);
                break;
            case EActorState.EAS_Hit:
                StateHit(nParams);
                break;
            case EActorState.EAS_FSkill:
                StateFSkill(nParams);
                break;
            case EActorState.EAS_ASkill:
                StateASkill(nParams);
                break;
            case EActorState.EAS_PSkill:
                StatePSkill(nParams);
                break;
            case EActorState.EAS_FirstAttack:
                StateFirstAttack(nParams);
                break;
            case EActorState.EAS_Scene:
                StateScene(nParams);
                break;
            case EActorState.EAS_Stand:
                StateStand(nParams);
                break;
            case EActorState.EAS_Sleep:
                StateSleep(nParams);
                break;
            case EActorState.EAS_Dead:
                StateDead(nParams);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Plays the born effect and audio, then up to four live effects and the live audio; keys
    /// absent from the lookups are skipped silently.
    /// </summary>
    protected virtual void StateBorn(NIntent nParams)
    {
        PlayEffect(NConstValue.OnBorn);
        PlayAudio(NConstValue.OnBorn);
        PlayEffect(NConstValue.OnLive);
        PlayEffect(NConstValue.OnLive2);
        PlayEffect(NConstValue.OnLive3);
        PlayEffect(NConstValue.OnLive4);
        PlayAudio(NConstValue.OnLive);
    }
    protected virtual void StateIdle(NIntent nParams)
    {

    }
    protected virtual void StateAim(NIntent nParams)
    {

    }
    protected virtual void StateRun(NIntent nParams)
    {

    }
    protected virtual void StateHit(NIntent nParams)
    {

    }
    protected virtual void StateFSkill(NIntent nParams)
    {

    }
    protected virtual void StateASkill(NIntent nParams)
    {

    }
    protected virtual void StatePSkill(NIntent nParams)
    {

    }
    protected virtual void StateFirstAttack(NIntent nParams)
    {

    }
    protected virtual void StateScene(NIntent nParams)
    {

    }
    protected virtual void StateStand(NIntent nParams)
    {

    }
    protected virtual void StateSleep(NIntent nParams)
    {

    }
    protected virtual void StateDead(NIntent nParams)
    {
        // In-flight skill coroutines are stopped only when the intent carries DeadWithBoss;
        // otherwise they keep running after death.
        if (nParams != null && nParams.HaveKey("DeadWithBoss"))
        {
            for (int i = 0; i < m_pActionList.Count(); ++i)
            {
                StopCoroutine(m_pActionList[i]);
            }
        }

        m_pBuffQueue.Clear();//防止死亡以后出现吃第一波buff掉血之类

        // Only drops the reference to the blood bar; the bar object itself is left as it is.
        if (m_pBloodItem != null)
        {
            m_pBloodItem = null;
        }

        if (DGDead != null)
        {
            DGDead();
        }

        PlayEffect(NConstValue.OnDie2);
        PlayAudio(NConstValue.OnDie2);
    }
    /// <summary>
    /// Toggles every renderer captured in InitModel; before InitModel the map is empty and nothing
    /// changes.
    /// </summary>
    public void SetVisible(bool bVisible)
    {
        foreach (KeyValuePair<Renderer, Shader[]> kvp in m_pRendererDict)
        {
            kvp.Key.enabled = bVisible;
        }
    }
    /// <summary>
    /// Stops every recorded effect, then forgets all of them, so later StopEffect calls by key only
    /// log a warning.
    /// </summary>
    protected void ClearEffect()
    {
        foreach (KeyValuePair<string, List<NEffectAssemble>> kvp in m_pPlayedEffect)
        {
            foreach (NEffectAssemble u in kvp.Value)
            {
                StopEffect(u);
            }
        }
        m_pPlayedEffect.Clear();
    }

    protected void BeforeDead()
    {
        // Starts the melt that UpdateMeltRenderers plays. Only each renderer's first material is
        // switched, chosen by its shader name. Names containing Blinn get the melt shader and melt
        // texture; names containing Shadow get the simple melt shader; others are left alone.
        m_bDeadNow = true;

        foreach (KeyValuePair<Renderer, Shader[]> kvp in m_pRendererDict)
        {
            string sCurShaderName = kvp.Key.material.shader.name;
            if (sCurShaderName.Contains("Blinn"))
            {
                kvp.Key.material.shader = m_pDeadShader;
                kvp.Key.material.SetTexture("_MeltTex", m_pDeadTex);
            }
            else if (sCurShaderName.Contains("Shadow"))
            {
                kvp.Key.material.shader = m_pShaderMeltShader;
            }
        }
    }
    //销毁模型，node转移，Actor删除
    protected void AfterDead()
    {
        // Unbinds buff callbacks first. The model is moved under the battlefield's model group and
        // deactivated rather than destroyed; a missing model is only logged. The actor's own
        // GameObject is destroyed last.
        UnregisterDelegate();

        if (m_pModel != null)
        {
            m_pModel.transform.parent = NGlobal.BFBake.m_pModelGroup;
            m_pModel.Active = false;
        }
        else
        {
            NDebug.LogWarning("{0} model has been destroy in NBattleFieldBake.CullModel", name);
        }

        Destroy(gameObject);
    }

    #region 熔解

    /// <summary>
    /// Set by BeforeDead and cleared when the melt completes; UpdateMeltRenderers does nothing
    /// while it is false.
    /// </summary>
    protected bool m_bDeadNow = false;

    /// <summary>
    /// Filled from the shared holder in InitModel and cleared in OnDestroy.
    /// </summary>
    protected Shader m_pDeadShader = null;
    protected Shader m_pShaderMeltShader = null;

    protected Texture2D m_pDeadTex = null;

    /// <summary>
    /// Seconds of melt played so far. It starts at 0 and is advanced only by UpdateMeltRenderers.
    /// </summary>
    protected float m_fElapsedDeadTime = 0f;
    #endregion
}
