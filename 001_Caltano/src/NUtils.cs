using UnityEngine;

using System;
using Debug = NDebug;
using Object = UnityEngine.Object;
using System.Security.Cryptography;

public static class NUtils
{
    /// <summary>
    /// 基本路径格式设置
    /// </summary>
    public static string PathForWWW(string path) {
        if (path.Contains(@"//")) {
            return path;
        }

        var text = path;
        text = string.Format("file://{0}", path);
        return text;
	}
	
	public static bool TextureIsOk(Texture texture)
	{
        if (texture != null && texture.width == 8 && texture.height == 8)
        {

            return false;
        }

	    return true;
	}

	public static string GetTimeZoneHour()
	{
		DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		DateTime localDt = dt.ToLocalTime();
		if (localDt.Day != 1) {
			if (localDt.Minute != 0) {
				return string.Format("{0}.{1}", localDt.Hour - 24 + 1, localDt.Minute); // 负时区
			}
			return string.Format("{0}.{1}", localDt.Hour - 24, localDt.Minute); // 负时区
		} else {
            return string.Format("{0}.{1}", localDt.Hour, localDt.Minute); // 正时区
        }
	}

    
	public static DateTime GetDateTimeByTimestamps(int timestamp) {
		var startTime = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // 加上时区

        startTime = startTime.AddSeconds (timestamp + NSyncTimer.ServerTimeZoneSeconds);
		return startTime;
	}

	public static DateTime GetLocalDateTimeByTimestamps(int timestamp) {
		var startTime = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		startTime = startTime.AddSeconds (timestamp);
		startTime = startTime.ToLocalTime();
		return startTime;
	}

    public static string ConverToLocalHourMin(string time) {
        int sdt = NGlobal.MGame.ServerTime() -NGlobal.MGame.ServerDayTime() + NUtils.GetTimestampsByString(time);
        DateTime dt = NUtils.GetLocalDateTimeByTimestamps(sdt);
        string ocountdt = dt.ToString("HH:mm");
        return ocountdt;
    }

	// return timestamps by time formated hh:mm
	public static int GetTimestampsByString(string time) {
		int timestamps = 0;
        DateTime dt = DateTime.Now;
        if(DateTime.TryParse(time, out dt))
        {
			if (!time.Contains ("-")) {
				var nDt = new DateTime (dt.Year, dt.Month, dt.Day);
				nDt = DateTime.SpecifyKind (nDt, dt.Kind);
				timestamps = (int)(dt - nDt).TotalSeconds;
			} else { // 日期
				var nDt = new DateTime (1970, 1, 1, 0, 0, 0, dt.Kind);
				timestamps = (int)(dt - nDt).TotalSeconds;
            }
        }
        else {
            NDebug.LogWarning("GetTimestamp {0} error", time);
        }
		return timestamps;
	}

	public static string FormatStringValue(params object[] values) {
		if (values.Length == 0) {
			return string.Empty;
		}
		var text = string.Empty;
		for (var i = 0; i < values.Length; i ++) {
			text = string.Format("{0}${1}", text, values [i]);
		}

		return text.Substring(1, text.Length - 1);
	}

	public static string[] ParseStringValue(string value){
		return value.Split (new char[] { '$' });
	}

    public static string MD5(byte[] inputBytes){
        return NManagerPlatform.Instance.MD5(inputBytes);
    }

    public static string MD5(string content)
    {
        return NManagerPlatform.Instance.MD5(content);
    }

	public static int NumberDigit(int number)
	{
		int digit = 1;

		while(number/10>0)
		{
			number /= 10;
			digit++;
		}
			
		return digit;
	}

	public static int NumberOffset(int number, int factor)
	{
		int digit = NumberDigit(number);
		
		var offset = factor;

		while(digit>0)
		{
			digit--;
			offset *= 10;
		}
		
		return offset;
	}

	public static byte[] ConvertIntToByteArray(int num) {
		byte[] arr = new byte[0x4];
		arr[0] = (byte)((num>>0) & 0xff);
		arr[1] = (byte)((num>>8) & 0xff);
		arr[2] = (byte)((num>>16) & 0xff);
		arr[3] = (byte)((num>>24) & 0xff);
		return arr;
	}

	public static string Platform() {
		#if UNITY_EDITOR
		string file = "editor";
		#elif UNITY_IOS
		string file = "ios";
		#elif UNITY_ANDROID
		string file = "android";
		#elif UNITY_STANDALONE
		string file = "standalone";
		#else
		string file = "standalone";
		#endif

		return file;
	}

    public static T CallAndroidStaticFunc<T>(string javaClassName, string funName,params object[] args){
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass(javaClassName);
            return jc.CallStatic<T>(funName, args);
        }
        catch (Exception ex)
        {
            Debug.LogError("CallAndroidStaticFunc Error : {0}, javaClassName : {1}, funcName : {2}", ex.Message, javaClassName, funName);
            return default(T);
        }
    }

	public static void CallAndroidStaticFunc(string javaClassName, string funName,params object[] args){
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass(javaClassName);
            jc.CallStatic(funName, args);
        }
        catch (Exception ex)
        {
            Debug.LogError("CallAndroidStaticFunc Error : {0}, javaClassName : {1}, funcName : {2}", ex.Message, javaClassName, funName);
        }
	}

    public static void CallAndroidInstanceFunc(string javaClassName, string funName,params object[] args){    
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass(javaClassName);
            AndroidJavaObject jo = jc.CallStatic<AndroidJavaObject>("Instance");
            jo.Call(funName, args);
        }
        catch (Exception ex)
        {
            Debug.LogError("CallAndroidInstanceFun Error! {0}, {1}, {2}", javaClassName, funName, ex.StackTrace);
        }
    }

  

    public static T CallAndroidInstanceFunc<T>(string javaClassName, string funName, params object[] args)
    {
        try
        {
            var jc = new AndroidJavaClass(javaClassName);
            var jo = jc.CallStatic<AndroidJavaObject>("Instance");
            return jo.Call<T>(funName, args);
        }
        catch (Exception ex)
        {
            Debug.LogError("CallAndroidInstanceFun<T> Error {0}, {1},! {2}", javaClassName, funName, ex.StackTrace);
            return default(T);
        }
    }

    public static void CallAndroidActivityFunc(string funName, params object[] args)
    {
        try {
            var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call (funName, args);
        }
        catch (Exception ex)
        {
            Debug.LogError("CallAndroidActivityFunc Error! {0}, {1}",  funName, ex.StackTrace);
        }
    }

	public static T CallAndroidActivityFunc<T>(string funName, params object[] args)
    {
        try {
            var jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            return jo.Call<T>(funName, args);
		}
        catch (Exception ex)
        {
            Debug.LogError("CallAndroidActivityFunc<T> Error! {0}", ex.StackTrace);
            return default(T);
		}
    }
}
