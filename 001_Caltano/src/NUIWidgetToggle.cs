/*
 * Base for a tab strip. Awake gathers the NUIWidgetTab components under this object and points
 * each one's click delegate at OnClickTab, so a click finds the tab's index, marks that tab active
 * and the rest inactive, and reports the index through the TabChanged hook. m_LastWidget remembers
 * the selected tab; it lets a repeated click be ignored and lets RefrushTab report the current
 * index. Subclasses override the empty hooks and use CreateItem to spawn hidden item copies from
 * prefabs in the GUI widget folder.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class NUIWidgetToggle : NUIWidget
{
    [HideInInspector]
    public NUIWidgetTab[] m_pTabs;

    protected NUIWidget m_LastWidget;

    protected override void Awake()
    {
        base.Awake();
        // Tabs on inactive child objects are not collected, because this overload skips inactive
        // objects by default.
        this.m_pTabs = base.GetComponentsInChildren<NUIWidgetTab>();
        NUIWidgetTab[] pTabs = this.m_pTabs;
        for (int i = 0; i < pTabs.Length; i++)
        {
            NUIWidgetTab nUIWidgetTab = pTabs[i];
            nUIWidgetTab.m_pOnClick = new NUIWidget.WidgetDelegate(this.OnClickTab);
        }
    }

    public virtual void InitItem()
    {
    }

    protected virtual void TabChanged(int iCurrentTab)
    {
    }

    protected virtual void TabRefrush(int iCurrentTab)
    {
    }

    public virtual void UpdateData(object data)
    {
    }

    /// <summary>
    /// Loads the prefab once and instantiates iCount copies under pParent. Each copy gets unit
    /// scale and starts inactive, so the caller activates the ones it fills. A zero or negative
    /// iCount returns an empty list.
    /// </summary>
    protected List<NUIWidgetItem> CreateItem(string sPrefab, int iCount, Transform pParent)
    {
        GameObject gameObject = Resources.Load(NConstValue.GUIWidgetDir + sPrefab) as GameObject;
        List<NUIWidgetItem> list = new List<NUIWidgetItem>();
        for (int i = 0; i < iCount; i++)
        {
            GameObject gameObject2 = UnityEngine.Object.Instantiate(gameObject) as GameObject;
            gameObject2.transform.parent = pParent;
            gameObject2.transform.localScale = Vector3.one;
            gameObject2.SetActive(false);
            NUIWidgetItem component = gameObject2.GetComponent<NUIWidgetItem>();
            list.Add(component);
        }
        return list;
    }

    protected NUIWidgetItem CreateItem(string sPrefab, Transform pParent, string name)
    {
        GameObject gameObject = Resources.Load(NConstValue.GUIWidgetDir + sPrefab) as GameObject;
        GameObject gameObject2 = UnityEngine.Object.Instantiate(gameObject) as GameObject;
        gameObject2.name = name;
        gameObject2.transform.parent = pParent;
        gameObject2.transform.localScale = Vector3.one;
        gameObject2.SetActive(false);
        return gameObject2.GetComponent<NUIWidgetItem>();
    }

    protected NUIWidgetItem CreateItem(string sPrefab, Transform pParent, int index)
    {
        GameObject gameObject = Resources.Load(NConstValue.GUIWidgetDir + sPrefab) as GameObject;
        GameObject gameObject2 = UnityEngine.Object.Instantiate(gameObject) as GameObject;
        // Instantiate names the copy after the prefab with "(Clone)" appended, so index 3 gives a
        // name ending in "(Clone)3".
        gameObject2.name += index;
        gameObject2.transform.parent = pParent;
        gameObject2.transform.localScale = Vector3.one;
        gameObject2.SetActive(false);
        return gameObject2.GetComponent<NUIWidgetItem>();
    }

    protected virtual void OnClickTab(NUIWidget pWidget)
    {
        NUIWidgetTab nUIWidgetTab = pWidget as NUIWidgetTab;
        // A widget not found among the tabs leaves the index at 0, so the first tab is selected.
        int num = 0;
        for (int i = 0; i < this.m_pTabs.Length; i++)
        {
            if (this.m_pTabs[i].Equals(nUIWidgetTab))
            {
                num = i;
                break;
            }
        }
        // Clicking the tab that is already selected does nothing, so TabChanged fires only on a
        // real change.
        if (pWidget != this.m_LastWidget)
        {
            this.m_LastWidget = pWidget;
            for (int j = 0; j < this.m_pTabs.Length; j++)
            {
                this.m_pTabs[j].State = (j == num);
            }
            this.TabChanged(num);
        }
    }

    /// <summary>
    /// Selects a tab for the visuals only, without calling TabChanged. OnChangeTab below does the
    /// same but always calls TabChanged, even for the current tab.
    /// </summary>
    protected void GoToTab(NUIWidget pWidget)
    {
        NUIWidgetTab nUIWidgetTab = pWidget as NUIWidgetTab;
        int num = 0;
        for (int i = 0; i < this.m_pTabs.Length; i++)
        {
            if (this.m_pTabs[i].Equals(nUIWidgetTab))
            {
                num = i;
                break;
            }
        }
        this.m_LastWidget = pWidget;
        for (int j = 0; j < this.m_pTabs.Length; j++)
        {
            this.m_pTabs[j].State = (j == num);
        }
    }

    protected void OnChangeTab(NUIWidget pWidget)
    {
        NUIWidgetTab nUIWidgetTab = pWidget as NUIWidgetTab;
        int num = 0;
        for (int i = 0; i < this.m_pTabs.Length; i++)
        {
            if (this.m_pTabs[i].Equals(nUIWidgetTab))
            {
                num = i;
                break;
            }
        }
        this.m_LastWidget = pWidget;
        for (int j = 0; j < this.m_pTabs.Length; j++)
        {
            this.m_pTabs[j].State = (j == num);
        }
        this.TabChanged(num);
    }

    /// <summary>
    /// Resolves m_LastWidget back to its index, which is 0 when nothing is selected yet, and passes
    /// it to TabRefrush.
    /// </summary>
    public void RefrushTab()
    {
        NUIWidgetTab nUIWidgetTab = this.m_LastWidget as NUIWidgetTab;
        int iCurrentTab = 0;
        for (int i = 0; i < this.m_pTabs.Length; i++)
        {
            if (this.m_pTabs[i].Equals(nUIWidgetTab))
            {
                iCurrentTab = i;
                break;
            }
        }
        this.TabRefrush(iCurrentTab);
    }

    public NUIWidgetTab GetItemsByIndex(int index)
    {
        // An index at or past the tab count gives null, which ChangTab reports as an error.
        if (index < this.m_pTabs.Length)
        {
            return this.m_pTabs[index];
        }
        return null;
    }

    public void ChangTab(int index)
    {
        NUIWidgetTab itemsByIndex = this.GetItemsByIndex(index);
        if (itemsByIndex != null)
        {
            this.OnChangeTab(itemsByIndex);
            return;
        }
        NDebug.LogError("ChangTab error index = {0}", new object[]
        {
            index
        });
    }
}
