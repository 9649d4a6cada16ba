/*
 * Forwards log messages to the NGlobal.MLog manager, creating it on first use when it is null.
 * Each level has a filtered overload that goes on only when IsFilter returns false, and then calls
 * the plain overload, which always forwards; LogFrame returns its input unchanged.
 */
using UnityEngine;

#region 调试输出辅助类

public class NDebug
{
	private static bool IsFilter(ELogFilter filter) 
	{
		// A message passes when its filter shares a bit with NGlobal.LogFilter. For example,
		// filter 0b0100 against LogFilter 0b0110 gives 0b0100, which is non-zero, so the message
		// is logged; a filter of 0 never passes.
		if ((filter & NGlobal.LogFilter) != 0) return false;
		
		return true;
	}
	public static void LogWarning(ELogFilter filter, string format, params object[] args) 
	{
		format = LogFrame(format);
		if (!IsFilter(filter))
		{
			LogWarning(format, args);
		}
	}
	public static void LogWarning(string format, params object[] args) 
	{
		format = LogFrame(format);
        if (NGlobal.MLog == null)
        {
            NGlobal.MLog = new NManagerLog();
        }
		NGlobal.MLog.LogWarning(format, args);
	}
	public static void Log(ELogFilter filter, string format, params object[] args) 
	{
		format = LogFrame(format);
		if (!IsFilter(filter))
		{
			Log(format, args);
		}
	}
	public static void Log(string format, params object[] args) 
	{
		format = LogFrame(format);
        if (NGlobal.MLog == null)
        {
            NGlobal.MLog = new NManagerLog();
        }
		NGlobal.MLog.Log(format, args);
	}
	public static void LogError(ELogFilter filter, string format, params object[] args)
	{
		format = LogFrame(format);
		if (!IsFilter(filter))
		{
			LogError(format, args);
		}
	}
	public static void LogError(string format, params object[] args) 
	{
		format = LogFrame(format);
        if (NGlobal.MLog == null)
        {
            NGlobal.MLog = new NManagerLog();
        }
		NGlobal.MLog.LogError(format, args);
	}
	
	private static string LogFrame(string format)
	{
		return format;
	}
}

#endregion
