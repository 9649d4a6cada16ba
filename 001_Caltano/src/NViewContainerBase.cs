/*
 * Runs the UI as a singleton MonoBehaviour that keeps a stack of open views and a pool of 3D actor
 * models. Panels are registered in `_viewMap`, either at once from a prefab or later from a path
 * record in `_viewPathMap` that `ViewByName` turns into a panel on first lookup. Each panel is
 * parented under one of three anchor roots. `_runViewDataList` holds one `NIntent` per stacked
 * view, and its last entry is the current view; `RunView` reads that entry to close, destroy, open
 * or reopen panels, and moves `_viewZorder` by 100 for panels with no fixed depth. `Awake` must
 * run first, because it pushes the "PInit" floor entry, creates the overlay panels and starts the
 * Lua manager that the Unity update callbacks feed.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.norbelio.common.proto.client;

public class NViewContainerBase : MonoBehaviour
{
    #region Inspector Fields

    /// <summary>
    /// Fallback parent for every panel: `RegisterViewBase` uses it for centre anchoring and
    /// whenever the top or bottom parent is unassigned, so it has to be set.
    /// </summary>
    [NoToLuaAttribute]
    public GameObject _panelParent;

    /// <summary>
    /// Optional parent for `EAS_TOP` panels; when it is unassigned those panels go under
    /// `_panelParent`.
    /// </summary>
    [NoToLuaAttribute]
    public GameObject _panelTopParent;

    /// <summary>
    /// Optional parent for `EAS_BOTTOM` panels; when it is unassigned those panels go under
    /// `_panelParent`.
    /// </summary>
    [NoToLuaAttribute]
    public GameObject _panelBottomParent;

    /// <summary>
    /// If assigned, `Start` calls `SetCameraSize` on it once.
    /// </summary>
    [NoToLuaAttribute]
    public NUICameraAdjustor _cameraadjustor;

    #endregion

    #region Protected Fields

    /// <summary>
    /// The overlay panels below are fetched in `Awake` and are also registered in `_viewMap` under
    /// their prefab names, so name lookups can reach them too.
    /// </summary>
    protected NUIWaiting _uiWait;

    protected NUIMessageBox _message;

    protected NUITips m_tips;

    protected NUITimeOut m_timeOut;

    protected NUILoading m_loading;

    /// <summary>
    /// Running render-queue start for stacked panels whose `defaultDepth` is 0. `OpenViewByName`
    /// adds 100 before use, and `CloseViewByName` and `DestroyViewByName` subtract 100. Example:
    /// from 0, opening A then B gives queues 100 and 200, and closing B brings the counter back to
    /// 100.
    /// </summary>
    protected int _viewZorder;

    protected UIGuide m_intro;

    #endregion

    #region private Fields

    /// <summary>
    /// Maps a panel name to an instantiated `NViewBase`. The key is the panel GameObject's name at
    /// registration time.
    /// </summary>
    private NIntent _viewMap = new NIntent();

    /// <summary>
    /// Maps a name to a `PanelInfo` (path, position, depth, side) for panels that are only
    /// instantiated when `ViewByName` first asks for them.
    /// </summary>
    private NIntent _viewPathMap = new NIntent();

    /// <summary>
    /// Navigation stack whose last element is the current view. Entries carry "PName" and "PMode",
    /// and may also carry "NPName" (a chained next view), "PDoubleOpen", "PDoubleOpenNew" or
    /// "PDirect".
    /// </summary>
    protected List<NIntent> _runViewDataList = new List<NIntent>();

    /// <summary>
    /// Pool of cached 3D models. `Create3DActor` adds entries, `Get3DActor` and `GetPreview3DActor`
    /// mark them in use, `Delete3DActor` frees them and `CheckCacheActor` evicts free ones.
    /// </summary>
    private List<Actor3DObject> listActors = new List<Actor3DObject>();

    #endregion

    #region Static Fields

    /// <summary>
    /// Set in `Awake` and cleared in `OnDestroy`; the static `StartWait` and `StopWait` reach the
    /// container through it.
    /// </summary>
    protected static NViewContainerBase _instance = null;

    #endregion

    #region Static Properties

    public static NViewContainerBase Instance
    {
        get
        {
            return _instance;
        }
        set
        {
            _instance = value;
        }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Pushes the "PInit" stack floor first, so `CurrentViewData` has an entry before any view
    /// runs. It then creates a `LuaScriptMgr` only if none exists, running the main Lua file after
    /// `Start`. Last, it creates the overlay panels with nonzero depths, so they use fixed render
    /// queues and never move `_viewZorder`.
    /// </summary>
    protected virtual void Awake()
    {
        _instance = this;
     
        this.AddCurrentViewData(EViewRunMode.EPRM_Init, "PInit", null);
        if (LuaScriptMgr.Instance == null)
        {
           LuaScriptMgr  scriptMgr = new LuaScriptMgr();
            scriptMgr.Start();
            scriptMgr.DoFile(NConstValue.LuaMainPath);
        }
 
        GameObject _lobby = null;

        // Each call instantiates the prefab, registers it under its prefab name, deactivates it
        // and returns it. The depths order the overlays as guide 9800, loading 10000, message box
        // 10100, waiting 10200, then tips and timeout at 10300.
        _lobby = this.RegisterViewBaseByPerfabPath("UI/Loading/UILoading",
            Vector3.zero, 10000, EViewAnchorSide.EAS_CENTER);
        m_loading = _lobby.GetComponent<NUILoading>();

        _lobby = this.RegisterViewBaseByPerfabPath("UI/Loading/UIWaiting",
        Vector3.zero, 10200, EViewAnchorSide.EAS_CENTER);
        _uiWait = _lobby.GetComponent<NUIWaiting>();

        _lobby = this.RegisterViewBaseByPerfabPath("UI/Loading/UIMessageBox",
        Vector3.zero, 10100, EViewAnchorSide.EAS_CENTER);
        _message = _lobby.GetComponent<NUIMessageBox>();

        _lobby = this.RegisterViewBaseByPerfabPath("UI/Loading/UITips",
        Vector3.zero, 10300, EViewAnchorSide.EAS_CENTER);
        m_tips = _lobby.GetComponent<NUITips>();

        _lobby = this.RegisterViewBaseByPerfabPath("UI/Lobby/UITimeOut",
        Vector3.zero, 10300, EViewAnchorSide.EAS_CENTER);
        m_timeOut = _lobby.GetComponent<NUITimeOut>();

        _lobby = this.RegisterViewBaseByPerfabPath("UI/Lobby/UIGuidePanel",
        Vector3.zero, 9800, EViewAnchorSide.EAS_CENTER);
        m_intro = _lobby.GetComponent<UIGuide>();
    }

    protected virtual void Start()
    {
        // The actor pool starts empty whenever `Start` runs.
        listActors.Clear();

	    if(this._cameraadjustor != null)
	    {
		    this._cameraadjustor.SetCameraSize();
	    }
    }

    /// <summary>
    /// Lua is told first, while the panel references are still held. The maps and actor list are
    /// only cleared here; this method does not destroy the panel or actor GameObjects. Clearing
    /// `_instance` makes later static `StartWait` and `StopWait` calls fail.
    /// </summary>
    protected virtual void OnDestroy()
    {
        if (LuaScriptMgr.Instance != null)
        {
            LuaScriptMgr.Instance.CallLuaFunction("OnDestroy");
        }
       
        _viewMap.Clear();

        _viewPathMap.Clear();	
        
        listActors.Clear();

        m_loading   = null;

        _uiWait     = null;

        _message    = null;

        m_tips      = null;

        m_timeOut   = null;

        m_intro     = null;

        _instance   = null;
    }
    #region ViewByName

    /// <summary>
    /// Checks `_viewMap` first. On a miss, if `_viewPathMap` holds a `PanelInfo` for the name, it
    /// loads and instantiates the prefab, registers it with the recorded position, depth and side,
    /// and returns the fresh view. Unlike eager registration, it does not deactivate that panel.
    /// Unknown names return null, and only "PHomePage" is spared the error log, since
    /// `SetHomePagePoint` pushes it as a stack marker.
    /// </summary>
    protected NViewBase ViewByName(string name)
    {
		NDebug.Log(name);
        if (_viewMap.HaveKey(name))
        {
            return _viewMap.Value<NViewBase>(name);
        }
        else
        {
		    if(_viewPathMap.HaveKey(name))
		    {
			    PanelInfo _panelInfo = _viewPathMap.Value<PanelInfo>(name);
				
			    GameObject prefab = NManagerResources2.LoadOne<GameObject>(_panelInfo.panelpath);

			    if(prefab == null)
			    {
				    NDebug.LogError("RegisterViewBaseByPerfabPath obj is null! name = " +  name);
			    }
			    GameObject _lobby = Instantiate(prefab) as GameObject;
			    // The clone is renamed to the lookup key because `RegisterViewBase` keys by
			    // `gameObject.name`; the `_viewMap` read below then finds it under the same name.
			    _lobby.name = name;

			    NViewBase _view = _lobby.GetComponent<NViewBase>();
			    this.RegisterViewBase(_view,_panelInfo.panelpos,_panelInfo.depth,_panelInfo.side);
	
			    return _viewMap.Value<NViewBase>(name);
		    }
            else
            {
                if (name != "PHomePage")
                {
                    NDebug.LogError("have no panel! name = {0}", name);
                }
			    return null;
            }
        }
    }

    /// <summary>
    /// Unity's bool conversion treats a destroyed view like a missing one, so both give null.
    /// </summary>
    protected GameObject GameObjectByName(string name)
    {
        NViewBase _view = this.ViewByName(name);

        if(_view)
        {
            return _view.gameObject;
        }

        return null;
    }

    /// <summary>
    /// Registers a panel under its GameObject name. A duplicate name only logs an error, and the
    /// new panel is then neither stored nor parented or positioned. A `settled_depth` of 0 marks a
    /// stacked panel whose real queue `OpenViewByName` later takes from `_viewZorder`; any other
    /// value is its fixed queue and depth.
    /// </summary>
    protected void RegisterViewBase(NViewBase panel, Vector3 local_pos, int settled_depth = 0, EViewAnchorSide anchorside = EViewAnchorSide.EAS_CENTER)
    {
        if (!_viewMap.HaveKey(panel.gameObject.name))
        {
            _viewMap.Push(panel.gameObject.name, panel);

            panel.defaultDepth = settled_depth;

            // Every registered panel needs a `UIPanel` component. Its render queue is pinned to
            // start at `settled_depth` and its depth is set to the same value.
            UIPanel _ViewPanel = panel.GetComponent<UIPanel>();

            _ViewPanel.renderQueue = UIPanel.RenderQueue.StartAt;

            _ViewPanel.startingRenderQueue = settled_depth;  

	        _ViewPanel.depth = settled_depth;    
                 
            // Top and bottom anchors apply only when the matching parent field is set; any other
            // case lands under `_panelParent`.
            if (anchorside == EViewAnchorSide.EAS_BOTTOM && _panelBottomParent)
            {
                panel.gameObject.transform.parent = this._panelBottomParent.transform;
            }
            else if (anchorside == EViewAnchorSide.EAS_TOP && _panelTopParent)
            {
                panel.gameObject.transform.parent = this._panelTopParent.transform;
            }
            else
            {
                panel.gameObject.transform.parent = this._panelParent.transform;
            }

            // Position and scale are set after reparenting, so they are relative to the new
            // parent. Scale is reset to 1 because assigning `transform.parent` keeps world scale.
            panel.gameObject.transform.localPosition = local_pos;

	        panel.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            string format = string.Format("this View {0} has loaded!", panel.gameObject.name);

            NDebug.LogError(format);
        }
    }

    /// <summary>
    /// Eager registration: `name` is the resource path, but the view is keyed by the prefab's own
    /// name with Unity's "(Clone)" suffix removed. Any exception is logged and gives null, such as
    /// a failed load or instantiation.
    /// </summary>
    public GameObject RegisterViewBaseByPerfabPath(string name, Vector3 local_pos, int settled_depth = 0, EViewAnchorSide side = EViewAnchorSide.EAS_CENTER)
    {
        try
        {
            GameObject prefab = NManagerResources2.LoadOne<GameObject>(name);

            GameObject _lobby = Instantiate(prefab) as GameObject;
            // Unity names instantiated copies "<prefab name>(Clone)". Cutting at the suffix makes
            // the `_viewMap` key equal the prefab name.
            int i = _lobby.name.IndexOf("(Clone)");
            if (i != -1)
            {
                _lobby.name = _lobby.name.Substring(0, i);
            }


            this.RegisterViewBase(_lobby.GetComponent<NViewBase>(), local_pos, settled_depth, side);
            // The panel stays inactive after registration until `OpenViewByName` activates it.
            _lobby.SetActive(false);
            prefab = null;

            return _lobby;
        }
        catch (Exception exErrorInfo)
        {
            string str_format = string.Format("RegisterViewByPerfabPath : {0} error : {1}!", name, exErrorInfo.Message);
            NDebug.LogError(str_format);
            return null;
        }
    }

    /// <summary>
    /// Same flow as the path overload, but the prefab comes from `NManagerResources2.LoadBundle`.
    /// </summary>
    public GameObject RegisterViewBaseByPerfabBundlePath(string name, Vector3 local_pos, int settled_depth = 0, EViewAnchorSide side = EViewAnchorSide.EAS_CENTER)
    {
        try
        {
            GameObject prefab = NManagerResources2.LoadBundle<GameObject>(name);

            GameObject _lobby = Instantiate(prefab) as GameObject;
            int i = _lobby.name.IndexOf("(Clone)");
            if (i != -1)
            {
                _lobby.name = _lobby.name.Substring(0, i);
            }

            this.RegisterViewBase(_lobby.GetComponent<NViewBase>(), local_pos, settled_depth, side);
            _lobby.SetActive(false);
            prefab = null;

            return _lobby;
        }
        catch (Exception exErrorInfo)
        {
            string str_format = string.Format("RegisterViewBaseByPerfabBundlePath : {0} error : {1}!", name, exErrorInfo.Message);
            NDebug.LogError(str_format);
            return null;
        }
    }

    /// <summary>
    /// Only records a `PanelInfo`; nothing is loaded until `ViewByName` asks for this name. The
    /// first record for a name is kept, and later calls with that name are silently ignored.
    /// </summary>
    public void RegisterViewBaseByPerfabPath(string name, string path, Vector3 initPos, int settled_depth = 0, EViewAnchorSide side = EViewAnchorSide.EAS_CENTER)
    {
	    if(!_viewPathMap.HaveKey(name))
	    {
		    PanelInfo _data = new PanelInfo();
		    _data.panelname = name;
		    _data.panelpos = initPos;
		    _data.panelpath = path;
		    _data.side = side;
		    _data.depth = settled_depth;

		    _viewPathMap.Push(name, _data);
	    }
    }
    #endregion

    #endregion

    #region  Protected Methods

    #region ViewMangaer
    /// <summary>
    /// Follows the "NPName" links from `rootViewData` to the last entry and attaches `nextData`
    /// there. Example: with root A holding nothing, adding B sets A.NPName = B, and adding C then
    /// sets B.NPName = C. `RunView`'s Back and Destroy branches replay this chain one link per
    /// call.
    /// </summary>
    public static NIntent AddNextViewData(NIntent rootViewData ,NIntent nextData)
    {
		NIntent _last = rootViewData;
		while(_last.HaveKey("NPName"))
		{

			_last = _last.Value<NIntent>("NPName");
		}
		
		_last.Push("NPName",nextData);

		return rootViewData;
    }
	/// <summary>
	/// Sets the panel's queue to `_viewZorder` plus `adddepth`, measured from the current top slot
	/// and not from the panel's own. A positive offset shows the panel and 0 or less hides it.
	/// Offsets over 100 are refused, since stacked slots are 100 apart. Example: `_viewZorder` 300
	/// and `adddepth` 50 give queue 350 with alpha 1.
	/// </summary>
	public void ChangeViewDepth(string panelName,int adddepth)
	{
		if(adddepth > 100)
		{
			NDebug.LogError("ChangeViewDepth error adddepth : " + adddepth);
			return;
		}
    	NViewBase _view = this.ViewByName(panelName);
	    if(_view)
	    { 

		    int _ddepth = this._viewZorder + adddepth;
		    _view.StartingRQueue(_ddepth); 
	       _view.Alpha = adddepth > 0?1:0;
	    }
	}

	/// <summary>
	/// Restores a view that is back on top: its queue goes to the current `_viewZorder`, its alpha
	/// to 1, and it gets its own stack entry. Neither its active state nor `_viewZorder` changes
	/// here.
	/// </summary>
	private void ReOpenViewByName(string panelName, NIntent panelData)
	{
		NViewBase _view = this.ViewByName(panelName);
		if(_view)
		{ 
			_view.StartingRQueue(this._viewZorder);
			_view.Alpha = 1.0f;
			_view.ReopenPanel(panelData);
		}
	}

	/// <summary>
	/// A stacked panel (`defaultDepth` 0) takes the next 100-step slot. A fixed-depth panel reuses
	/// its registered depth and leaves `_viewZorder` unchanged.
	/// </summary>
	private void OpenViewByName(string panelName, NIntent panelData)
	{
		NViewBase _view = this.ViewByName(panelName);
		if (_view)
		{
			_view.gameObject.SetActive(true);

            if (_view.defaultDepth == 0)
            {
				this._viewZorder += 100;
			    _view.StartingRQueue(this._viewZorder);
				_view.OpenPanel(panelData);
            }
            else
            {
                _view.StartingRQueue(_view.defaultDepth);
                _view.OpenPanel(panelData);
            }
        }
	}

    /// <summary>
    /// With `isreplace`, `_viewZorder` is not lowered, because the Replace branch leaves the old
    /// entry on the stack while the next open adds 100. The counter then still matches the number
    /// of stacked entries.
    /// </summary>
    private void CloseViewByName(string panelName, bool isreplace = false)
    {
        NViewBase _view = this.ViewByName(panelName);
        if (_view)
        {
            _view.ClosePanel();
            _view.gameObject.SetActive(false);

            if (_view.defaultDepth == 0 && !isreplace)
            {
                this._viewZorder -= 100;
                _view.StartingRQueue(this._viewZorder);
            }
		}
    }
    
    /// <summary>
    /// Acts only on views present in `_viewMap` and removes them from it. A name with a
    /// `_viewPathMap` record can be recreated by a later lookup; an eagerly registered panel
    /// cannot. Stacked panels give back their 100-step slot.
    /// </summary>
    private void DestroyViewByName(string panelName)
    {
        NViewBase _view = this.ViewByName(panelName);

        if (_view && _viewMap.HaveKey(panelName))
        {
            _viewMap.Remove(panelName);

            _view.ClosePanel();

            Destroy(_view.gameObject);

            if (_view.defaultDepth == 0)
            {
                this._viewZorder -= 100;
            }
        }
    }

    /// <summary>
    /// Looks up the "PName" of the top stack entry; this is null when the stack read fails.
    /// </summary>
    protected GameObject CurrentViewObject()
    {
        string name = CurrentViewData<string>("PName");

        return this.GameObjectByName(name);
    }

    protected NViewBase CurrentView()
    {
        string name = CurrentViewData<string>("PName");

        return this.ViewByName(name);
    }

    public string TopViewName()
    {
        return CurrentViewData<string>("PName");
    }

    /// <summary>
    /// Reads a key from the top stack entry. Any exception, such as an empty list, is logged and
    /// gives `default(T)`. That null string is what `RunView` and `ReturnHomePage` treat as "no
    /// current view".
    /// </summary>
    public T CurrentViewData<T>(string key)
    {
		try
		{
        	NIntent data = this._runViewDataList[this._runViewDataList.Count - 1];
        	return data.Value<T>(key);
		}
		catch
		{
			string str_format = string.Format("CurrentViewData {0} error!", key);
	        NDebug.LogError(str_format);

			return default(T);
        }
    }

    /// <summary>
    /// Any exception while removing the key is logged and not rethrown.
    /// </summary>
    protected void RemoveCurrentViewDataKey(string key)
    {
        try
        {
            NIntent data = this._runViewDataList[this._runViewDataList.Count - 1];
            data.Remove(key);
        }
        catch (Exception exErrorInfo)
        {
            string str_format = string.Format("RemoveCurrentViewDataKey (key:{0}) error {1}!", key,exErrorInfo.Message);
            NDebug.LogError(str_format);
        }
    }
    

    /// <summary>
    /// No guard here: on an empty stack, index -1 makes `List` throw `ArgumentOutOfRangeException`.
    /// </summary>
    protected NIntent CurrentViewData()
	{
		return this._runViewDataList[this._runViewDataList.Count - 1];
	}

	
    /// <summary>
    /// Never pops the "PHomePage" or "PInit" markers. The loops in `BackMoreView` and
    /// `ReturnHomePage` stop on those names rather than on an empty stack.
    /// </summary>
    protected void RemoveCurrentViewData()
    {
        try
        {
            int index = this._runViewDataList.Count -1;

            NIntent data = this._runViewDataList[index];

            string name = data.Value<string>("PName");

            //main homepage or the first ui cann't remove
            if (name != "PHomePage" && name != "PInit")
            {
                this._runViewDataList.RemoveAt(_runViewDataList.Count - 1);
            }
        }
        catch
        {
			NDebug.LogError("RemoveCurrentViewData error!");
		}
    }
    /// <summary>
    /// Reports whether the top entry holds the key; any exception is logged and gives false.
    /// </summary>
    protected bool TryCurrentViewDataKey(string key)
    {
        try
        {
            NIntent data = _runViewDataList[this._runViewDataList.Count - 1];
            return data.HaveKey(key);
		}
        catch (Exception exErrorInfo)
        {
            string str_format = string.Format("TryCurrentViewDataKey (key:{0}) error {1}!", key, exErrorInfo.Message);
            NDebug.LogError(str_format);
            return false;
        }
    }
    
    /// <summary>
    /// Fills "PName" and "PMode" only when they are missing, so a chained `NIntent` replayed from
    /// "NPName" keeps its own stored name and mode. The caller's `data` object is changed in place
    /// and becomes the stack entry itself.
    /// </summary>
    protected void AddCurrentViewData(EViewRunMode runMode,
        string newName,
        NIntent data = null)
    {
        if (data == null)
        {
            data = new NIntent();
        }
        if (!data.HaveKey("PName"))
        {
            data.Push("PName", newName);
        }
        if (!data.HaveKey("PMode"))
        {
            data.Push("PMode", runMode);
        }

        // If the same name is already on the stack, the first older entry gets "PDoubleOpen" and
        // the new one gets "PDoubleOpenNew"; `OldViewHaveDirect` checks the latter.
        for (int i = 0; i < this._runViewDataList.Count; i++)
        {
            if(this._runViewDataList[i].Value<string>("PName").Equals(newName))
            {
                this._runViewDataList[i].Push("PDoubleOpen", string.Empty);
                data.Push("PDoubleOpenNew", string.Empty);
                break;
            }
        }

        this._runViewDataList.Add(data);
    }
    #endregion
    #region PublicView
    
    
    public virtual void OverLayerView(string newName = "", NIntent data = null)
    {
        this.RunView(EViewRunMode.EPRM_OverLayer, newName, data);
    }
    
    public virtual void ReplaceView(string newName = "", NIntent data = null)
    {
        this.RunView(EViewRunMode.EPRM_Replace, newName, data);
    }
    

    public virtual void TapView(string newName = "", NIntent data = null)
    {
        this.RunView(EViewRunMode.EPRM_Tap, newName, data);
    }

    public virtual void DestroyView()
    {
        this.RunView(EViewRunMode.EPRM_Destroy);
    }

    public virtual void BackView()
    {
        this.RunView(EViewRunMode.EPRM_Back);
    }

    /// <summary>
    /// Each Back reopens whatever it uncovers, so the middle view is reopened and then closed again
    /// by the second Back.
    /// </summary>
    public virtual void BackTwoView()
    {
        this.RunView(EViewRunMode.EPRM_Back);
        this.RunView(EViewRunMode.EPRM_Back);
    }

    /// <summary>
    /// Pushes the "PHomePage" marker that `ReturnHomePage` and `BackMoreView` stop at and that
    /// `RemoveCurrentViewData` refuses to pop.
    /// </summary>
    protected virtual void SetHomePagePoint()
    {
        this.AddCurrentViewData(EViewRunMode.EPRM_HomPage, "PHomePage", null);
    }
    

    /// <summary>
    /// Closes and pops views until the top is `viewName`, a marker, or an empty name, then reopens
    /// `viewName` if it was reached. Passing "PHomePage" stops the loop before anything closes.
    /// Example: with stack PInit, A, B, C, `BackMoreView("A")` closes C, then B, then reopens A.
    /// </summary>
    public void BackMoreView(string viewName)
    {
        string name = string.Empty;
        
        while (true)
        {
            name = TopViewName();

            if (viewName == name || viewName == "PHomePage" || string.IsNullOrEmpty(name) || name == "PHomePage" || name == "PInit")
            {
                break;
            }
            else
            {
                this.CloseViewByName(name);
                this.RemoveCurrentViewData();
            }
        }

        if(viewName == name)
        {
            this.ReOpenViewByName(viewName, this.CurrentViewData());
        }
    }

    /// <summary>
    /// Closes and pops every entry above "PHomePage", resetting each view's alpha to 1 first. That
    /// undoes any hiding by `ChangeViewDepth` before the next open. The loop expects a "PHomePage"
    /// marker below the current views; it ends early only if the name read fails and gives null.
    /// </summary>
    public virtual void ReturnHomePage()
    {
        string name = this.CurrentViewData<string>("PName");

        while (name != "PHomePage" && name != null)
        {
            NViewBase _viewBase = this.ViewByName(name);
            _viewBase.Alpha = 1.0f;
            this.CloseViewByName(name);
            this.RemoveCurrentViewData();
            name = this.CurrentViewData<string>("PName");
        }

        // The two lobby views are made visible again by name, if they are registered, before the
        // home-page event fires.
        NViewBase _view = this.ViewByName("UILobbyMenu");
        if(_view != null)
        {
            _view.Alpha = 1.0f;
        }

        _view = this.ViewByName("UILobbyPlayer");
        if (_view != null)
        {
            _view.Alpha = 1.0f;
        }
        NGlobal.MEventSystem.TriggerEvents("SystemLobby", "EventBackToHomePage");
    }

    /// <summary>
    /// Scans the whole stack, not just its top.
    /// </summary>
    public virtual bool IsRunView(string viewName)
    {
        bool state = false;
        for (int i = 0; i < this._runViewDataList.Count; i++)
        {
            if (this._runViewDataList[i].Value<string>("PName") == viewName)
            {
                state = true;
                break;
            }
        }

        return state;
    }

    /// <summary>
    /// Central dispatcher: every public navigation call ends here, and the branches differ in what
    /// happens to the current top entry. A null `data` becomes an empty `NIntent`, so the
    /// `AddCurrentViewData` calls below always get an object.
    /// </summary>
    public virtual void RunView(EViewRunMode runMode,string newName = "", NIntent data = null)
    {
        if (data == null)
        {
            data = new NIntent();
        }

        switch (runMode)
        {
            // Replace closes the old view without lowering `_viewZorder` and keeps its entry, so a
            // later Back returns to it.
            case EViewRunMode.EPRM_Replace:
                string oldName = this.CurrentViewData<string>("PName");

                if (oldName != null)
                {
                    this.CloseViewByName(oldName,true);
                }

                this.AddCurrentViewData(runMode, newName, data);

                this.OpenViewByName(newName, data);

                break;
            // OverLayer leaves the top view open beneath the new one and only calls
            // `OnDisActivePanel` on it. Opening the view that is already on top is refused.
            case EViewRunMode.EPRM_OverLayer:

                string topName = this.CurrentViewData<string>("PName");

                if (topName == newName)
                {
                    string str_format = string.Format("RunView Error! View {0} is runing, pls look it!", newName);
                    NDebug.LogError(str_format);
                    return;
                }
 
                // "PInit" has no registered panel, so it is skipped to avoid the "have no panel"
                // error log.
                if (topName != "PInit")
                {
                    NViewBase _viewBase = this.ViewByName(topName);
                    if (_viewBase != null)
                    {
                        _viewBase.OnDisActivePanel();
                    }
                }
                                
                this.AddCurrentViewData(runMode, newName, data);

                this.OpenViewByName(newName, data);

		        break;
            // Tap closes and pops the top before opening. When the top is a marker, the close
            // finds no panel and the pop is refused, so the new view stacks above the marker.
            case EViewRunMode.EPRM_Tap:

                string ariseName = this.CurrentViewData<string>("PName");

                if (ariseName != null)
                {
                    this.CloseViewByName(ariseName);
                    this.RemoveCurrentViewData();
                }

                this.AddCurrentViewData(runMode, newName, data);

                this.OpenViewByName(newName, data);

                break;
            case EViewRunMode.EPRM_Back:
            case EViewRunMode.EPRM_Destroy:
				NIntent nextData = null;
                // The chained link is read before the entry is popped, since popping discards it.
                if (this.TryCurrentViewDataKey("NPName"))
                {
					nextData = this.CurrentViewData<NIntent>("NPName");
                }

                string nowName = this.CurrentViewData<string>("PName");

                if (nowName != null)
                {
                    if (runMode.Equals(EViewRunMode.EPRM_Back))
                    {

                        this.CloseViewByName(nowName);
                    }
                    else
                    {
                        this.DestroyViewByName(nowName);
                    }

                    this.RemoveCurrentViewData();
                }

				if(nextData != null)
				{
					string panelName 				= nextData.Value<string>("PName");
					EViewRunMode runmode 	= nextData.Value<EViewRunMode>("PMode");

					// Recursion replays the chained entry in its stored mode, and any further
					// "NPName" inside it waits for a later Back. Example: a chained OverLayer
					// entry runs as an OverLayer.
					this.RunView(runmode,panelName,nextData);
				}
				else
				{
					// No chain: the view now on top is reopened. Example: stacked A at 100 with B
					// at 200; Back closes B (`_viewZorder` 100) and reopens A at queue 100.
					nowName = this.CurrentViewData<string>("PName");
					data = this.CurrentViewData();
					if (nowName != null)
					{
						this.ReOpenViewByName(nowName, data);
					}
				}

                // Fires after either branch whenever the stack is back at a marker.
                if ("PInit".Equals(this.TopViewName()) || "PHomePage".Equals(this.TopViewName()))
                {
                    NGlobal.MEventSystem.TriggerEvents("SystemLobby", "EventBackToHomePage");
                    NForestRoot.Broadcast("EventBackToHomePage");
                }

                break;

            default:
                break;
        }
    }

    /// <summary>
    /// True when the current entry was flagged "PDirect" or is a repeat opening of a view already
    /// on the stack.
    /// </summary>
    public bool OldViewHaveDirect()
    {
        NIntent _oldData = this.CurrentViewData();

        if (_oldData != null)
        {
            return _oldData.HaveKey("PDirect") || _oldData.HaveKey("PDoubleOpenNew");
        }

        return false;
    }

    #endregion

    #region TopView

    /// <summary>
    /// Both static helpers go through `Instance`, so they need a container that has run `Awake` and
    /// has not been destroyed.
    /// </summary>
    public static void StartWait()
    {
        Instance.RunWait();
    }

    public static void StopWait()
    {
        Instance.CloseWait();
    }

    public void SetWaitState(bool allShow)
    {
        this._uiWait.AllShow = allShow;
    }

    public void RunWait()
    {
        this._uiWait.OpenPanel(null);
    }

    public void CloseWait()
    {
        this._uiWait.ClosePanel();
    }

    /// <summary>
    /// Reports the waiting panel's own active flag, not whether it is visible in the hierarchy.
    /// </summary>
    public bool Waitting()
    {
        return this._uiWait.gameObject.activeSelf;
    }

    public void OpenLoading(NIntent data)
    {
        this.m_loading.OpenPanel(data);
    }


    public void CloseLoading()
    {
        this.m_loading.ClosePanel();
    }

    [NoToLuaAttribute]
    public void OpenTimeOut(Callback callback)
    {
        this.m_timeOut.Open(callback);
    }
    /// <summary>
    /// Only assigns the tips panel's `Text`; nothing else is called here.
    /// </summary>
    public void OpenTips(string content)
    {
        this.m_tips.Text = content;
    }

    [NoToLuaAttribute]
    public void OpenTips(int tipIndex)
    {
        // The int and format overloads resolve localized text through `NManagerLanguage` and then
        // reuse the string overload.
        this.OpenTips(NManagerLanguage.TextByKeyAndValue(tipIndex));
    }

    public void OpenCNFormatTips(string key, params object[] values)
    {
        this.OpenTips(NManagerLanguage.TextByKeyAndValue(key, values));
    }

    [NoToLuaAttribute]
    public void CreateInfo(int textIndex, EMessageType type, InfoDelegate enter = null, InfoDelegate cancel = null)
    {
        CreateInfo(NManagerLanguage.TextByKeyAndValue(textIndex), type, enter, cancel);
    }

    /// <summary>
    /// These message-box helpers differ only in the title mode passed (info, error, warning) or in
    /// custom title and button text.
    /// </summary>
    public void CreateInfo(string content, EMessageType type, InfoDelegate enter = null, InfoDelegate cancel = null)
    {
        this._message.CreateMessageBox(content, type, ETitleMode.ETM_Info, enter, cancel);
    }

    public void CreateInfo(string content, string enterstr, string cancelstr, EMessageType type, InfoDelegate enter = null, InfoDelegate cancel = null)
    {
        this._message.CreateMessageBox(content, enterstr, cancelstr, type, ETitleMode.ETM_Info, enter, cancel);
    }

    public void CreateError(string content, EMessageType type, InfoDelegate enter = null, InfoDelegate cancel = null)
    {
        this._message.CreateMessageBox(content, type, ETitleMode.ETM_Error, enter, cancel);
    }

    public void CreateWarning(string content, EMessageType type, InfoDelegate enter = null, InfoDelegate cancel = null)
    {
        this._message.CreateMessageBox(content, type, ETitleMode.ETM_Warning, enter, cancel);
    }

    public void CreateCustomInfo(string content, string title, string enterstr, EMessageType type, InfoDelegate enter = null, InfoDelegate cancel = null)
    {
        this._message.CreateMessageBox(content, title, enterstr, type, enter, cancel);
    }

    public bool IsMessageOpen()
    {
        return this._message.gameObject.activeSelf;
    }

    /// <summary>
    /// `ButtonClose` is called only while the message box is active.
    /// </summary>
    public void CloseMessage()
    {
        if (this.IsMessageOpen())
        {
            this._message.ButtonClose();
        }
    }

    public void OpenIntro(int introId, GameObject eventObject = null)
    {
        this.m_intro.Open(introId, eventObject);
    }

    #endregion

    #region PushDispatcher
    /// <summary>
    /// Empty hook meant to be overridden.
    /// </summary>
    public virtual void GameSocketCloseLocalPush(string name, NRpcParams results)
    {

    }
    #endregion

    /// <summary>
    /// Base container reports false; overrides decide whether a key press may go back a panel.
    /// </summary>
    public virtual bool CanKeyBackPanel()
    {
        return false;
    }

    #endregion

    #region Actor

    /// <summary>
    /// Only active actors matching `go` are flagged; pooled inactive ones are skipped.
    /// </summary>
    public void Set3DActorMark(GameObject go, bool canDelete)
    {
        for (int i = 0; i < listActors.Count; i++)
        {
            Actor3DObject actor = listActors[i];

            if (actor.obj.activeSelf && actor.obj == go)
                actor.canDelete = canDelete;
        }
    }

    /// <summary>
    /// Deactivates the parent of each flagged active actor, which is whatever object a caller
    /// attached it to. The actor itself stays active and marked in use.
    /// </summary>
    public void ClearMarked3D()
    {
        for (int i = 0; i < listActors.Count; i++)
        {
            Actor3DObject actor = listActors[i];

            if (actor.canDelete && actor.obj.activeSelf)
                actor.obj.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Finds the first entry for `actorId` and marks it in use; with `canrepeat` false, an entry
    /// already in use still matches. For heroes it compares the cached avatar with the owned card's
    /// `Avatar`. On a change it destroys the old effects and starts baking new ones, which attach
    /// when the callback fires. Otherwise it replays the stored effects. The object is returned
    /// without being activated.
    /// </summary>
    public GameObject Get3DActor(int actorId, bool canrepeat = false)
    {
        for (int i = 0; i < listActors.Count; i++)
        {
            // Reduces to: ids match and either `canrepeat` is false or the entry is free.
            if ((listActors[i].actorId == actorId && !canrepeat) || (listActors[i].actorId == actorId && canrepeat && !listActors[i].isUse))
            {
                listActors[i].isUse = true;

                if (listActors[i].heroInfo != null)
                {
                    OwnedCardInfo ocInfo = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(actorId);

                    if (ocInfo != null && listActors[i].avaterIndex != ocInfo.Avatar)
                    {
                        listActors[i].avaterIndex = ocInfo.Avatar;

                        if (listActors[i].effectAssembles != null)
                        {
                            for (int j = listActors[i].effectAssembles.Length - 1; j >= 0; j--)
                            {
                                NManagerEffect.CullLobbyEffect(listActors[i].effectAssembles[j]);
                                Destroy(listActors[i].effectAssembles[j].gameObject);
                            }

                            listActors[i].effectAssembles = null;
                        }

                        // The entry object is captured, not the index, so the callback writes to
                        // the right actor even if `CheckCacheActor` later shifts the list.
                        Actor3DObject actor = listActors[i];
                        StartCoroutine(NManagerEffect.BakeLobbyEffect(listActors[i].heroInfo, listActors[i].model,
                            ocInfo.Avatar,
                            delegate (NEffectAssemble[] eas)
                            {
                                if (eas != null && eas.Length > 0)
                                {
                                    actor.effectAssembles = eas;
                                    // `effectParents` is kept index-aligned with
                                    // `effectAssembles`, so each effect replays under its own
                                    // parent.
                                    actor.effectParents = eas.Select(ea => ea.Parent).ToArray();
                                    for (int j = 0; j < actor.effectAssembles.Length; j++)
                                    {
                                        NManagerEffect.PlayLobbyEffect(actor.effectAssembles[j], actor.effectParents[j]);
                                    }
                                }
                            }));
                    }
                    else
                    {
                        if (listActors[i].effectAssembles != null)
                        {
                            for (int j = 0; j < listActors[i].effectAssembles.Length; j++)
                            {
                                NManagerEffect.PlayLobbyEffect(listActors[i].effectAssembles[j], listActors[i].effectParents[j]);
                            }
                        }
                    }
                }
                

                return listActors[i].obj;
            }
        }

        return null;
    }

    /// <summary>
    /// Same flow as `Get3DActor`, but the avatar to compare against and bake comes from `avater`,
    /// not from the owned card.
    /// </summary>
    public GameObject GetPreview3DActor(int actorId,int avater, bool canrepeat = false)
    {
        for (int i = 0; i < listActors.Count; i++)
        {
            if ((listActors[i].actorId == actorId && !canrepeat) || (listActors[i].actorId == actorId && canrepeat && !listActors[i].isUse))
            {
                listActors[i].isUse = true;

                if (listActors[i].heroInfo != null)
                {

                    if (listActors[i].avaterIndex != avater)
                    {
                        listActors[i].avaterIndex = avater;

                        if (listActors[i].effectAssembles != null)
                        {
                            for (int j = listActors[i].effectAssembles.Length - 1; j >= 0; j--)
                            {
                                NManagerEffect.CullLobbyEffect(listActors[i].effectAssembles[j]);
                                Destroy(listActors[i].effectAssembles[j].gameObject);
                            }

                            listActors[i].effectAssembles = null;
                        }

                        Actor3DObject actor = listActors[i];
                        StartCoroutine(NManagerEffect.BakeLobbyEffect(listActors[i].heroInfo, listActors[i].model,
                            avater,
                            delegate (NEffectAssemble[] eas)
                            {
                                if (eas != null && eas.Length > 0)
                                {
                                    actor.effectAssembles = eas;
                                    actor.effectParents = eas.Select(ea => ea.Parent).ToArray();
                                    for (int j = 0; j < actor.effectAssembles.Length; j++)
                                    {
                                        NManagerEffect.PlayLobbyEffect(actor.effectAssembles[j], actor.effectParents[j]);
                                    }
                                }
                            }));
                    }
                    else
                    {
                        if (listActors[i].effectAssembles != null)
                        {
                            for (int j = 0; j < listActors[i].effectAssembles.Length; j++)
                            {
                                NManagerEffect.PlayLobbyEffect(listActors[i].effectAssembles[j], listActors[i].effectParents[j]);
                            }
                        }
                    }
                }


                return listActors[i].obj;
            }
        }

        return null;
    }

    /// <summary>
    /// Coroutine that returns early when a matching entry already exists, using the same test as
    /// `Have3DActor`. Otherwise it trims the pool, resolves the prefab from the hero list or else
    /// the monster list, and instantiates it parked under this container. It waits for
    /// `model.Init`, then stores the model inactive and free. Monsters keep `heroInfo` null, so the
    /// Get methods skip avatar and effect handling for them.
    /// </summary>
    public IEnumerator Create3DActor(int actorId, bool canrepeat = false)
    {
        bool haveobj = false;

        for (int i = 0; i < listActors.Count; i++)
        {
            if ((listActors[i].actorId == actorId && !canrepeat) || (listActors[i].actorId == actorId && canrepeat && !listActors[i].isUse) )
            {
                haveobj = true;

                break;
            }
        }

        if (haveobj) yield break;
        CheckCacheActor();

        string sPrefab = string.Empty;
        NMonsterInfo pMonsterInfo = null;
        NHeroInfo pHeroInfo = NGlobal.HeroInfoList[actorId];
        if(pHeroInfo == null)
        {
            pMonsterInfo = NGlobal.MonsterInfoList[actorId];
            sPrefab = pMonsterInfo.ModelPrefab;
        }
        else
        {
            sPrefab = pHeroInfo.ModelPrefab;
        }
        

        GameObject pPrefab = NManagerResources2.LoadStreamingAssetsOne<GameObject>(sPrefab);
        yield return pPrefab;

        GameObject pInstance = Instantiate(pPrefab) as GameObject;
        pInstance.transform.parent = this.gameObject.transform;
        pInstance.transform.localPosition = new Vector3(0, 10000, 0);
        // The pooled object takes the prefab name, without Unity's "(Clone)" suffix.
        pInstance.name = pPrefab.name;

        NModel model = pInstance.GetComponent<NModel>();
        yield return StartCoroutine(model.Init());
        // These three actions get fixed wrap modes, and the added controller shares the model's
        // animation arrays rather than its own.
        model.m_pAnimModes[(int)eAction.ACTION_IDLE_2] = WrapMode.Once;
        model.m_pAnimModes[(int)eAction.ACTION_STAND_2] = WrapMode.Once;
        model.m_pAnimModes[(int)eAction.ACTION_JUMP] = WrapMode.Loop;

        NAnimationController pAnimController = pInstance.AddComponent<NAnimationController>();
        pAnimController.m_pAnims = model.m_pAnims;
        pAnimController.m_pAnimModes = model.m_pAnimModes;
        pAnimController.m_pAnim = model.m_pAnim;

        Actor3DObject obj = new Actor3DObject();
        obj.isUse = false;
        obj.obj = pInstance;
        obj.actorId = actorId;
        obj.obj.SetActive(false);
        obj.model = model;
        obj.heroInfo = pHeroInfo;

        listActors.Add(obj);
    }

    /// <summary>
    /// Returns the first matching actor to the pool: freed, reparented here, parked at local y
    /// 10000 and deactivated. Its effects are stopped and parked but kept, so `Get3DActor` can
    /// replay them.
    /// </summary>
    public void Delete3DActor(GameObject obj)
    {
        for (int i = 0; i < listActors.Count; i++)
        {
            if (listActors[i].obj == obj)
            {
                listActors[i].isUse = false;
                listActors[i].obj.transform.parent = this.gameObject.transform;
                listActors[i].obj.transform.localPosition = new Vector3(0, 10000, 0);
                listActors[i].obj.SetActive(false);

                if (listActors[i].effectAssembles != null)
                {
                    for (int j = 0; j < listActors[i].effectAssembles.Length; j++)
                    {
                        NManagerEffect.StopLobbyEffect(listActors[i].effectAssembles[j]);
                        listActors[i].effectAssembles[j].gameObject.transform.localPosition = new Vector3(0, 10000, 0);
                        listActors[i].effectAssembles[j].gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
                    }
                }

                break;
            }
        }
    }

    /// <summary>
    /// Uses the same match test as the Get methods, so true means a Get call with the same
    /// arguments would find an entry.
    /// </summary>
    public bool Have3DActor(int actorId, bool canrepeat = false)
    {
        for (int i = 0; i < listActors.Count; i++)
        {
            if ((listActors[i].actorId == actorId && !canrepeat) || (listActors[i].actorId == actorId && canrepeat && !listActors[i].isUse))
			{
				return true; 
			}
        }
        return false;
    }
    /// <summary>
    /// Once the pool holds 5 or more entries, every free entry is evicted: its model asset and
    /// cached FBX and textures, its object and its effects. In-use entries stay, so the pool can
    /// remain at 5 or more. Example: 6 entries with 2 in use leave 2.
    /// </summary>
    public void CheckCacheActor()
    {
        if(listActors.Count >= 5)
        {
            for (int i = 0; i < listActors.Count; i++)
            {
                if (!listActors[i].isUse)
                {
                    // Inactive children are included because pooled actors are kept inactive.
                    NModel[] _models = listActors[i].obj.GetComponentsInChildren<NModel>(true);
                    if (_models[0] != null)
                    {
                        _models[0].DestroyAsset();
                        string texturename1 = _models[0].FBXName;
                        List<string> textures = _models[0].Textures;

                        NManagerResources2.ClearCached(texturename1);

                        for (int t = textures.Count -1 ; t >= 0; t--)
                        {
                            NManagerResources2.ClearCached(textures[t]);
                        }
                    }

                    Destroy(listActors[i].obj);

                    if (listActors[i].effectAssembles != null)
                    {
                        for (int j = listActors[i].effectAssembles.Length - 1; j >= 0; j--)
                        {
                            NManagerEffect.CullLobbyEffect(listActors[i].effectAssembles[j]);
                            Destroy(listActors[i].effectAssembles[j].gameObject);
                        }
                    }

                    listActors.RemoveAt(i);
                    // Steps back one index because `RemoveAt` shifts the next entry into slot `i`.
                    i--;
                }
            }

            Resources.UnloadUnusedAssets();
        }        
    }

    #endregion

    #region unity runing

    /// <summary>
    /// Each Unity frame callback is forwarded to the Lua manager only while one exists.
    /// </summary>
    protected virtual void Update()
    {
        if (LuaScriptMgr.Instance != null)
        {
            LuaScriptMgr.Instance.Update();
        }
    }
    protected virtual void LateUpdate()
    {
        if (LuaScriptMgr.Instance != null)
        {
            LuaScriptMgr.Instance.LateUpate();
        }
    }
    protected virtual void FixedUpdate()
    {
        if (LuaScriptMgr.Instance != null)
        {
            LuaScriptMgr.Instance.FixedUpdate();
        }
    }

    #endregion
}
