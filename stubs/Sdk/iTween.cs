// Stand-in for iTween: a component that moves, rotates, scales or shakes its GameObject over time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInCubic,
        easeOutCubic,
        easeInOutCubic,
        linear,
        easeOutExpo
    }

    private enum Kind
    {
        Move,
        Rotate,
        RotateAdd,
        Scale,
        Shake
    }

    private Kind m_Kind;
    private Hashtable m_Args;
    private bool m_Local;
    private float m_Time;
    private float m_Delay;
    private EaseType m_Ease;
    private bool m_Started;
    private bool m_Stopped;
    private float m_Elapsed;
    private float m_LastEased;
    private Vector3 m_From;
    private Vector3 m_To;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        MoveTo(target, Hash("position", position, "time", time));
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Move, args);
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        RotateTo(target, Hash("rotation", rotation, "time", time));
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Rotate, args);
    }

    public static void RotateAdd(GameObject target, Vector3 amount, float time)
    {
        Launch(target, Kind.RotateAdd, Hash("amount", amount, "time", time));
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        ScaleTo(target, Hash("scale", scale, "time", time));
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.Scale, args);
    }

    // Turns the object to face looktarget (world rotation).
    public static void LookTo(GameObject target, Vector3 looktarget, float time)
    {
        Vector3 dir = looktarget - target.transform.position;
        Vector3 euler = Quaternion.LookRotation(dir).eulerAngles;
        RotateTo(target, Hash("rotation", euler, "time", time));
    }

    public static void ShakePosition(GameObject target, Vector3 amount, float time)
    {
        Launch(target, Kind.Shake, Hash("amount", amount, "time", time));
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.Halt();
        }
    }

    private static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.m_Kind = kind;
        tween.m_Args = (Hashtable)args.Clone();
        tween.m_Local = Convert.ToBoolean(tween.Arg("islocal") ?? false);
        tween.m_Time = Convert.ToSingle(tween.Arg("time") ?? 1f);
        tween.m_Delay = Convert.ToSingle(tween.Arg("delay") ?? 0f);
        object ease = tween.Arg("easetype");
        tween.m_Ease = ease is EaseType ? (EaseType)ease : ease is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)ease, true) : EaseType.easeOutExpo;
    }

    private object Arg(string key)
    {
        foreach (DictionaryEntry entry in m_Args)
        {
            if (string.Equals(entry.Key as string, key, StringComparison.OrdinalIgnoreCase))
            {
                return entry.Value;
            }
        }
        return null;
    }

    private void Update()
    {
        if (m_Stopped)
        {
            return;
        }
        if (!m_Started)
        {
            m_Delay -= Time.deltaTime;
            if (m_Delay > 0f)
            {
                return;
            }
            Begin();
        }
        m_Elapsed += Time.deltaTime;
        float percent = m_Time > 0f ? Mathf.Clamp01(m_Elapsed / m_Time) : 1f;
        Apply(percent);
        Callback("onupdate");
        if (percent >= 1f)
        {
            Finish();
        }
    }

    private void Begin()
    {
        m_Started = true;
        foreach (iTween other in GetComponents<iTween>())
        {
            if (other != this && other.m_Started && !other.m_Stopped && other.m_Kind == m_Kind)
            {
                other.Halt();
            }
        }
        Transform t = transform;
        switch (m_Kind)
        {
            case Kind.Move:
                m_From = m_Local ? t.localPosition : t.position;
                m_To = (Vector3)Arg("position");
                break;
            case Kind.Rotate:
                m_From = m_Local ? t.localEulerAngles : t.eulerAngles;
                m_To = (Vector3)Arg("rotation");
                break;
            case Kind.RotateAdd:
                m_To = (Vector3)Arg("amount");
                break;
            case Kind.Scale:
                m_From = t.localScale;
                m_To = (Vector3)Arg("scale");
                break;
            case Kind.Shake:
                m_From = m_Local ? t.localPosition : t.position;
                m_To = (Vector3)Arg("amount");
                break;
        }
    }

    private void Apply(float percent)
    {
        float e = Ease(m_Ease, percent);
        Transform t = transform;
        switch (m_Kind)
        {
            case Kind.Move:
                SetPosition(t, m_From + (m_To - m_From) * e);
                break;
            case Kind.Rotate:
                Vector3 euler = new Vector3(AngleLerp(m_From.x, m_To.x, e), AngleLerp(m_From.y, m_To.y, e), AngleLerp(m_From.z, m_To.z, e));
                if (m_Local)
                {
                    t.localEulerAngles = euler;
                }
                else
                {
                    t.eulerAngles = euler;
                }
                break;
            case Kind.RotateAdd:
                t.localRotation = t.localRotation * Quaternion.Euler(m_To * (e - m_LastEased));
                m_LastEased = e;
                break;
            case Kind.Scale:
                t.localScale = m_From + (m_To - m_From) * e;
                break;
            case Kind.Shake:
                if (percent >= 1f)
                {
                    SetPosition(t, m_From);
                }
                else
                {
                    float left = 1f - percent;
                    Vector3 offset = new Vector3(UnityEngine.Random.Range(-m_To.x, m_To.x), UnityEngine.Random.Range(-m_To.y, m_To.y), UnityEngine.Random.Range(-m_To.z, m_To.z));
                    SetPosition(t, m_From + offset * left);
                }
                break;
        }
    }

    private void SetPosition(Transform t, Vector3 position)
    {
        if (m_Local)
        {
            t.localPosition = position;
        }
        else
        {
            t.position = position;
        }
    }

    private void Finish()
    {
        Halt();
        Callback("oncomplete");
    }

    private void Halt()
    {
        m_Stopped = true;
        Destroy(this);
    }

    private void Callback(string key)
    {
        string method = Arg(key) as string;
        if (string.IsNullOrEmpty(method))
        {
            return;
        }
        GameObject target = Arg(key + "target") as GameObject ?? gameObject;
        object parameter = Arg(key + "params");
        if (parameter != null)
        {
            target.SendMessage(method, parameter, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            target.SendMessage(method, SendMessageOptions.DontRequireReceiver);
        }
    }

    // Shortest way round from one angle to the other (degrees).
    private static float AngleLerp(float from, float to, float t)
    {
        float diff = ((to - from) % 360f + 540f) % 360f - 180f;
        return from + diff * t;
    }

    private static float Ease(EaseType ease, float t)
    {
        switch (ease)
        {
            case EaseType.linear:
                return t;
            case EaseType.easeInCubic:
                return t * t * t;
            case EaseType.easeOutCubic:
                t -= 1f;
                return t * t * t + 1f;
            case EaseType.easeInOutCubic:
                if (t < 0.5f)
                {
                    return 4f * t * t * t;
                }
                t = 2f * t - 2f;
                return 0.5f * t * t * t + 1f;
            default:
                return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
        }
    }
}
