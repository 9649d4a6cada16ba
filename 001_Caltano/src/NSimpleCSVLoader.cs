/*
 * Loads a text asset whose rows are split by line breaks and whose cells are split by '@', and
 * serves typed cell lookups by row index and column name. The loader strips a leading byte order
 * mark, takes the first row as column names, and keeps each nonempty later row as a string array.
 * Setting Keys rebuilds the name-to-column index, so keys must be set before any GetData call.
 * Each GetData overload reads the raw cell and falls back to its default when the cell is missing
 * or empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Globalization;

public class NSimpleCSVData
{
    private string m_csvTableName;
    string[] m_keys;
    List<string[]> m_data;
    /// <summary>
    /// Maps each column name to its position in Keys; a duplicate name makes Dictionary.Add throw.
    /// </summary>
    private Dictionary<string, int> m_keyNameIndex;
    public NSimpleCSVData(string csvTableName)
    {
        m_csvTableName = csvTableName;
    }

    public string[] Keys
    {
        get
        {
            return m_keys;
        }
        set
        {
            m_keys = value;
            initKeyNameIndex();
        }
    }

    public List<string[]> Data
    {
        get { return m_data; }
        set { m_data = value; }
    }

    private void initKeyNameIndex()
    {
        m_keyNameIndex = new Dictionary<string, int>();
        for (int i = 0; i < m_keys.Length; i++) 
        {
            m_keyNameIndex.Add(m_keys[i], i);
        }
    }

    /// <summary>
    /// Index counts data rows, so 0 is the first row after the header, and a row index out of range
    /// throws. An unknown column logs an error and returns null, which the overloads treat as
    /// empty.
    /// </summary>
    private string GetStringData(int index, string keyName)
    {
        if (m_keyNameIndex.ContainsKey(keyName))
        {
            return m_data[index][m_keyNameIndex[keyName]];
        }
        NDebug.LogError("Can't find Value, index = {0}, keyName = {1}, csvName = {2}", index, keyName, m_csvTableName);
        return null;
    }

    public string GetData(int index, string keyName, string defaultValue)
    {
        string value = GetStringData(index, keyName);
        if (string.IsNullOrEmpty(value))
        {
            value = defaultValue;
        }
        return value;
    }

    public bool GetData(int index, string keyName, bool defaultValue)
    {
        string value = GetStringData(index, keyName);
        // Only the exact text "1" is true; a missing or empty cell gives the default.
        if (string.IsNullOrEmpty(value))
        {
            return defaultValue;
        }
        return "1".Equals(value);
    }

    public int GetData(int index, string keyName, int defaultValue)
    {
        int value = defaultValue;
        string sValue = GetStringData(index, keyName);
        
        if (!string.IsNullOrEmpty(sValue))
        {
                // int.Parse uses the current culture and throws on text that is not an integer.
                value = int.Parse(sValue);
        }    
       
        return value;
    }

    public float GetData(int index, string keyName, float defaultValue)
    {
        float value = defaultValue;
        string sValue = GetStringData(index, keyName);
       
        if (!string.IsNullOrEmpty(sValue))
        {	
            // Parsing uses the invariant culture, so "1.5" reads the same on every device.
            value = Single.Parse(sValue, CultureInfo.InvariantCulture);
        }
        return value;
    }

    public double GetData(int index, string keyName, double defaultValue)
    {
        double value = defaultValue;
        string sValue = GetStringData(index, keyName);
        if (!string.IsNullOrEmpty(sValue))
        {
            value = double.Parse(sValue, CultureInfo.InvariantCulture);
        }
        return value;
    }

    public Enum GetData(int index, string keyName, Enum defaultValue)
    {
        System.Enum value = defaultValue;
        string sValue = GetStringData(index, keyName);
        if (!string.IsNullOrEmpty(sValue))
        {
            // The enum type comes from defaultValue, so it must not be null, and the name must
            // match exactly in case.
            value = (Enum)Enum.Parse(defaultValue.GetType(), sValue);
        }
        return value;
    }
}

public class NSimpleCSVLoader
{
    public static NSimpleCSVData LoadCSV(string path)
    {
        NSimpleCSVData csvData = new NSimpleCSVData(path);
        TextAsset textAsset = NManagerResources2.LoadOne<TextAsset>(path);
        string dataString = textAsset.text;
        if (!string.IsNullOrEmpty(dataString) && dataString[0] == 0xfeff)
        {
            dataString = dataString.Substring(1);
        }
        // Turning every \r into \n makes CRLF endings produce empty rows, which the loop below
        // skips.
        dataString = dataString.Replace('\r', '\n');
        string[] rows = dataString.Split('\n');
        // parse keys
        csvData.Keys = rows[0].Split('@').Where(key => !string.IsNullOrEmpty(key)).ToArray();
        // parse datas
        List<string[]> values = new List<string[]>();
        // Empty lines are skipped, but empty cells inside a row are kept, while empty names were
        // dropped from the header, so a column name maps to its position among the nonempty names.
        for (int i = 1; i < rows.Length; i++)
        {
            if (string.IsNullOrEmpty(rows[i])) continue;
            values.Add(rows[i].Split('@'));
        }
        csvData.Data = values;
        return csvData;
    }
}
