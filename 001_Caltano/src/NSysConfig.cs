/*
 * Loads key:value lines from the system config text asset into a dictionary at construction, then
 * serves typed reads from it. Each getter looks the key up and parses the raw string on demand. A
 * missing or unparsable value is logged and replaced by a fallback (null, false or -1) rather than
 * thrown.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class NSysConfig
{
	private Dictionary<string, string> m_config = new Dictionary<string, string> ();

	public NSysConfig ()
	{
		m_config.Clear ();
		// A malformed line stops loading, leaving only the keys read before it.
		LoadConfig ();
	}

	public string GetStringValue (string key)
	{
		if (m_config.ContainsKey (key)) {
			return m_config [key];
		} else {
			NDebug.LogError ("The config value in config.bytes is not exist with key {0}", key); 
			return null;
		}

	}

	public bool GetBoolValue (string key)
	{
		if (m_config.ContainsKey (key)) {
			string value = m_config [key];
			// Case-insensitive: "TRUE" gives true, while "yes" is logged and yields false, the
			// same as a missing key.
			if (value.Equals ("true", StringComparison.OrdinalIgnoreCase)) {
				return true;
			} else if (value.Equals ("false", StringComparison.OrdinalIgnoreCase)) {
				return false;
			} else {
				NDebug.LogError ("The config key {0} is not a legal bool value, input value = {1}", key, value); 
			}			
			
		} else {
			NDebug.LogError ("The config value in config.bytes is not exist with key {0}", key); 
		}
        
		return false;
	}

	public int GetIntConfigValue(string key)
	{
		// -1 covers both a missing key and text Convert.ToInt32 rejects, such as "12a" or the
		// overflowing "3000000000".
		int result = -1;
		if (m_config.ContainsKey (key)) {
			try {
				result = Convert.ToInt32 (m_config [key]);
			} catch {
				NDebug.LogError ("The config value in config.bytes is not Int value with key {0}", key); 
			}
		} else {
			NDebug.LogError ("The config value in config.bytes is not exist with key {0}", key); 

		}
		return result;
	}

	public float GetFloatValue(string key)
	{
		float result = -1;
		if (m_config.ContainsKey (key)) {
			try {
				// Invariant culture keeps "1.5" parsing the same whatever the device locale.
				result = Convert.ToSingle (m_config [key], System.Globalization.CultureInfo.InvariantCulture);
			} catch {
				NDebug.LogError ("The config value in config.bytes is not Float value with key {0}", key); 
			}
		} else {
			NDebug.LogError ("The config value in config.bytes is not exist with key {0}", key); 
			
		}
		return result;
	}

	public string[] GetStringArrayValue(string key)
	{
		if (m_config.ContainsKey (key)) {
			string value = m_config[key];
			// No trimming: "a, b" yields "a" and " b".
			return value.Split(',');
		}
		NDebug.LogError ("The config value in config.bytes is not exist with key {0}", key);
		return null;
	}

	public int[] GetIntArrayValue(string key)
	{
		int[] result = null;
		if (m_config.ContainsKey (key)) {
			string value = m_config[key];
			string[] values = value.Split(',');
			result = new int[values.Length];
			// The array is allocated before parsing, so a bad element ends the loop and the partly
			// filled array is returned: "1,x,3" gives [1, 0, 0]. The float array getter behaves
			// the same way.
			try {
				for (int i = 0; i < values.Length; i++) {
					result[i] = Convert.ToInt32(values[i]);
				}
			} catch {
				NDebug.LogError ("The config value in config.bytes is not Int value with key {0}", key);
			}
		} else {
			NDebug.LogError ("The config value in config.bytes is not exist with key {0}", key); 
			
		}
		return result;
	}
	
	public float[] GetFloatArrayValue(string key)
	{
		float[] result = null;
		if (m_config.ContainsKey (key)) {
			string value = m_config[key];
			string[] values = value.Split(',');
			result = new float[values.Length];
			try {
				for (int i = 0; i < values.Length; i++) {
					result[i] = Convert.ToSingle(values[i], System.Globalization.CultureInfo.InvariantCulture);
				}
			} catch {
				NDebug.LogError ("The config value in config.bytes is not Float value with key {0}", key);
			}
		} else {
			NDebug.LogError ("The config value in config.bytes is not exist with key {0}", key); 
			
		}
		return result;
	}

	public bool[] GetBoolArrayValue(string key)
	{
		bool[] result = null;
		if (m_config.ContainsKey (key)) {
			string value = m_config[key];
			string[] values = value.Split(',');
			result = new bool[values.Length];
			// A bad entry is logged and left false, but the loop goes on: "true,maybe,FALSE" gives
			// [true, false, false].
			for (int i = 0; i < values.Length; i++) {
				string v = values[i];
				if (v.Equals ("true", StringComparison.OrdinalIgnoreCase)) {
					result[i] = true;
				} else if (v.Equals ("false", StringComparison.OrdinalIgnoreCase)) {
					result[i] = false;
				} else {
					NDebug.LogError ("The config value in config.bytes is not bool value with key {0}", key); 
				}
			}
		} else {
			NDebug.LogError ("The config value in config.bytes is not exist with key {0}", key); 
			
		}
		return result;
	}

	//加载配置
	private void LoadConfig ()
	{
		TextAsset ta = NManagerResources2.LoadOne<TextAsset> (NConstValue.SysConfig);

		string source = ta.text;
		// Mapping '\r' to '\n' handles both CRLF and CR files; the empty rows this creates are
		// skipped by the IsNullOrEmpty check.
		source = source.Replace ('\r', '\n');//替换回车为换行
		string[] rows = source.Split ('\n');
		for (int i = 0; i < rows.Length; i++) {
			string row = rows [i];
			if (!string.IsNullOrEmpty(row)) {
				if (row.StartsWith ("#")) {
					continue;
				}
				string[] keyValue = row.Split (':');
				// A line without a colon is logged with its row number and ends loading.
				if (keyValue.Length < 2) {
					NDebug.LogError ("Unlegal config in config.bytes, lineNum is {0}    ,   input content = {1}", i + 1, row);
					return;
				}
				// The colon split only checks that a colon exists; the value is everything after
				// the first colon, so "a:b:c" stores key "a" with value "b:c".
				string value = row.Substring (keyValue [0].Length + 1);
				// Dictionary.Add throws on a repeated key, so each key may appear only once in the
				// file.
				m_config.Add (keyValue [0], value);
			}		
		}

	}
}
