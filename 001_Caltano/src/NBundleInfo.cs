/*
 * Describes one downloadable bundle: file name, extension, version and byte size, saved and loaded
 * as CSV tags. CompareKey identifies a bundle by name plus extension, and CacheKey adds the
 * version. IsOld compares the version with NDataGamePackage.ResourceVersion. Equals counts two
 * entries as the same only when both their name-plus-extension and their version match.
 */
using UnityEngine;
using System;

public class NBundleInfo : NDataElement
{
    private int m_iVersion = 0;
    private string m_cacheKey = string.Empty;
    private string m_fileName = string.Empty;
    private string m_fileExtension = string.Empty;
    private int m_filebytes = 0;

    public int Version
    {
        get { return m_iVersion; }
        set { m_iVersion = value; }
    }

    public string CompareKey
    {
        // Name and extension are joined with no separator, so "ui" and ".ab" give "ui.ab".
        get { return string.Format("{0}{1}", FileName, FileExtension); }
    }

    public string CacheKey
    {
        get
        {
            // The key is built on the first read and then kept, so changing FileName,
            // FileExtension or Version later leaves the old key. For example, "ui.ab" at version 7
            // stores "ui.ab7".
            if (string.IsNullOrEmpty(m_cacheKey))
            {
                m_cacheKey = CompareKey + Version;
            }
            return m_cacheKey;
        }
    }

    public string FileName
    {
        get { return m_fileName; }
        set { m_fileName = value; }
    }

    public string FileExtension
    {
        get { return m_fileExtension; }
        set { m_fileExtension = value; }
    }

    public int FileBytes
    {
        get { return m_filebytes; }
        set { m_filebytes = value; }
    }

    public bool IsOld()
    {
        // A version equal to the package resource version also counts as old, so 5 against 5
        // returns true.
        if (Version <= NDataGamePackage.ResourceVersion)
        {
            return true;
        }
        return false;
    }

    public bool Equals(NBundleInfo value)
    {
        if (CompareKey.Equals(value.CompareKey))
        {
            if (Version.Equals(value.Version))
            {
                return true;
            }
        }
        return false;
    }

    public override NCSVElement SaveData()
    {
        NCSVElement parentElement = base.SaveData();
        NCSVHelper.AddTag("FileName", m_fileName, parentElement);
        NCSVHelper.AddTag("Version", m_iVersion, parentElement);
        NCSVHelper.AddTag("Extension", m_fileExtension, parentElement);
        NCSVHelper.AddTag("FileBytes", m_filebytes, parentElement);
        return parentElement;
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_fileName = NCSVHelper.ReadOneTag("FileName", pElement, m_fileName);
        m_iVersion = NCSVHelper.ReadOneTag("Version", pElement, m_iVersion);
        m_fileExtension = NCSVHelper.ReadOneTag("Extension", pElement, m_fileExtension);
        m_filebytes = NCSVHelper.ReadOneTag("FileBytes", pElement, m_filebytes);
    }
}
