using System;
using UnityEngine;

/// <summary>
/// Every method is empty, so log calls through this class write nothing.
/// </summary>
public class NManagerLog
{
	public NManagerLog(){
		
	}

	void LogOutPut(string message,int type){
	}
	
	
	public void Log(string message){
	}

	public void Log(string key, params object[] values){
	}
	
	public void LogError(string message){
	}
	
	public void LogError(string key, params object[] values){
	}

	public void LogWarning(string message){
	}
	
	public void LogWarning(string key, params object[] values){
	}
	
	public void CleanLog(){
	}
	
	//添加时间戳
	private string AddTimeStamp(string msg){
		// The frame count comes before the time, for example "[1234 -- 10:05]:msg".
		return String.Format ("[{1} -- {0}]:{2}", DateTime.Now.ToShortTimeString(),Time.frameCount,msg); 
	}
	
	//解析log
	private string ParseMessage(string key, params object[] values){
		string msg = string.Empty;
		try {
			// A key with placeholders but missing values gives an error text instead of throwing.
			msg = string.Format(key,values);
		}catch{
			msg = "Parse Log error : " + key;
		}
		return msg;
	}
}
