/*
 * Drives a UILabel countdown whose seconds come from a Lua function selected by systemName and
 * whose text layout comes from localized format strings. StartCountdown runs from OnEnable when
 * autoRunOnEnable is set, or by hand after GetTimeFunctionParam is filled. It converts the Lua
 * value into remaining seconds, parses the format into m_timeFormat, caches the prefix and format
 * text, paints the label and starts DoCountdown. DoCountdown decrements m_countdown once a second
 * and repaints through GetCountdownString and ParserCountdown. When the count reaches zero it
 * calls the named Lua callback.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine;
public class NUICommonCountdown : MonoBehaviour
{
    public enum TimeType
    {
        RemainTime,     //传入的时间是一个剩余的具体时间
        EndTime,        //传入的是一个具体的倒计时结束的时间点（服务器时间戳）
        /// <summary>
        /// CDTime takes the value as remaining seconds like RemainTime, but renders it as a raw
        /// second count substituted for %t instead of as day, hour, minute and second parts.
        /// </summary>
        CDTime
    }

    //倒计时的一个单元时间格式信息结构
    struct TimeFormatStruct
    {
        /// <summary>
        /// One parsed unit: whether a zero value is left out, the minimum digit count for zero
        /// padding, and the literal text printed after the number.
        /// </summary>
        public bool HideWhenZero;   //是否在数字为0时隐藏数字
        public int DigitLength;     //数字的位数不够用0补齐
        public string DescStringAfterTime;
    }

    [SerializeField]
    [Tooltip("选择传入时间的类型是具体剩余时间还是一个结束时间")]
    TimeType timeTypeStyle;                        //倒计时时间类型（所传入的时间作为参数是一个剩余的倒计时时间还是一个时间点） 

    [Tooltip("用于显示倒计时的Label")]
    public UILabel countdownLabel;                 //显示单元倒计时的Label控件

    [Tooltip("倒计时前面的前缀文字，填写其在CN中的key")]
    public string prefixStringKeyInCn;             //倒计时的前缀所在CN中的KEY

    [Tooltip("倒计时格式在CN中的key")]
    public string timeFormatKeyInCn;               //倒计时时间格式在CN中的KEY

    [Tooltip("系统名称，用于在NCommonCountdownData这个lua文件中的map中索引出对应的返回此时倒计时的函数")]
    public string systemName;                      //系统名称唯一标识，用于索引倒计时的时间

    Coroutine co;                                  //协程指示 

    [Tooltip("默认勾选，onEnable时自动开始倒计时。除非lua那边取得倒计时时间的函数需要传参，等待GetTimeFunctionParam被赋值后手工启动")]
    public bool autoRunOnEnable = true;            //默认OnEnable时自动进行倒计时，除非lua那边的获取倒计时时间的函数需要传参数，此时取消勾选此项，在获得GetTimeFunctionParam参数后，再手工StartCountdown()


    /// <summary>
    /// Passed to the Lua GetCountdownTime call together with systemName; it has to be filled before
    /// StartCountdown when the Lua side expects arguments.
    /// </summary>
    public ArrayList GetTimeFunctionParam = new ArrayList();  //获取时间的函数所需要的参数



    [Header("Finish countdown callback")]
    public MonoBehaviour countdownFinishCallback;   //倒计时结束后的回调脚本

    public string callbackFunctionName;             //倒计时结束后调用的lua函数名



    //当前倒计时（总共的剩余秒数）
    int m_countdown;

    //倒计时格式的缓存字符串
    string m_timeFormatString;

    //前缀字符串缓存
    string m_prefixString;

    //倒计时格式列表
    Dictionary<string, TimeFormatStruct> m_timeFormat = new Dictionary<string, TimeFormatStruct>();


    void OnEnable()
    {
        if (autoRunOnEnable)
        {
            StartCountdown();
        }
    }

    //开始单个倒计时
    public void StartCountdown()
    {
        //从lua中获取倒计时的时间
        int value = Convert.ToInt32(LuaScriptMgr.Instance.CallLuaFunction("GetCountdownTime", systemName, GetTimeFunctionParam)[0]);

        //将倒计时时间转为剩余时间
        if (timeTypeStyle == TimeType.RemainTime || timeTypeStyle == TimeType.CDTime)
        {
            // Negative values are clamped to 0, which makes DoCountdown skip its loop at once.
            m_countdown = value >= 0 ? value : 0;
        }
        else if (timeTypeStyle == TimeType.EndTime)
        {
            // End timestamp minus current server time gives the seconds left; for example, an end
            // of 1000 with a server time of 940 gives 60, and an end already past clamps to 0.
            m_countdown = value - NGlobal.MGame.ServerTime();
            if (m_countdown < 0)
            {
                m_countdown = 0;
            }
        }


        //倒计时的时间格式校验
        if (string.IsNullOrEmpty(timeFormatKeyInCn))
        {
            // A missing format key stops the start here, leaving the label and any running
            // coroutine as they were.
            NDebug.LogError("TimeFormatKeyInCn must't null");
            return;
        }
        string text = NManagerLanguage.TextByKeyAndValue(timeFormatKeyInCn);
        if (string.IsNullOrEmpty(text))
        {
            NDebug.LogError("TimeFormatKeyInCn isn't found in cn.bytes, key = {0}", timeFormatKeyInCn);
            return;
        }

        //倒计时的格式解析出来，存储在内存中
        if (timeTypeStyle != TimeType.CDTime)
        {
            // CDTime formats only need the %t substitution, so unit parsing is skipped and
            // m_timeFormat keeps whatever it held before.
            bool ok = ParserUserTimeFormat(text);

            //校验时间格式模板格式是否符合本组件要求，不符合要求则不能进行下去
            if (!ok)
            {
                return;
            }
        }



        //倒计时的前缀字符串
        if (string.IsNullOrEmpty(prefixStringKeyInCn))
        {
            // No prefix key means an empty prefix; a key that resolves to null is logged as an
            // error and aborts the start.
            m_prefixString = string.Empty;
        }
        else
        {
            m_prefixString = NManagerLanguage.TextByKeyAndValue(prefixStringKeyInCn);
        }
        if (m_prefixString == null)
        {
            NDebug.LogError("PrefixStringKeyInCn isn't found in cn.bytes, key = {0}", prefixStringKeyInCn);
            return;
        }



        //倒计时显示文字，时间格式模板
        m_timeFormatString = NManagerLanguage.TextByKeyAndValue(timeFormatKeyInCn);
        // The raw format text is cached because ParserCountdown substitutes %t into it in CDTime
        // mode.
        if (string.IsNullOrEmpty(m_timeFormatString))
        {
            NDebug.LogError("TimeFormatKeyInCn isn't found in cn.bytes, key = {0}", timeFormatKeyInCn);
            return;
        }



        //Label立即赋值
        countdownLabel.text = GetCountdownString();

        // Stopping the previous coroutine keeps a repeated StartCountdown from running two loops
        // that would each decrement m_countdown.
        if (co != null)
        {
            StopCoroutine(co);
            co = null;
        }
        co = StartCoroutine(DoCountdown());
    }

    //解析倒计时格式字符串
    public string ParserCountdown(int countdown)
    {
        if (timeTypeStyle == TimeType.CDTime)
        {
            // Every %t in the format is replaced by the remaining seconds; for example, 45 seconds
            // puts 45 wherever %t appears.
            return m_timeFormatString.Replace("%t", countdown.ToString());
        }

        // Splits the total seconds into parts, and each unit uses only its own TimeSpan component,
        // so without a day entry whole days are dropped rather than added to the hours. For
        // example, 90061 seconds is 1 day, 1 hour, 1 minute and 1 second, and the format
        // %0h:%0m:%0s renders it as 01:01:01.
        TimeSpan timeSpan = new TimeSpan(0, 0, 0, countdown);

        var sb = new StringBuilder();
        // Units are always appended in day, hour, minute, second order, whatever their order in
        // the format text; a zero part is left out only when its HideWhenZero flag is set.
        if (m_timeFormat.ContainsKey("day"))
        {
            TimeFormatStruct tfs = m_timeFormat["day"];
            int day = timeSpan.Days;
            if (day == 0)
            {
                if (!tfs.HideWhenZero)
                {
                    sb.Append(GetNumberStringByDigit(day, tfs.DigitLength)).Append(tfs.DescStringAfterTime);
                }
            }
            else
            {
                sb.Append(GetNumberStringByDigit(day, tfs.DigitLength)).Append(tfs.DescStringAfterTime);
            }
        }
        if (m_timeFormat.ContainsKey("hour"))
        {
            TimeFormatStruct tfs = m_timeFormat["hour"];
            int hour = timeSpan.Hours;
            if (hour == 0)
            {
                if (!tfs.HideWhenZero)
                {
                    sb.Append(GetNumberStringByDigit(hour, tfs.DigitLength)).Append(tfs.DescStringAfterTime);
                }
            }
            else
            {
                sb.Append(GetNumberStringByDigit(hour, tfs.DigitLength)).Append(tfs.DescStringAfterTime);
            }
        }

        if (m_timeFormat.ContainsKey("minute"))
        {
            TimeFormatStruct tfs = m_timeFormat["minute"];
            int minute = timeSpan.Minutes;
            if (minute == 0)
            {
                if (!tfs.HideWhenZero)
                {
                    sb.Append(GetNumberStringByDigit(minute, tfs.DigitLength)).Append(tfs.DescStringAfterTime);
                }
            }
            else
            {
                sb.Append(GetNumberStringByDigit(minute, tfs.DigitLength)).Append(tfs.DescStringAfterTime);
            }
        }
        if (m_timeFormat.ContainsKey("second"))
        {
            TimeFormatStruct tfs = m_timeFormat["second"];
            int second = timeSpan.Seconds;
            if (second == 0)
            {
                if (!tfs.HideWhenZero)
                {
                    sb.Append(GetNumberStringByDigit(second, tfs.DigitLength)).Append(tfs.DescStringAfterTime);
                }
            }
            else
            {
                sb.Append(GetNumberStringByDigit(second, tfs.DigitLength)).Append(tfs.DescStringAfterTime);
            }
        }

        return sb.ToString();
    }

    //解析用户的时间格式字符串（例如 %d天%0h小时%0m分%0s秒）
    bool ParserUserTimeFormat(string timeFormat)
    {
        //先清空此前进行的解析内容，等待新的解析
        m_timeFormat.Clear();

        // Single-pass scan: % opens a unit, a 0 after % raises the digit length, and the letter
        // after % or %0 names the unit. Any other character becomes that unit's trailing text, and
        // the next %, the next # or the end of the string closes the unit into m_timeFormat. For
        // %0h:%0m:%0s this yields hour, minute and second entries with DigitLength 2 and trailing
        // texts ':', ':' and empty.
        bool curTimeTypeStart = false;
        string curTimeType = string.Empty;
        StringBuilder descText = new StringBuilder();
        TimeFormatStruct tempFormatStruct = new TimeFormatStruct();
        //整数部分的长度，用于 %0h 这样两位数显示，即，当数值只有一位数时，用0补充位数
        int digitLength = 1;
        //数值为0时是否隐藏（每遇到一个#切换一次）
        bool hideWhenZero = false;

        //根据规则解析可读的倒计时格式文本
        //规则如下：
        //%d   ====> 天数
        //%h   ====> 小时数（0-24）
        //%m   ====> 分钟数（0-60）
        //%s   ====> 秒数（0-60）
        //%0   ====> 后面的数字补齐为两位
        //#    ====> 切换数值为0时是否隐藏
        //时间类型后面的文字作为该时间的描述文字

        for (int i = 0; i < timeFormat.Length; i++)
        {
            //当前字符是否存在转义
            bool isSpecialChar = false;

            //前一个字符是 % ，则当前字符为转义字符
            if (i - 1 >= 0 && timeFormat[i - 1] == '%')
            {
                // A character counts as a code only directly after % or after %0; the same letters
                // anywhere else are plain text.
                isSpecialChar = true;
            }


            //前两个字符是 %0 ，则当前字符为转义字符
            if (i - 2 >= 0 && timeFormat[i - 1] == '0' && timeFormat[i - 2] == '%')
            {
                isSpecialChar = true;
            }

            char temp = timeFormat[i];

            switch (temp)
            {
                case '#':
                    if (curTimeTypeStart)
                    {
                        // # first closes any open unit with the current hide flag and then flips
                        // the flag, so it affects only units that come after it. For example, in
                        // %0h#%0m the hour always shows and a zero minute is hidden.
                        DoAfterFinishOneTimeType(ref curTimeTypeStart,
                            ref tempFormatStruct,
                            ref curTimeType, ref descText,
                            ref digitLength,
                            hideWhenZero);
                    }
                    hideWhenZero = !hideWhenZero;
                    break;
                case '%':
                    if (curTimeTypeStart)
                    {
                        DoAfterFinishOneTimeType(ref curTimeTypeStart,
                            ref tempFormatStruct,
                            ref curTimeType, ref descText,
                            ref digitLength,
                            hideWhenZero);
                    }
                    curTimeTypeStart = true;
                    break;
                case '0':
                    if (isSpecialChar)
                    {
                        // Each 0 directly after % adds one to the minimum width, which starts at
                        // 1.
                        digitLength++;
                    }
                    else
                    {
                        descText.Append(temp);
                    }
                    break;
                case 'd':
                    if (isSpecialChar)
                    {
                        curTimeType = "day";
                    }
                    else
                    {
                        descText.Append(temp);
                    }
                    break;
                case 'h':
                    if (isSpecialChar)
                    {
                        curTimeType = "hour";
                    }
                    else
                    {
                        descText.Append(temp);
                    }
                    break;
                case 'm':
                    if (isSpecialChar)
                    {
                        curTimeType = "minute";
                    }
                    else
                    {
                        descText.Append(temp);
                    }
                    break;
                case 's':
                    if (isSpecialChar)
                    {
                        curTimeType = "second";
                    }
                    else
                    {
                        descText.Append(temp);
                    }
                    break;
                default:
                    descText.Append(temp);
                    break;
            }
        }

        if (curTimeTypeStart)
        {
            // Closes the last unit, which has no following % or # to close it.
            DoAfterFinishOneTimeType(ref curTimeTypeStart,
                ref tempFormatStruct,
                ref curTimeType, ref descText,
                ref digitLength,
                hideWhenZero);
        }

        return true;
    }

    void DoAfterFinishOneTimeType(ref bool curTimeTypeStart, ref TimeFormatStruct tempFormatStruct, ref string curTimeType,
        ref StringBuilder descText, ref int digitLength, bool hideWhenZero)
    {
        //进行时间规范记录
        tempFormatStruct.HideWhenZero = hideWhenZero;
        tempFormatStruct.DigitLength = digitLength;
        tempFormatStruct.DescStringAfterTime = descText.ToString();

        // Dictionary.Add throws if the same unit appears twice in one format; a % not followed by
        // a unit letter is stored under an empty key that ParserCountdown never reads.
        m_timeFormat.Add(curTimeType, tempFormatStruct);

        // The caller's struct, unit name, text builder, digit length and started flag are reset
        // through ref so the next unit starts from scratch; hideWhenZero is passed by value
        // because only # changes it.
        tempFormatStruct = new TimeFormatStruct();
        curTimeType = string.Empty;
        descText = new StringBuilder();
        digitLength = 1;

        //结束一个倒计时时间格式
        curTimeTypeStart = false;
    }


    /// <summary>
    /// 根据数字和数字的长度，由00000（0的个数对应位数）、0000、000、00、0 这样的数字串和原始数组拼接而成结果数字
    /// </summary>
    /// <param name="number"></param>
    /// <param name="digitLength"></param>
    /// <returns></returns>
    string GetNumberStringByDigit(int number, int digitLength)
    {
        // Left-pads with zeros up to digitLength: 7 with length 2 gives 07, while 123 with length
        // 2 stays 123, since longer numbers are never cut.
        string numberString = number.ToString();
        int numberStringLen = numberString.Length;
        if (numberStringLen < digitLength)
        {
            int needCount = digitLength - numberStringLen;

            StringBuilder zeroString = new StringBuilder();
            for (int i = 0; i < needCount; i++)
            {
                zeroString.Append("0");
            }

            zeroString.Append(number.ToString());

            return zeroString.ToString();
        }

        return number.ToString();
    }

    //返回解析后的包含前后缀字符串的单倒计时字符串
    string GetCountdownString()
    {
        // The prefix is prepended on every repaint, so it stays fixed while the number changes.
        return m_prefixString + ParserCountdown(m_countdown);
    }


    //倒计时逻辑
    IEnumerator DoCountdown()
    {
        // The loop waits first and decrements afterwards, so a start of 3 shows 3, 2, 1 and 0 at
        // one-second steps; a start of 0 skips the loop and goes straight to the callback check.
        while (m_countdown > 0)
        {
            // WaitForSeconds follows Time.timeScale, so slowing or pausing game time also slows
            // the countdown.
            yield return new WaitForSeconds(1);
            m_countdown--;

            countdownLabel.text = GetCountdownString();
        }
        // Runs once when the count reaches zero, and only if both the callback reference and the
        // function name are set.
        if (countdownFinishCallback != null && !string.IsNullOrEmpty(callbackFunctionName))
        {
            LuaScriptMgr.Instance.CallLuaFunction(callbackFunctionName);
        }
    }
}
