// The game's helper extensions: text <-> numbers, vectors and colours for its tables, board maths on
// the XZ plane, and list copies for Lua.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class NExtension
{
    public static string CNFormat(string key, params object[] values)
    {
        return NManagerLanguage.TextByKeyAndValue(key, values);
    }

    public static T[] CombineArray<T>(T[] pFirst, T[] pSecond)
    {
        T[] pResult = new T[pFirst.Length + pSecond.Length];
        pFirst.CopyTo(pResult, 0);
        pSecond.CopyTo(pResult, pFirst.Length);
        return pResult;
    }

    // The list is emptied, then holds every item the enumerator gives.
    public static ArrayList CopyFromEnumerator<T>(this ArrayList pList, IEnumerator<T> pEnumerator)
    {
        pList.Clear();
        while (pEnumerator.MoveNext())
        {
            pList.Add(pEnumerator.Current);
        }
        return pList;
    }

    // Every transform below pParent (not pParent itself) with that name, depth first.
    public static Transform[] FindChilds(this Transform pParent, string sName)
    {
        List<Transform> pList = new List<Transform>();
        FindChilds(pParent, sName, pList);
        return pList.ToArray();
    }

    private static void FindChilds(Transform pParent, string sName, List<Transform> pList)
    {
        for (int i = 0; i < pParent.childCount; ++i)
        {
            Transform pChild = pParent.GetChild(i);
            if (pChild.name == sName)
            {
                pList.Add(pChild);
            }
            FindChilds(pChild, sName, pList);
        }
    }

    // The direct children, in order.
    public static Transform[] Childs(this Transform pParent)
    {
        Transform[] pChilds = new Transform[pParent.childCount];
        for (int i = 0; i < pChilds.Length; ++i)
        {
            pChilds[i] = pParent.GetChild(i);
        }
        return pChilds;
    }

    public static bool NEquals(this float f0, float f1)
    {
        return Mathf.Abs(f0 - f1) <= NConstValue.MinE;
    }

    public static bool NEquals(this Vector2 v0, Vector2 v1)
    {
        return NEquals(v0.x, v1.x) && NEquals(v0.y, v1.y);
    }

    public static bool NUnEquals(this Vector2 v0, Vector2 v1)
    {
        return !NEquals(v0, v1);
    }

    // On one line: the unit vectors' cross product is within NConstValue.MinE of 0.
    public static bool Collineation(this Vector2 v0, Vector2 v1)
    {
        Vector2 n0 = v0.normalized;
        Vector2 n1 = v1.normalized;
        return NEquals(n0.x * n1.y - n0.y * n1.x, 0);
    }

    public static int Round(this float f)
    {
        return (int)Math.Round(f);
    }

    public static int Sgn(float f)
    {
        if (NEquals(f, 0))
        {
            return 0;
        }
        return f > 0 ? 1 : -1;
    }

    // Turns v by fAngle degrees, counter-clockwise for a positive angle.
    public static Vector2 Rotate(this Vector2 v, float fAngle)
    {
        float fRad = fAngle * Mathf.Deg2Rad;
        float fCos = Mathf.Cos(fRad);
        float fSin = Mathf.Sin(fRad);
        return new Vector2(v.x * fCos - v.y * fSin, v.x * fSin + v.y * fCos);
    }

    // The normal of v, turned a quarter counter-clockwise (as NLine.NDir).
    public static Vector2 Nrm(this Vector2 v)
    {
        return new Vector2(-v.y, v.x);
    }

    // The board seen from the other side: the direction turned half a turn.
    public static Vector2 Flip(this Vector2 v)
    {
        return new Vector2(-v.x, -v.y);
    }

    // The board lies on the XZ plane: a board point (x, y) is the world point (x, height, y).
    public static Vector3 ToV3(this Vector2 v, float fHeight = 0f)
    {
        return new Vector3(v.x, fHeight, v.y);
    }

    public static Vector2 ToV2(this Vector3 v)
    {
        return new Vector2(v.x, v.z);
    }

    // Pieces of a list; empty pieces are skipped, so "" gives an empty array.
    public static string[] ToSs(this string s, char cSep = ',')
    {
        return s.Split(cSep).Where(p => !string.IsNullOrEmpty(p)).ToArray();
    }

    public static float[] ToFs(this string s, char cSep = ',')
    {
        return s.ToSs(cSep).Select(p => float.Parse(p, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
    }

    public static int[] ToIs(this string s, char cSep = ',')
    {
        return s.ToSs(cSep).Select(p => int.Parse(p)).ToArray();
    }

    public static List<int> ToListInt(this string s, char cSep = ',')
    {
        return s.ToIs(cSep).ToList();
    }

    // "1" or "true" is true.
    public static bool[] ToBools(this string s, char cSep = ',')
    {
        return s.ToSs(cSep).Select(p => p == "1" || p.Equals("true", StringComparison.OrdinalIgnoreCase)).ToArray();
    }

    // "x,y" -> {x, y}
    public static float[] ToF2(this string s)
    {
        return s.ToFs(',');
    }

    // "x,y;x,y" -> {{x, y}, {x, y}}
    public static float[][] ToF2Array(this string s, char cSep)
    {
        return s.ToSs(cSep).Select(p => p.ToF2()).ToArray();
    }

    public static Vector2 ToV2(this string s)
    {
        float[] f = s.ToFs(',');
        return new Vector2(f[0], f[1]);
    }

    // "x,y;x,y" -> Vector2s
    public static Vector2[] ToV2s(this string s)
    {
        return s.ToSs(';').Select(p => p.ToV2()).ToArray();
    }

    public static Vector3 ToV3(this string s)
    {
        float[] f = s.ToFs(',');
        return new Vector3(f[0], f[1], f[2]);
    }

    public static Vector4 ToV4(this string s)
    {
        float[] f = s.ToFs(',');
        return new Vector4(f[0], f[1], f[2], f[3]);
    }

    public static Quaternion ToQ4(this string s)
    {
        float[] f = s.ToFs(',');
        return new Quaternion(f[0], f[1], f[2], f[3]);
    }

    // "r,g,b" with each part in 0..1; alpha is 1.
    public static Color ToColor3(this string s)
    {
        float[] f = s.ToFs(',');
        return new Color(f[0], f[1], f[2]);
    }

    // "r,g,b,a" with each part in 0..1; missing parts are 0.
    public static Color ToColor4(this string s)
    {
        float[] f = s.ToFs(',');
        float[] c = new float[4];
        Array.Copy(f, c, Math.Min(f.Length, 4));
        return new Color(c[0], c[1], c[2], c[3]);
    }

    // "k:a,b;k:c" -> {k: [a, b], k: [c]}
    public static Dictionary<string, string[]> ToD(this string s)
    {
        Dictionary<string, string[]> pDict = new Dictionary<string, string[]>();
        foreach (string sEntry in s.ToSs(';'))
        {
            int iColon = sEntry.IndexOf(':');
            pDict[sEntry.Substring(0, iColon)] = sEntry.Substring(iColon + 1).ToSs(',');
        }
        return pDict;
    }

    public static string ToS(this Vector2 v)
    {
        return string.Format("{0},{1}", v.x, v.y);
    }

    public static string ToS(this Vector3 v)
    {
        return string.Format("{0},{1},{2}", v.x, v.y, v.z);
    }

    public static string ToS(this Quaternion q)
    {
        return string.Format("{0},{1},{2},{3}", q.x, q.y, q.z, q.w);
    }

    public static string ToS<T>(this T[] pArray)
    {
        return pArray == null ? string.Empty : string.Join(",", pArray.Select(x => x.ToString()).ToArray());
    }

    // The form ToD reads back: "k:a,b;k:c".
    public static string ToS<T>(this Dictionary<string, T[]> pDict)
    {
        if (pDict == null)
        {
            return string.Empty;
        }
        return string.Join(";", pDict.Select(kv => kv.Key + ":" + kv.Value.ToS()).ToArray());
    }
}
