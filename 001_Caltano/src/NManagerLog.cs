/*
 * Writes messages to the Unity console at a level chosen by a type code: 0 for Log, 1 for
 * LogWarning and 2 for LogError. Every message gets a frame-and-time prefix. The key overloads
 * first run string.Format, and if formatting throws, the message becomes "Parse Log error : "
 * followed by the key.
 */
using System;
using UnityEngine;

/// <summary>
/// Writes each message, time-stamped, to the Unity console; CleanLog does nothing.
/// </summary>
public class NManagerLog
{
	public NManagerLog(){
		
	}

	void LogOutPut(string message,int type){
		if (type == 2) Debug.LogError(message);
		else if (type == 1) Debug.LogWarning(message);
		else Debug.Log(message);
	}
	
	
	public void Log(string message){
		LogOutPut(AddTimeStamp(message), 0);
	}

	public void Log(string key, params object[] values){
		Log(ParseMessage(key, values));
	}
	
	public void LogError(string message){
		LogOutPut(AddTimeStamp(message), 2);
	}
	
	public void LogError(string key, params object[] values){
		LogError(ParseMessage(key, values));
	}

	public void LogWarning(string message){
		LogOutPut(AddTimeStamp(message), 1);
	}
	
	public void LogWarning(string key, params object[] values){
		LogWarning(ParseMessage(key, values));
	}
	
	public void CleanLog(){
	}
	
	//添加时间戳
	private string AddTimeStamp(string msg){
		// Placeholder {1} is the frame count and {0} is the short local time, so frame 120 gives
		// "[120 -- <time>]:msg".
		return String.Format ("[{1} -- {0}]:{2}", DateTime.Now.ToShortTimeString(),Time.frameCount,msg); 
	}
	
	//解析log
	private string ParseMessage(string key, params object[] values){
		string msg = string.Empty;
		try {
			msg = string.Format(key,values);
		}catch{
			msg = "Parse Log error : " + key;
		}
		return msg;
	}
}
