// The game's base of its config tables: text rows of '@'-separated values under a header row of
// column names, each row read into one element through its LoadData.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

public class NData<T> where T : NDataElement, new()
{
    // true: rows are also looked up by their ID (this[int] reads m_pIData); false: this[int] is the
    // row's position.
    protected bool m_bID = false;
    protected List<T> m_pElementList = new List<T>();
    protected Dictionary<int, NDataElement> m_pIData = new Dictionary<int, NDataElement>();
    protected Dictionary<string, NDataElement> m_pSData = new Dictionary<string, NDataElement>();

    public List<T> ElementList
    {
        get { return m_pElementList; }
    }

    public bool SaveID
    {
        get { return m_bID; }
        set { m_bID = value; }
    }

    // A missing row gives null.
    public T this[int iID]
    {
        get
        {
            if (m_bID)
            {
                NDataElement pElement = null;
                m_pIData.TryGetValue(iID, out pElement);
                return pElement as T;
            }
            if (iID >= 0 && iID < m_pElementList.Count)
            {
                return m_pElementList[iID];
            }
            return null;
        }
    }

    // Looks a row up by its ElementName; a missing row gives null.
    public T this[string sName]
    {
        get
        {
            NDataElement pElement = null;
            if (sName != null)
            {
                m_pSData.TryGetValue(sName, out pElement);
            }
            return pElement as T;
        }
    }

    public virtual string GetFileName()
    {
        return string.Empty;
    }

    public virtual string GetElementTagName()
    {
        return string.Empty;
    }

    // The first non-empty line names the columns; every further non-empty line is one row. Rows are
    // added to those already loaded.
    public virtual void Load(string sStr)
    {
        if (string.IsNullOrEmpty(sStr))
        {
            return;
        }
        if (sStr[0] == '\ufeff')
        {
            sStr = sStr.Substring(1);
        }
        string[] pRows = sStr.Replace('\r', '\n').Split('\n');
        string[] pKeys = null;
        for (int i = 0; i < pRows.Length; ++i)
        {
            if (string.IsNullOrEmpty(pRows[i]))
            {
                continue;
            }
            if (pKeys == null)
            {
                pKeys = pRows[i].Split('@').Where(key => !string.IsNullOrEmpty(key)).ToArray();
                continue;
            }
            NCSVElement pCSVElement = new NCSVElement(pKeys);
            pCSVElement.AddValues(pRows[i]);
            T pElement = new T();
            pElement.LoadData(pCSVElement);
            AddElement(pElement);
        }
    }

    // The first row with a given ID or name is the one the lookups find.
    public void AddElement(T pElement)
    {
        m_pElementList.Add(pElement);
        AddIndex(pElement);
    }

    public void AddElement(List<T> pElementList)
    {
        for (int i = 0; i < pElementList.Count; ++i)
        {
            AddElement(pElementList[i]);
        }
    }

    public void DeleteElement(T pElement)
    {
        if (m_pElementList.Remove(pElement))
        {
            RefreshElement();
        }
    }

    // Rebuilds the lookups from ElementList after the list was changed in place.
    public void RefreshElement()
    {
        m_pIData.Clear();
        m_pSData.Clear();
        for (int i = 0; i < m_pElementList.Count; ++i)
        {
            AddIndex(m_pElementList[i]);
        }
    }

    // Writes the rows to a file in the format Load reads (ToString).
    public void Save(string sPath)
    {
        string sDir = Path.GetDirectoryName(sPath);
        if (false == string.IsNullOrEmpty(sDir))
        {
            Directory.CreateDirectory(sDir);
        }
        File.WriteAllText(sPath, ToString());
    }

    // The rows in the format Load reads: a header of every column SaveData gives, then one line per
    // row (a battle video is sent as this text).
    public override string ToString()
    {
        List<NCSVElement> pRows = new List<NCSVElement>();
        List<string> pKeys = new List<string>();
        for (int i = 0; i < m_pElementList.Count; ++i)
        {
            NCSVElement pRow = m_pElementList[i].SaveData();
            pRows.Add(pRow);
            foreach (string sKey in pRow.GetKeys())
            {
                if (false == pKeys.Contains(sKey))
                {
                    pKeys.Add(sKey);
                }
            }
        }

        StringBuilder pText = new StringBuilder();
        pText.Append(string.Join("@", pKeys.ToArray())).Append('\n');
        for (int i = 0; i < pRows.Count; ++i)
        {
            pText.Append(string.Join("@", pKeys.Select(sKey => pRows[i].Value(sKey)).ToArray())).Append('\n');
        }
        return pText.ToString();
    }

    private void AddIndex(T pElement)
    {
        if (m_bID && false == m_pIData.ContainsKey(pElement.ID))
        {
            m_pIData.Add(pElement.ID, pElement);
        }
        string sName = pElement.ElementName ?? string.Empty;
        if (false == m_pSData.ContainsKey(sName))
        {
            m_pSData.Add(sName, pElement);
        }
    }
}
