/*
 * Wraps an NGUI UIPanel as a view. On wake it records child panels and their original depths so
 * StartingRQueue can restack them above the view's own depth. OpenPanel, ReopenPanel and
 * ClosePanel show or hide the object, push _intentData, _openPanelAnimation and 3DControl into its
 * NTreeRoot, and open or close its NForestTree. Data helpers read and write fields of the stored
 * intent, and ViewBaseData and PanelInfo are plain descriptors of view prefabs.
 */
using System.Collections.Generic;
using UnityEngine;

public class NViewBase : MonoBehaviour
{
    public NTreeRoot treeRoot;

    public NForestTree forestTree;

    protected UIPanel viewPanel;

    protected bool m_bActive = false;

    public bool _OpenSoundEffect = false;

	protected bool m_triggerIntro = true;

    [NoToLua]
    public float Alpha
    {
        get
        {
            return viewPanel.alpha;
        }
        set
        {
            viewPanel.alpha = value;
        }
    }

    [NoToLua]
    public int Depth
    {
        get { return viewPanel.depth; }
    }

    [NoToLua]
    public int defaultDepth
    {
        get;
        set;
    }

    public NTreeRoot TreeRoot
    {
        get
        {
            // Looks only on this GameObject, not in parents, and caches the result.
            if (!treeRoot)
            {
                treeRoot = GetComponent<NTreeRoot>();
            }
            return treeRoot;
        }
    }

    List<UIPanel> others = new List<UIPanel>();

    List<int> othersDepth = new List<int>();

    [NoToLua]
    public bool InPanelCache(UIPanel panel)
    {
        if (panel == viewPanel)
        {
            return true;
        }

        bool inother = false;
        for (int i = 0; i < others.Count; ++i)
        {
            if (others[i] == panel)
            {
                inother = true;
                break;
            }
        }
        return inother;
    }

    [NoToLua]
    public void AddPanelCache(UIPanel panel)
    {
        // The panel's own depth is recorded before offsetting, so later restacks keep it relative:
        // view depth 3010 and panel depth 2 give 3012.
        others.Add(panel);
        othersDepth.Add(panel.depth);
        int vd = viewPanel.depth;
        panel.depth = vd + panel.depth;
        panel.startingRenderQueue = panel.depth;
    }

    public bool Active
    {
        get
        {
            return m_bActive;
        }
    }


    /// <summary>
    /// 推送数据
    /// </summary>
    /// <param name="data"></param>
    public void Push(string eventKey, object data = null)
    {
        TreeRoot.Push(eventKey, data);
    }

    public void PushOfPanelData(string eventKey, object data = null)
    {
        NIntent intentData = TreeRoot.Value<NIntent>("_intentData");
        intentData.Push(eventKey, data);
    }

    public T ValueOfPanelData<T>(string eventKey)
    {
        NIntent intentData = TreeRoot.Value<NIntent>("_intentData");
        return intentData.Value<T>(eventKey);
    }

    public object ValueOfPanelDataObject(string eventKey)
    {
        return ValueOfPanelData<object>(eventKey);
    }

    [NoToLua]
    public virtual void SetActive(bool bActive)
    {
        m_bActive = bActive;
    }

    [NoToLua]
    public virtual void OpenPanel(NIntent data = null)
    {
        // Uses the field, so nothing is pushed unless treeRoot was assigned in the Inspector or
        // resolved earlier through TreeRoot.
        if (treeRoot != null)
        {
            treeRoot.Push("_intentData", data);
			treeRoot.Push("_openPanelAnimation");
        }

        if (forestTree != null)
        {
            forestTree.Open();
        }

        gameObject.SetActive(true);

        if (_OpenSoundEffect)
        {
            NManagerSoundEffect.Instance.PlayUsuallySound(UsuallySound.OpenPanel);
        }

		if (m_triggerIntro)
		{
            NGlobal.MIntro.TriggerIntro();
		}

        OnActivePanel();
    }

    [NoToLua]
    public void ReopenPanel(NIntent data)
    {
        OnActivePanel();

        if (forestTree != null)
        {
            forestTree.Open();
        }

        // PDoubleOpen runs the full OpenPanel, which calls OnActivePanel and forestTree.Open
        // again; the root ignores the repeated registration. Otherwise the view is only shown and
        // refreshed.
        if (data.HaveKey("PDoubleOpen"))
        {
            OpenPanel(data);
        }
        else
        {
            gameObject.SetActive(true);
            RefreshPanel();
			NGlobal.MIntro.TriggerIntro();
        }
    }

    public virtual void OnDisActivePanel()
    {
        if (treeRoot != null)
        {
            treeRoot.Push("3DControl", false);
        }
    }

    public virtual void OnActivePanel()
    {
        if (treeRoot != null)
        {
            treeRoot.Push("3DControl", true);
        }
    }

    [NoToLua]
    public virtual void RefreshPanel()
    {

    }

    [NoToLua]
    public virtual void ClosePanel()
    {
        OnDisActivePanel();

        if (forestTree != null)
        {
            forestTree.Close();
        }

        gameObject.SetActive(false);

		NGlobal.MIntro.TriggerIntro();
    }

    [NoToLua]
    public void StartingRQueue(int num)
    {
        // A defaultDepth of 0 lifts the view by 3000: num 10 gives a depth and starting render
        // queue of 3010, and a child first seen at depth 2 moves to 3012.
        if (defaultDepth == 0)
        {
            num += 3000;
        }

        viewPanel.depth = num;
        viewPanel.startingRenderQueue = num;
        for (int i = 0; i < others.Count; ++i)
        {
            others[i].depth = viewPanel.depth + othersDepth[i];
            others[i].startingRenderQueue = others[i].depth;
        }
    }

    protected virtual void Awake()
    {
        viewPanel = gameObject.GetComponent<UIPanel>();
        if (viewPanel == null)
        {
            // Without a UIPanel the setup stops here and the child panel lists stay empty.
            string error = string.Format("{0} is not a panel, please check it", gameObject.name);
            Debug.LogError(error);
            return;
        }

        others.Clear();
        othersDepth.Clear();
        // StartAt makes each panel draw from its startingRenderQueue, which StartingRQueue and
        // AddPanelCache set equal to its depth.
        viewPanel.renderQueue = UIPanel.RenderQueue.StartAt;
        UIPanel[] panels = GetComponentsInChildren<UIPanel>(true);
        for (int i = 0; i < panels.Length; ++i)
        {
            if (panels[i] != viewPanel)
            {
                panels[i].renderQueue = UIPanel.RenderQueue.StartAt;
                others.Add(panels[i]);
                othersDepth.Add(panels[i].depth);
            }
        }
    }
}

public class ViewBaseData
{
    //Prefab文件，名称；也是图片控件的名称
    public string name;

    //正常出现的位置
    public Vector3 pos;

    //锚点信息
    public EViewAnchorSide side;
}

/// <summary>
/// Describes a panel to load; unless these fields are set, it sits at the origin with a centred
/// anchor.
/// </summary>
public class PanelInfo
{
    //Prefab路径
    public string panelpath;

    //Prefab控件名称
    public string panelname;

    //Panel层次
    public int depth;

    //Panel的位置
    public Vector3 panelpos = Vector3.zero;

    //锚点信息
    public EViewAnchorSide side = EViewAnchorSide.EAS_CENTER;
}
