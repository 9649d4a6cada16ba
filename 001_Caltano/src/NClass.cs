/*
 * Shared helpers for table data, object pooling, 2D collision geometry and battle randomness. A
 * row of '@'-separated text becomes an NCSVElement key/value map. NCSVHelper reads typed tags from
 * that map and writes them back, and NDataElement subclasses build their LoadData and SaveData on
 * it. NCacheQueue hands out and takes back NObject instances. NLine, NSector, NCircle, NCrossPoint
 * and NCalculate do plane geometry on Vector2, where CalculateCrossPoint finds the nearest actor
 * hit by a circle moving along its line. NCustomRandom either draws live values from a seedable
 * generator or, with RealCalc off, returns the values last loaded through SyncRandom.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// One table row held as a column-name to text map. Missing keys read back as an empty string, so
/// the typed readers treat an absent column and an empty cell alike.
/// </summary>
public class NCSVElement
{
    private Dictionary<string, string> m_pDict = new Dictionary<string, string>();
    /// <summary>
    /// Column names by position, set only by the key constructor. AddValues needs them, so an
    /// element built with the parameterless constructor can only be filled through Add.
    /// </summary>
    private string[] m_pKeys;

    public NCSVElement()
    {
        m_pDict.Clear();
    }

    public NCSVElement(string[] pKeys)
    {
        m_pKeys = pKeys;
    }

    /// <summary>
    /// Replaces the row's contents. Keys and values are paired by position and pairing stops at the
    /// shorter list. For example, keys [ID, Name] with "7@Sword@x" give ID=7 and Name=Sword, and
    /// the "x" is dropped. A key repeated in m_pKeys makes Dictionary.Add throw.
    /// </summary>
    public void AddValues(string sElement)
    {
        // Clearing first lets one element be refilled row after row without stale columns from the
        // previous row.
        m_pDict.Clear();
        string[] pValues = sElement.Split('@');
        for (int i = 0; i < m_pKeys.Length && i < pValues.Length; ++i)
        {
            m_pDict.Add(m_pKeys[i], pValues[i]);
        }
    }

    /// <summary>
    /// The first value stored under a key wins, and later Adds of the same key are ignored, so a
    /// subclass's SaveData cannot overwrite a tag that an earlier writer already added.
    /// </summary>
    public void Add(string sKey, string sValue)
    {
        if (false == m_pDict.ContainsKey(sKey))
        {
            m_pDict.Add(sKey, sValue);
        }
    }

    /// <summary>
    /// Both arrays come from the same unchanged dictionary, so the key and value at a given index
    /// belong together.
    /// </summary>
    public string[] GetKeys()
    {
        return m_pDict.Keys.ToArray();
    }

    public string[] GetValues()
    {
        return m_pDict.Values.ToArray();
    }

    public string Value(string sKey)
    {
        if (m_pDict.ContainsKey(sKey))
        {
            return m_pDict[sKey];
        }
        else
        {
            return string.Empty;
        }
    }
}

public class NCSVHelper
{
    /// <summary>
    /// Turns any value into the cell text that the matching ReadOneTag overload parses. A bool
    /// becomes "1" or "0", null becomes an empty string, and anything else goes through ToString.
    /// </summary>
    public static void AddTag(string sTagName, object sContent, NCSVElement pElement)
    {
        string sValue = string.Empty;
        if (sContent is bool)
        {
            sValue = ((bool)sContent) ? "1" : "0";
        }
        else
        {
            sValue = (sContent == null) ? string.Empty : sContent.ToString();
        }
        pElement.Add(sTagName, sValue);
    }

    /// <summary>
    /// Parses the cell by the runtime type of retDefault. Enum.Parse accepts a member name or a
    /// numeric string and throws on text it cannot map. An empty or missing cell returns
    /// retDefault.
    /// </summary>
    public static Enum ReadOneTag(string sTagName, NCSVElement pElement, Enum retDefault)
    {
        string sValue = pElement.Value(sTagName);
        Enum eEnum = retDefault;
        if (string.IsNullOrEmpty(sValue))
        {
            eEnum = retDefault;
        }
        else
        {
            eEnum = (Enum)System.Enum.Parse(retDefault.GetType(), sValue);
        }
        return eEnum;
    }

    public static string ReadOneTag(string sTagName, NCSVElement pElement, string retDefault)
    {
        string sValue = pElement.Value(sTagName);
        return sValue ?? retDefault;
    }

    /// <summary>
    /// An empty or missing cell yields retDefault. Any other text must be a whole number, or
    /// int.Parse throws.
    /// </summary>
    public static int ReadOneTag(string sTagName, NCSVElement pElement, int retDefault)
    {
        string sValue = pElement.Value(sTagName);
        int iValue = 0;
        if (string.IsNullOrEmpty(sValue))
        {
            iValue = retDefault;
        }
        else
        {
            iValue = int.Parse(sValue);
        }
        return iValue;
    }

    public static float ReadOneTag(string sTagName, NCSVElement pElement, float retDefault)
    {
        string sValue = pElement.Value(sTagName);
        float fValue = 0.0f;
        if (string.IsNullOrEmpty(sValue))
        {
            fValue = retDefault;
        }
        else
        {
            // The invariant culture makes "1.5" parse the same whatever the machine's locale is.
            fValue = float.Parse(sValue, System.Globalization.CultureInfo.InvariantCulture);
        }
        return fValue;
    }

    public static bool ReadOneTag(string sTagName, NCSVElement pElement, bool retDefault)
    {
        string sValue = pElement.Value(sTagName);
        // The result is true only when the cell is exactly "1", the form AddTag writes for true. A
        // "0", an empty cell or any other text reads as false.
        return sValue.Equals("1");
    }

    // The typed form the table loaders call as ReadOneTag<T>; it reads with the overload of T.
    public static T ReadOneTag<T>(string sTagName, NCSVElement pElement, T retDefault)
    {
        object pDefault = retDefault;
        object pValue;
        // Dispatch is on the static type argument. string, int, float and bool each go to their
        // own overload, and anything else is cast to Enum, so a T that is none of these types
        // fails that cast at runtime.
        if (typeof(T) == typeof(string))
        {
            pValue = ReadOneTag(sTagName, pElement, (string)pDefault);
        }
        else if (typeof(T) == typeof(int))
        {
            pValue = ReadOneTag(sTagName, pElement, (int)pDefault);
        }
        else if (typeof(T) == typeof(float))
        {
            pValue = ReadOneTag(sTagName, pElement, (float)pDefault);
        }
        else if (typeof(T) == typeof(bool))
        {
            pValue = ReadOneTag(sTagName, pElement, (bool)pDefault);
        }
        else
        {
            pValue = ReadOneTag(sTagName, pElement, (Enum)pDefault);
        }
        // The value was boxed as object, so this unboxes back to T. The branch above guarantees
        // the runtime type matches.
        return (T)pValue;
    }

    /// <summary>
    /// Reads an integer list such as "1,2,3" split on any of the given separators. Empty pieces are
    /// skipped and non-numeric pieces are dropped without error. For example, "1|x||3" with '|'
    /// gives [1, 3]. A missing or empty cell gives an empty list.
    /// </summary>
    public static List<int> ReadOneTag(string sTagName, NCSVElement pElement, params char[] sep)
    {
        string sValue = null;
        // Passing a null string default sends the call to the string overload rather than this
        // params overload.
        sValue = NCSVHelper.ReadOneTag(sTagName, pElement, sValue);

        List<int> pList = new List<int>();
        if (string.IsNullOrEmpty(sValue))
        {
            return pList;
        }

        string[] pSplitValues = sValue.Split(sep);
        for (int i = 0; i < pSplitValues.Length; ++i )
        {
            int r = 0;
            if (pSplitValues[i] == string.Empty)
            {
                continue;
            }
            if (int.TryParse(pSplitValues[i], out r))
            {
                pList.Add(r);
            }
        }

        return pList;
    }
}


/// <summary>
/// A pool of reusable objects. CreateObject takes from the front and Recycle appends at the back.
/// Recycled objects come back exactly as they were handed in, with no reset.
/// </summary>
public class NCacheQueue<T> where T : NObject, new()
{
    List<T> m_cacheList = new List<T>();

    /// <summary>
    /// Batch size used both when the pool is first filled and whenever it runs empty. It stays at 1
    /// when the queue is built with new instead of CreateInstance.
    /// </summary>
    int m_defaultSize = 1;

    public NCacheQueue() { }

    void CreateInitObject()
    {
        NDebug.Log("CacheQueue.Create : {0}", m_defaultSize);

        for (int i = 0; i < m_defaultSize; i++)
        {
            m_cacheList.Add(new T());
        }
    }

    /// <summary>
    /// The batch size must be at least 1. With 0, refilling adds nothing and CreateObject then
    /// indexes an empty list.
    /// </summary>
    public static NCacheQueue<T> CreateInstance(int defaultSize = 5)
    {
        NCacheQueue<T> thisInstance = new NCacheQueue<T>();
        thisInstance.m_defaultSize = defaultSize;

        thisInstance.CreateInitObject();

        return thisInstance;
    }

    public T CreateObject()
    {
        // An empty pool grows by one whole batch, so callers never have to check for availability.
        if (0 == m_cacheList.Count)
        {
            CreateInitObject();
        }

        T ret = m_cacheList[0];
        m_cacheList.RemoveAt(0);

        return ret;
    }

    public void Recycle(T data)
    {
        m_cacheList.Add(data);
    }

    public void Clear()
    {
        m_cacheList.Clear();
    }
}

#region 数学类
public partial struct NLine
{
    /// <summary>
    /// Point0 and Point1 are the ends of a segment. Dir is its unit direction and NDir is Dir
    /// turned 90° counter-clockwise. For example, Dir (1,0) gives NDir (0,1).
    /// </summary>
    public Vector2 Point0;
    public Vector2 Point1;
    public Vector2 Dir;
    public Vector2 NDir;
    public NLine(Vector2 v0, Vector2 v1)
    {
        Point0 = v0;
        Point1 = v1;
        Dir = (v1 - v0).normalized;
        NDir = new Vector2(-Dir.y, Dir.x);
    }

    /// <summary>
    /// Builds a segment of length fT from v0 along vDir. vDir does not need to be unit length
    /// because it is normalized first.
    /// </summary>
    public NLine(Vector2 v0, Vector2 vDir, float fT)
    {
        Point0 = v0;
        Dir = vDir.normalized;
        Point1 = Point0 + Dir * fT;
        NDir = new Vector2(-Dir.y, Dir.x);
    }

    // 向量反射
    public static Vector2 ReflectDir(Vector2 v, Vector2 vN)
    {
        // Mirrors v across the surface whose normal is vN, which is expected to be unit length.
        // For example, v=(1,-1) and vN=(0,1) give a dot of -1, so the result is
        // (1,-1)+(0,2)=(1,1).
        return v - 2 * Vector2.Dot(vN, v) * vN;
    }

    // 线段外的点到线段距离
    public float Distance(Vector2 vPoint)
    {
        // A nearly vertical direction has no usable slope, so the distance is just the horizontal
        // gap to Point0.
        if (Mathf.Abs(Dir.x) <= NConstValue.MinE)
        {
            return Mathf.Abs(vPoint.x - Point0.x);
        }
        // Writes the infinite line through Point0 as kx − y + c = 0 and applies the point-line
        // distance formula. With Point0 (0,0), a 45° Dir and the point (1,0), k=1 and c=0, giving
        // |1|/√2 ≈ 0.707.
        float fKValue = Dir.y / Dir.x;
        float a = fKValue, b = -1, c = -fKValue * Point0.x + Point0.y;
        return Mathf.Abs(a * vPoint.x + b * vPoint.y + c) / Mathf.Sqrt(a * a + b * b);
    }

    // 简易版本求交点(节省计算)
    public bool SimpleCrossPoint(NLine pLine, bool bOut2In, ref Vector2 vCrossPoint)
    {
        // When pLine starts on this line (zero distance along the normal), no crossing from one
        // side to the other can be measured.
        if (NExtension.NEquals(Vector2.Dot(NDir, pLine.Point0 - Point0), 0))
        {
            return false;
        }

        // b0 holds when pLine starts on the NDir side and heads toward or along the other side. b1
        // below is the mirror case. bOut2In selects which of the two must hold before the point is
        // computed.
        bool b0 = Vector2.Dot(NDir, pLine.Dir) <= 0 && Vector2.Dot(NDir, pLine.Point0 - Point0) >= 0;
        if (false == b0 && true == bOut2In)
        {
            return false;
        }

        bool b1 = Vector2.Dot(NDir, pLine.Dir) >= 0 && Vector2.Dot(NDir, pLine.Point0 - Point0) <= 0;
        if (false == b1 && false == bOut2In)
        {
            return false;
        }

        // The side check has passed, so the point itself comes from the two-argument overload.
        return SimpleCrossPoint(pLine, ref vCrossPoint);
    }
}


// 扇形
public struct NSector
{
    private NLine m_pLeft;
    private NLine m_pRight;
    public NSector(NLine pLeft, NLine pRight)
    {
        m_pLeft = pLeft;
        m_pRight = pRight;
    }

    /// <summary>
    /// Midpoint of the two edge end points.
    /// </summary>
    public Vector2 Pedal()
    {
        return (m_pLeft.Point1 + m_pRight.Point1) / 2;
    }


    /// <summary>
    /// Straight-line chord length between the two edge end points.
    /// </summary>
    public float ArcSide()
    {
        return Vector2.Distance(m_pLeft.Point1, m_pRight.Point1);
    }
}

/// <summary>
/// 圆类
/// </summary>
public struct NCircle
{
    public ECircleType CircleType;
    public NActor Owner;
    public NLine Line;
    public float Radius;
    public Vector2 Center;

    /// <summary>
    /// Parallel probe lines either side of Line, used in place of the circle's body when testing
    /// sweeps. pBiasList holds each line's offset at the same index.
    /// </summary>
    public NLine[] Lines;
    private float fBetween;
    private List<Vector2> pBiasList;

    public NCircle(Vector2 vCenter, float fRadius)
    {
        CircleType = ECircleType.ECT_None;
        Owner = null;
        Line = new NLine();
        Radius = fRadius;
        Center = vCenter;
        Lines = null;
        fBetween = 0;
        pBiasList = null;
    }

    /// <summary>
    /// Builds 2·iBundle unit-length probe lines parallel to pLine, offset along its normal in steps
    /// of fRadius/iBundle, with no line at offset 0. For example, radius 1 and iBundle 2 give
    /// offsets −1, −0.5, 0.5 and 1 times the normal, at indices 0 to 3. With iBundle 0 an error is
    /// logged and no lines are built, because the loop only visits i=0, which is skipped. Center is
    /// taken from the owner's transform, so pActor must be non-null.
    /// </summary>
    public NCircle(NActor pActor, NLine pLine, float fRadius, int iBundle)
    {
        CircleType = ECircleType.ECT_None;
   
        if (0 == iBundle)
        {
            NDebug.LogError("NCircle iBundle == 0!");
        }
        Owner = pActor;
        Line = pLine;
        Radius = fRadius;
        Center = ((Vector3)Owner.transform.position).ToV2();
        Vector2 vNDir = new Vector2(-pLine.Dir.y, pLine.Dir.x);
        fBetween = fRadius / iBundle;

        pBiasList = new List<Vector2>();
        List<NLine> pLineList = new List<NLine>();
        for (int i = -iBundle; i <= iBundle; ++i)
        {
            if (0 == i)
            {
                continue;
            }

            Vector2 vTest = pLine.Point0 + vNDir * i * fBetween;
            NLine pL = new NLine(vTest, pLine.Dir, 1);
            pLineList.Add(pL);
            pBiasList.Add(vNDir * i * fBetween);
        }

        Lines = pLineList.ToArray();
    }

    /// <summary>
    /// Shifts a point found on probe line iIndex back onto the central line by removing that line's
    /// offset. iIndex indexes the same order as Lines.
    /// </summary>
    public Vector2 Back2Line(Vector2 vPoint, int iIndex)
    {
        return vPoint - pBiasList[iIndex];
    }

    public ECircleType CrossPoints(NCircle pCircle, ref Vector2 vCP0, ref Vector2 vCP1)
    {

        // Classifies by comparing the centre distance with the radius sum and difference. With
        // radii 3 and 1, a distance of 5 is Apart, 4 is ExTangent, 3 is Intersect (2<3<4), 2 is
        // InTangent and 1 is Contain. Tangency uses exact float equality.
        float fDis = Vector2.Distance(Center, pCircle.Center);
        float fSumRadius = Radius + pCircle.Radius;
        float fRadiurSub = Mathf.Abs(Radius - pCircle.Radius);

        if (fDis > fSumRadius)
        {
            return ECircleType.ECT_Apart;
        }
        else if (fDis == fSumRadius)
        {
            // 外切
            return ECircleType.ECT_ExTangent;
        }
        else if (fRadiurSub >= 0 &&  fRadiurSub < fDis &&  fDis < fSumRadius)
        {
            // 相交
            return ECircleType.ECT_Intersect;
        }
        else if (fRadiurSub > 0 && fDis == fRadiurSub)
        {
            // 内切
            return ECircleType.ECT_InTangent;
        }
        else if (fRadiurSub > 0 && fDis < fRadiurSub)
        {
            return ECircleType.ECT_Contain;
        }
        return ECircleType.ECT_None;
    } 
}

/// <summary>
/// 与地图的交点
/// </summary>
public struct NCrossPoint
{
    /// <summary>
    /// Only the constructor's defaults are set here. Apart from Distance, which CalculateCrossPoint
    /// compares, and LastPoint and Distance, which BeyondCrossPoint reads, the fields are filled by
    /// the physics CrossPoint calls and read elsewhere.
    /// </summary>
    public ECrossPointType Type;
    public float Radius;
    public Vector2 Point;
    public Vector2 ShowPoint;
    public Vector2 LastPoint;
    public Vector2 ActualPoint;
    public NActor Owner;
    public Vector2 NDir;
    public float Distance;
    public Vector2 Velocity;
    public bool Stiffing;
    public bool WeakPoint;

    public bool MainCross;

    public NCrossPoint(NActor pFrom, Vector2 vPoint, Vector2 vVelocity)
    {
        Owner = pFrom;
        Point = vPoint;
        ShowPoint = vPoint;
        Radius = 0;
        Distance = 0;
        ActualPoint = Vector2.zero;
        NDir = Vector2.zero;
        Velocity = vVelocity;
        LastPoint = Vector2.zero;
        Type = ECrossPointType.ECPT_Start;
        Stiffing = false;
        WeakPoint = false;
        MainCross = true;
    }

    // 计算相对战场位置
    public Vector2 RelativePoint()
    {
        // Converts a world point into battlefield-local coordinates by removing the battlefield
        // position and a fixed vertical offset.
        return Point - ((Vector3)NGlobal.MBattleField.transform.position).ToV2() - new Vector2(0, 12.5f);
    }

    /// <summary>
    /// Tests the circle against every actor except its owner and the dead, and keeps the hit with
    /// the smallest Distance in pResult. pResult is written only when a hit is found, so on a false
    /// return it keeps the caller's value.
    /// </summary>
    public static bool CalculateCrossPoint(bool bSimple, NCircle pCircle, NActor[] pActors, ref NCrossPoint pResult)
    {
        float fDis = float.MaxValue;
        for (int i = 0; i < pActors.Length; ++i)
        {
            if (pActors[i] == pCircle.Owner || pActors[i].CurState == EActorState.EAS_Dead)
            {
                continue;
            }

            NCrossPoint pRet = new NCrossPoint();
            bool b = false;
            if (pActors[i].m_eType == EActorType.EAT_Hero || pActors[i].m_eType == EActorType.EAT_Monster || pActors[i].m_eType == EActorType.EAT_Summon)
            {
                // A bouncing rigid owner hitting a rigid actor is the only case that passes true
                // as the last CrossPoint flag.
                if (pCircle.Owner.MoveType == EMoveType.EMT_Bounce && pCircle.Owner.m_pPhysx.m_eType == EPhysxType.EPT_Rigid
                    && pActors[i].m_pPhysx.m_eType == EPhysxType.EPT_Rigid)
                {
                    b = pActors[i].m_pPhysx.CrossPoint(pCircle, ref pRet, true, bSimple, true);
                }
                else
                {
                    b = pActors[i].m_pPhysx.CrossPoint(pCircle, ref pRet, true, bSimple, false);
                }
            }
            else if (pActors[i].m_eType == EActorType.EAT_Prop)
            {
                // Props are tested only in the full (non-simple) pass, and only when the prop is
                // shown and not Valid.
                if (false == bSimple)
                {
                    NActorProp pProp = pActors[i] as NActorProp;
                    if (false == pProp.Valid && pProp.Show)
                    {
                        b = pActors[i].m_pPhysx.CrossPoint(pCircle, ref pRet, true, bSimple, false);
                    }
                }
            }
            else if (pActors[i].m_eType == EActorType.EAT_Ring)
            {
                NActorRing pRing = pActors[i] as NActorRing;
                // A ring counts only when the physics hit succeeds and the ring also accepts the
                // circle's line start through Deviation.
                b = pRing.m_pPhysx.CrossPoint(pCircle, ref pRet, false, bSimple, false)
                    && pRing.Deviation(pCircle.Line.Point0);
            }
            else if (pActors[i].m_eType == EActorType.EAT_Scene)
            {
                b = pActors[i].m_pPhysx.CrossPoint(pCircle, ref pRet, false, bSimple, false);
            }


            // Actor types not matched above leave b false and are skipped. A strict less-than
            // keeps the earlier actor when two hits are equally near.
            if (b == true && pRet.Distance < fDis)
            {
                fDis = pRet.Distance;
                pResult = pRet;
            }
        }

        // fDis is still the sentinel only when no actor produced a hit.
        if (fDis == float.MaxValue)
        {
            NDebug.LogWarning("CalculateCrossPoint has no result!");
            return false;
        }

        return true;
    }

    // 是否经过碰撞点 
    public static bool BeyondCrossPoint(Vector2 vCurPos, Vector2 vNextPos, NCrossPoint pPoint)
    {
        // Both distances are measured from LastPoint against the hit distance. The result is true
        // when the step crosses outward past it or is entirely beyond it. With Distance 5, steps
        // 4→6 and 6→7 give true, and 4→4.5 gives false. Landing exactly on 5 also gives false.
        float fCurDis = Vector2.Distance(vCurPos, pPoint.LastPoint);
        float fNextDis = Vector2.Distance(vNextPos, pPoint.LastPoint);

        return (fCurDis < pPoint.Distance && fNextDis > pPoint.Distance) ||
            (fCurDis > pPoint.Distance && fNextDis > pPoint.Distance);
    }
}

/// <summary>
/// 计算类
/// </summary>
public class NCalculate
{
    /// <summary>
    /// 判断一个点是否在圆内
    /// </summary>
    /// <param name="vPos"></param>
    /// <param name="vOrig"></param>
    /// <param name="fRadius"></param>
    /// <returns></returns>
    public static bool PointInCircle(Vector2 vPos, Vector2 vOrig, float fRadius)
    {
        // Strict comparison, so a point exactly on the rim is outside.
        return Vector2.Distance(vPos, vOrig) < fRadius;
    }

    /// <summary>
    /// 已知圆心，半径，线，圆外一点，切点问题
    /// </summary>
    /// <param name="vOrig"></param>
    /// <param name="fRadiusA"></param>
    /// <param name="vDir"></param>
    /// <param name="vStart"></param>
    /// <param name="fRadiusB"></param>
    /// <returns></returns>
    public static Vector2 TangentCirclePoint(Vector2 vOrig, float fRadiusA, Vector2 vDir, Vector2 vStart, float fRadiusB)
    {
        // Solves |vStart + t·vDir − vOrig| = rA + rB for t. With a unit vDir this is the quadratic
        // t² + i·t + j = 0, where i = 2·vDir·(vStart − vOrig) and j = h² − g.
        vDir.Normalize();
        float a = vOrig.x;
        float b = vOrig.y;
        float c = vStart.x;
        float d = vStart.y;

        float e = vDir.x;
        float f = vDir.y;

        float g = (fRadiusA + fRadiusB) * (fRadiusA + fRadiusB);

        float h = Vector2.Distance(vStart, vOrig);
        float i = 2 * c * e + 2 * d * f - 2 * a * e - 2 * b * f;
        float j = h * h - g;
        // If the ray never comes within rA + rB of vOrig, the discriminant is negative and the
        // result is NaN.
        float l = Mathf.Sqrt(i * i - 4 * j);
        float m = (-i + l) / 2;
        float n = (-i - l) / 2;

        // The larger root is used when positive. For example, vOrig (0,0), radius sum 2, vStart
        // (−5,0) and vDir (1,0) give i=−10, j=21, roots 7 and 3, so t=7 and the point is (2,0).
        float o = m > 0 ? m : n;
        float p = c + e * o;
        float q = d + f * o;
        return new Vector2(p, q);
    }

    /// <summary>
    /// 给定2个圆心，半径，在半径不变情况下，找到一个距离大于他们半径之和的最近的点
    /// </summary>
    /// <param name="pCircle"></param>
    /// <returns></returns>
    public static bool NearestCircle(NCircle pCircle0, NCircle pCircle1, ref NCircle pCircle)
    {
        // Moves pCircle.Center to a point just touching both circles. It intersects the circle of
        // radius l around pCircle0 with the circle of radius m around pCircle1, and keeps the
        // intersection nearer the old centre.
        float a = pCircle0.Center.x;
        float b = pCircle0.Center.y;

        float c = pCircle1.Center.x;
        float d = pCircle1.Center.y;

        // 避免碰撞到另外就的碰撞体
        float l = pCircle0.Radius + pCircle.Radius + NConstValue.MinE;
        float m = pCircle1.Radius + pCircle.Radius + NConstValue.MinE;

        // If the circle already clears both by more than MinE, it is left as is and false is
        // returned.
        if (Vector2.Distance(pCircle0.Center, pCircle.Center) > l && Vector2.Distance(pCircle1.Center, pCircle.Center) > m)
        {
            return false;
        }

        // Subtracting the two circle equations gives the line x = g − h·y. This divides by the x
        // difference of the centres, so the two centres must have different x.
        float g = (a * a - c * c + b * b - d * d - l * l + m * m) / (2 * a - 2 * c);
        float h = (b - d) / (a - c);
        // Substituting x into the first circle leaves i·y² − j·y + o = 0. So p and q are the two y
        // roots, and r and s are their x values.
        float i = h * h + 1;
        float j = 2 * g * h - 2 * h * a + 2 * b;
        float o = g * g + a * a - 2 * g * a + b * b - l * l;
        float k = Mathf.Sqrt(j * j - 4 * i * o);
        float p = (j + k) / (2 * i);
        float q = (j - k) / (2 * i);
        float r = g - h * p;
        float s = g - h * q;

        Vector2 t0 = new Vector2(r, p);
        Vector2 t1 = new Vector2(s, q);

        float x0 = Vector2.Distance(pCircle.Center, t0);
        float x1 = Vector2.Distance(pCircle.Center, t1);
        pCircle.Center = x0 > x1 ? t1 : t0;

        return true;
    }

    public static bool AppearProp(int propID, float weight)
    {
        // 根据当前血量比例 判断是否出道具
        float fCurHpRatio = NGlobal.MPhase.CurAttackHP / NGlobal.MPhase.SumAttackHP;
        // At or below the lower HP ratio a prop always appears, and at or above the upper one it
        // never appears.
        if (fCurHpRatio <= NGlobal.ParameterInfo.MinHPRatio)
        {
            return true;
        }

        if (fCurHpRatio >= NGlobal.ParameterInfo.MaxHPRatio)
        {
            return false;
        }

        // Between the bounds the clamp leaves the ratio unchanged. Dividing the weight by the
        // ratio raises the chance as HP drops. For example, weight 0.2 at ratio 0.5 gives 0.4.
        float fCurRatio = Mathf.Clamp(fCurHpRatio, NGlobal.ParameterInfo.MinHPRatio, NGlobal.ParameterInfo.MaxHPRatio);
        float fWeight = weight / fCurRatio;

        float fRandom = 0;
        // Each prop draws its own random value so that replays can supply them one by one. An
        // unmatched propID keeps 0, so any non-negative weight passes.
        if (propID == NConstValue.MedicKit)
        {
            fRandom = NGlobal.CustomRandom.MedicKitWeightRnd;
        }
        else if (propID == NConstValue.BoostShoes)
        {
            fRandom = NGlobal.CustomRandom.BoostShoesWeightRnd;
        }
        else if (propID == NConstValue.OffShield)
        {
            fRandom = NGlobal.CustomRandom.OffShieldWeightRnd;
        }
        else if (propID == NConstValue.AngerKit)
        {
            fRandom = NGlobal.CustomRandom.AngerKitWeightRnd;
        }
        else if (propID == NConstValue.ThunderBolt)
        {
            fRandom = NGlobal.CustomRandom.ThunderBoltWeightRnd;
        }

        NDebug.Log("prop id {0},hp ratio {1},real ratio {2},weight {3},weight/ratio {4},rnd {5}",
            propID, fCurHpRatio, fCurRatio, weight, fWeight, fRandom);

        return fWeight >= fRandom;
    }
}

#endregion

/// <summary>
/// 自定义随机器
/// 用于自动战斗模式和服务器详细校验（因为C#原生的系统类存储的种子也有问题 -_-
/// </summary>
public sealed class NCustomRandom
{
    /// <summary>
    /// Seedable generator behind every *Rnd property in live mode.
    /// </summary>
    System.Random m_pRandom;

    private int m_iSeed;

    private float m_fMedicKitWeightRnd;
    private float m_fBoostShoesWeightRnd;
    private float m_fOffShieldWeightRnd;
    private float m_fAngerKitWeightRnd;
    private float m_fThunderBoltWeightRnd;

    private float m_fFSkillDirRnd;
    private float m_fSelectActorRnd;
    private Vector2 m_vAIDirRnd = Vector2.zero;

    /// <summary>
    /// pdamage的暴击概率
    /// </summary>
    private float m_fPDamageCritRatioRnd;

    /// <summary>
    /// mdamage的暴击概率
    /// </summary>
    private float m_fMDamageCritRatioRnd;
    /// <summary>
    /// idamage的暴击概率
    /// </summary>
    private float m_fIDamageCritRatioRnd;

    /// <summary>
    /// 触发buff的概率
    /// </summary>
    private float m_fBuffOddRnd;

    private float m_fStunRatioRnd;
    private float m_fSilenceRatioRnd;
    private float m_fGroundedRatioRnd;
    private float m_fCharmRatioRnd;
    private float m_fTauntRatioRnd;

    private float m_fAIStartDirectionRnd;

    /// <summary>
    /// True means each *Rnd read draws a fresh value from m_pRandom. False means each read returns
    /// the value last loaded through SyncRandom, and the same value repeats until the next load.
    /// </summary>
    private bool m_bRealCalc = true;

    public float StunRatioRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }
            else
            {
                return m_fStunRatioRnd;
            }
        }
    }

    public float SilenceRatioRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }
            else
            {
                return m_fSilenceRatioRnd;
            }
        }
    }

    public float GroundedRatioRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }
            else
            {
                return m_fGroundedRatioRnd;
            }
        }
    }

    public float CharmRatioRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }
            else
            {
                return m_fCharmRatioRnd;
            }
        }
    }

    public float TauntRatioRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }
            else
            {
                return m_fTauntRatioRnd;
            }
        }
    }

    public bool RealCalc
    {
        set
        {
            m_bRealCalc = value;
        }
    }

    public NCustomRandom()
    {
        m_pRandom = new System.Random();
    }

    public int Seed
    {
        get { return m_iSeed; }
        set
        {
            m_iSeed = value;

            // Reseeding replaces the generator, so setting the same seed again restarts the same
            // sequence of draws.
            m_pRandom = new System.Random(m_iSeed);

        }
    }

    public float MedicKitWeightRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fMedicKitWeightRnd;
        }
    }

    public float BoostShoesWeightRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fBoostShoesWeightRnd;
        }
    }

    public float OffShieldWeightRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fOffShieldWeightRnd;
        }
    }

    public float AngerKitWeightRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fAngerKitWeightRnd;
        }
    }

    public float ThunderBoltWeightRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fThunderBoltWeightRnd;
        }
    }

    public float FSkillDirRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fFSkillDirRnd;
        }
    }

    public float SelectActorRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fSelectActorRnd;
        }
    }

    public Vector2 AIDirRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                // Two draws, x then y, each in [−1, 1). The result is not normalized.
                float x = RangeRnd(-1, 1);
                float y = RangeRnd(-1, 1);
                Vector2 r = new Vector2(x, y);
                return r;
            }

            return m_vAIDirRnd;
        }
    }

    public float PDamageCritRatioRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fPDamageCritRatioRnd;
        }
    }

    public float MDamageCritRatioRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fMDamageCritRatioRnd;
        }
    }

    public float IDamageCritRatioRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fIDamageCritRatioRnd;
        }
    }

    public float BuffOddRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                return ValueRnd();
            }

            return m_fBuffOddRnd;
        }
    }

    public float AIStartDirectionRnd
    {
        get
        {
            if (m_bRealCalc)
            {
                // A fresh angle in [0, 360).
                return RangeRnd(0f, 360.0f);
            }

            return m_fAIStartDirectionRnd;
        }
    }

    /// <summary>
    /// Draws from Unity's global generator rather than m_pRandom, so Seed and RealCalc do not
    /// affect Range or Value.
    /// </summary>
    public float Range(float fMin, float fMax)
    {
        float r = fMin + (fMax - fMin) * Value();
        return r;
    }

    public float Value()
    {
        // Unity's float Range includes both ends, so values lie in [0, 0.99].
        float r = (float)UnityEngine.Random.Range(0, 0.99f);
        return r;
    }

    private float RangeRnd(float fMin, float fMax)
    {
        float r = fMin + (fMax - fMin) * ValueRnd();
        return r;
    }

    private float ValueRnd()
    {
        // NextDouble lies in [0, 1), so each ValueRnd result falls in that range, and RangeRnd
        // maps it linearly onto [fMin, fMax).
        float r = (float)m_pRandom.NextDouble();
        return r;
    }

    public string SyncRandom
    {
        get
        {
            // Eighteen fields joined by '_', in the order the setter parses them. In live mode
            // building this string makes 19 draws (AIDirRnd takes two) and so advances m_pRandom.
            // The vector's ToS text must contain no '_' or the setter's indices shift.
            string retValue = string.Format("{0}_{1}_{2}_{3}_{4}_{5}_{6}_{7}_{8}_{9}_{10}_{11}_{12}_{13}_{14}_{15}_{16}_{17}",
                        MedicKitWeightRnd,
                        BoostShoesWeightRnd,
                        OffShieldWeightRnd,
                        AngerKitWeightRnd,
                        ThunderBoltWeightRnd,
                        FSkillDirRnd,
                        SelectActorRnd,
                        NExtension.ToS(AIDirRnd),
                        PDamageCritRatioRnd,
                        MDamageCritRatioRnd,
                        IDamageCritRatioRnd,
                        BuffOddRnd,
                        StunRatioRnd,
                        SilenceRatioRnd,
                        GroundedRatioRnd,
                        CharmRatioRnd,
                        TauntRatioRnd,
                        AIStartDirectionRnd);
            return retValue;
        }
        set
        {
            // The string must hold at least 18 '_'-separated parts. float.Parse here uses the
            // current culture.
            string[] strSplit = value.Split('_');


            m_fMedicKitWeightRnd = float.Parse(strSplit[0]);
            m_fBoostShoesWeightRnd = float.Parse(strSplit[1]);
            m_fOffShieldWeightRnd = float.Parse(strSplit[2]);
            m_fAngerKitWeightRnd = float.Parse(strSplit[3]);
            m_fThunderBoltWeightRnd = float.Parse(strSplit[4]);

            m_fFSkillDirRnd = float.Parse(strSplit[5]);
            m_fSelectActorRnd = float.Parse(strSplit[6]);
            m_vAIDirRnd = NExtension.ToV2(strSplit[7]);

            m_fPDamageCritRatioRnd = float.Parse(strSplit[8]);
            m_fMDamageCritRatioRnd = float.Parse(strSplit[9]);
            m_fIDamageCritRatioRnd = float.Parse(strSplit[10]);
            m_fBuffOddRnd = float.Parse(strSplit[11]);
            m_fStunRatioRnd = float.Parse(strSplit[12]);
            m_fSilenceRatioRnd = float.Parse(strSplit[13]);
            m_fGroundedRatioRnd = float.Parse(strSplit[14]);
            m_fCharmRatioRnd = float.Parse(strSplit[15]);
            m_fTauntRatioRnd = float.Parse(strSplit[16]);
            m_fAIStartDirectionRnd = float.Parse(strSplit[17]);
        }
    }
}

/// <summary>
/// 数据基类
/// </summary>
public class NDataElement
{
    /// <summary>
    /// −1 marks an element whose ID was never loaded or set.
    /// </summary>
    protected int m_iID = -1;
    protected string m_sElementName = string.Empty;

    public NDataElement()
    {

    }

    public int ID
    {
        get { return m_iID; }
        set { m_iID = value; }
    }

    [NoToLuaAttribute]
    public string ElementName
    {
        get { return m_sElementName; }
        set { m_sElementName = value; }
    }

    [NoToLuaAttribute]
    protected static ArrayList ParseAward(string awardKey, bool isVip = false)
    {
        ArrayList itemList = new ArrayList();
        string[] awards = awardKey.Split(';');
        for (int i = 0; i < awards.Length; ++i)
        {
            if (string.IsNullOrEmpty(awards[i]))
            {
                continue;
            }

            string[] item = awards[i].Split(',');

            NRewardItemData rewardData = new NRewardItemData();
            rewardData.AwardType = (com.norbelio.common.proto.client.CommonAwardType)Convert.ToInt32(item[0]);
            rewardData.AwardId = Convert.ToInt32(item[1]);
            rewardData.AwardCount = Convert.ToInt32(item[2]);

            if (isVip)
            {
                rewardData.RewardVip = 1;
            }

            itemList.Add(rewardData);
        }

        return itemList;
    }

    [NoToLuaAttribute]
    public virtual void ResetData()
    {

    }

    [NoToLuaAttribute]
    public virtual NCSVElement SaveData()
    {
        NCSVElement pElement = new NCSVElement();
        NCSVHelper.AddTag("ID", m_iID, pElement);
        NCSVHelper.AddTag("ElementName", m_sElementName, pElement);
        return pElement;
    }

    [NoToLuaAttribute]
    public virtual void LoadData(NCSVElement pElement)
    {
        // The current field values act as defaults, so a missing or empty cell leaves ID and
        // ElementName unchanged.
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        m_sElementName = NCSVHelper.ReadOneTag("ElementName", pElement, m_sElementName);
    }

    /// <summary>
    /// Appends only strings not yet in the list, so the first occurrence keeps its place. Each
    /// check scans the list.
    /// </summary>
    protected static void AddList(string[] pArray, ref List<string> pList)
    {
        foreach (string s in pArray)
        {
            if (false == pList.Contains(s))
            {
                pList.Add(s);
            }
        }
    }

    protected static Dictionary<string, string> String2Dict(string sValue)
    {
        // Parses "key:value;key:value" into a dictionary, dropping empty entries. A repeated key
        // makes ToDictionary throw, and an entry without ':' fails at tmp[1].
        return sValue.Split(';')
            .Where(s => !string.IsNullOrEmpty(s))
            .Select(s => new { tmp = s.Split(':') })
            .Select(a => new { key = a.tmp[0], value = a.tmp[1] })
            .ToDictionary(x => x.key, x => x.value);
    }

    /// <summary>
    /// Keeps only the value part of each "key:value" entry, splits it on ',' and flattens the
    /// results, dropping empty pieces. For example, "a:1,2;b:3" gives ["1","2","3"], and the keys
    /// are discarded.
    /// </summary>
    protected static string[] String2Array(string sValue)
    {
        List<string> pList = new List<string>();

        string[] pElement = sValue.Split(';');

        for (int i = 0; i < pElement.Length; ++i)
        {
            if (string.IsNullOrEmpty(pElement[i]))
            {
                continue;
            }
            string[] pTmp = pElement[i].Split(':');

            string s = pTmp[1];
            string[] pSplit = s.Split(',');
            for (int k = 0; k < pSplit.Length; ++k)
            {
                if (string.IsNullOrEmpty(pSplit[k]))
                {
                    continue;
                }

                pList.Add(pSplit[k]);
            }
        }

        return pList.ToArray();
    }

}
