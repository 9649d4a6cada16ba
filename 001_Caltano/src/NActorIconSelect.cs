/*
 * Implements a selectable actor icon for a selection list. Two bit-flag sets, gray state and slot
 * state, drive the gray shader and the state queries. Update animates the icon into place or out
 * with a fade after StartMove. A long press opens an info panel that is created once and kept on
 * the shared UISelectActor. Press, drag and scroll events are forwarded to an optional
 * UIDragScrollView so the list still scrolls when dragged on an icon.
 */
using UnityEngine;

public class NActorIconSelect : NActorIcon
{
    /// <summary>
    /// 冻结状态代码 
    /// </summary>
	private int _gray_state = 0;
    /// <summary>
    /// 武将装备栏状态代码
    /// </summary>
	private int _actorSlotState = 2;
	public GameObject select;

	public GameObject forbiddenSprite;

	public Transform parent;
	public UISlider bloodSlider;
	public UISlider powerSlider;
	public GameObject powerOk;
	public UIWidget widget;

    public GameObject bgGroup;
    public UILabel labelName;
    public UILabel labelGold;

    public GameObject iceGroup;
    public ParticleSystem iceEffect;
    public NEventShader frameGrayShader;
    /// <summary>
    /// -1 means idle, 0 means moving in, and any other value passed to StartMove animates as moving
    /// out.
    /// </summary>
    int type = -1;
    Vector3 targetPos;
    Vector3 startPos;
    float moveTime;
    float curTime;
    [HideInInspector]
	public UIDragScrollView m_pUIDragScrollView = null;
	[HideInInspector]
	public UISelectActor m_selectActor = null;
    bool canshow;
    bool isshow;
    bool noclick;
	
	[HideInInspector]
	public int actorId = -1;

    public bool showInfo = true;

	public int grayState
	{
        get { return _gray_state; }
        set
        {
            _gray_state = value;
            // Every write goes through IsGray, so clearing the last flag restores color.
            if (value == 0)
            {
                IsGray = false;
            }
            else
            {
                IsGray = true;
            }
        }
	}

    public int actorSlotState
    {
        get { return _actorSlotState; }
        set { _actorSlotState = value; }
    }

    void Start()
    {
        targetPos = Vector3.zero;
    }

    void Update() 
    {
        if(type != -1) 
        {
            // Vector3.Lerp clamps r to 1, so overshooting on the final frame is harmless.
            if(curTime <= moveTime)
            {
                curTime += Time.deltaTime;
                float r = curTime / moveTime;
                Vector3 pos = Vector3.zero;
                if(type == 0) 
                {
                    pos = Vector3.Lerp(startPos, targetPos, r);
                }
                else if(type == 1) 
                {
                    pos = Vector3.Lerp(targetPos, startPos, r);
                    // The fade runs at twice the speed of the move: with moveTime 0.45, at curTime
                    // 0.225 r is 0.5 and alpha is already 0.
                    float a = 1.0f - r * 2.0f;
                    a = Mathf.Max(0.0f, a);
                    SetAlpha(a);
                }
                pos.z = 0;
                transform.localPosition = pos;
            }
            else 
            {
                // Once the move finishes, moving in re-enables the collider and moving out
                // deactivates the object. Both cases return to idle at local zero.
                if(type == 0) 
                {
                    gameObject.collider.enabled = true;
                }
                else if(type == 1)
                {
                    gameObject.SetActive(false);
                }
                type = -1;
                curTime = 0.0f;
                transform.localPosition = Vector3.zero;
            }
        }
    }

    public void SetPower(float power) 
	{
		powerSlider.value = power;
		// The ready marker appears only when power reaches 1.0 or more.
		powerOk.SetActive(power >= 1.0f);
	}

	/// <summary>
	/// t of 0 moves in over 0.15 s. Any other value disables the collider and moves out over 0.45
	/// s.
	/// </summary>
	public void StartMove(int t, Transform start) 
	{
		type = t;
		if(type == 0) 
		{
			gameObject.SetActive(true);
            SetAlpha(1);
			moveTime = 0.15f;
		}
        else
        {
			gameObject.collider.enabled = false;
			moveTime = 0.45f;
		}
		// Setting Transform.parent keeps the world position, so after these steps startPos is the
		// start transform's origin expressed in the parent's local space.
		transform.parent = start;
		transform.localPosition = Vector3.zero;
		transform.parent = parent;
		startPos = transform.localPosition;
		if(type == 0) 
		{
			// Moving in starts at startPos and lerps to zero; moving out starts at zero and lerps
			// to startPos.
			transform.localPosition = startPos;
		}
        else
        {
			transform.localPosition = Vector3.zero;
		}
		curTime = 0.0f;
	}
	
	public void ResetState()
	{
		type = -1;
		transform.localPosition = Vector3.zero;
		SetAlpha(1);
	}
	
	/// <summary>
	/// No-op when no widget is assigned.
	/// </summary>
	void SetAlpha(float alpha) 
    {
		if (widget != null)
			widget.alpha = alpha;
	}
	
	public void SetSelect(bool isselect) 
    {
		select.SetActive(isselect);
		// Selection is tracked only in the slot flags; the gray flags are untouched, and the
		// shader is color-grayed directly.
		SetSlotState(EActorSlotState.SELECTED, isselect);
        shaderGray.IsColorGray = isselect;
	}
    /// <summary>
    /// 添加武将状态码
    /// </summary>
    /// <param name="estate"></param>
    private void AddGrayState(EIconGrayState estate)
    {
        // The grayState setter refreshes IsGray. Every current gray bit is then OR-ed into the
        // slot state, followed by the estate value cast to a slot flag.
        grayState |= (int)estate;
        actorSlotState |= grayState;
        AddSlotState((EActorSlotState)estate);
    }

    private void ClearGrayState(EIconGrayState estate)
    {
        // Clears only this bit and its cast slot flag; gray bits copied into the slot state for
        // other states stay set.
        grayState &= ~(int)estate;
        ClearSlotState((EActorSlotState)estate);
    }

    /// <summary>
    /// 设置武将装备栏状态代码
    /// </summary>
    /// <param name="estate"></param>
    /// <param name="setorclear"></param>
    private void SetGrayState(EIconGrayState estate, bool setorclear)
    {
        if (setorclear)
        {
            AddGrayState(estate);
        }
        else
        {
            ClearGrayState(estate);
        }
    }

    private bool InGrayState(EIconGrayState estate)
    {
        return ((grayState & (int)estate) != 0);
    }

    /// <summary>
    /// 添加武将状态码
    /// </summary>
    /// <param name="estate"></param>
    private void AddSlotState(EActorSlotState estate)
    {
        actorSlotState |= (int)estate;
    }
    /// <summary>
    /// 去掉武将状态码
    /// </summary>
    /// <param name="estate"></param>
    private void ClearSlotState(EActorSlotState estate)
    {
        actorSlotState &= ~(int)estate;
    }
    /// <summary>
    /// 设置武将装备栏状态代码
    /// </summary>
    /// <param name="estate"></param>
    /// <param name="bset"></param>
    private void SetSlotState(EActorSlotState estate, bool bset)
    {
        if (bset)
        {
            AddSlotState(estate);
        }
        else
        {
            ClearSlotState(estate);
        }
    }

    private bool InSlotState(EActorSlotState estate)
    {
        return ((actorSlotState & (int)estate) != 0);
    }
	
	public bool IsDead()
	{
        return InGrayState(EIconGrayState.EIGS_DEAD);
	}
	
	public void SetDead(bool isdead)
	{
        SetGrayState(EIconGrayState.EIGS_DEAD, isdead);
        // Death hides the power indicators; clearing death does not show them again.
        if (isdead)
        {
            powerOk.SetActive(false);
            powerSlider.gameObject.SetActive(false);
        }
	}

    public bool IsFreeze()
    {
        return InGrayState(EIconGrayState.EIGS_FREEZE);
    }

    public void SetFreezeState(bool isfreeze)
    {
        SetGrayState(EIconGrayState.EIGS_FREEZE, isfreeze);
        iceGroup.SetActive(isfreeze);
    }
	
	public bool IsForbidden()
	{
        return InSlotState(EActorSlotState.FORBIDDEN);
	}
	
	public void SetForbiddenState(bool forbidden)
	{
		// Forbidden is recorded in both flag sets. The quality frame is replaced with a fixed
		// sprite and is not restored when forbidden is cleared.
		SetGrayState(EIconGrayState.EIGS_FORBIDDEN, forbidden);
        SetSlotState(EActorSlotState.FORBIDDEN, forbidden);

        if (forbidden == true)
        {
            iconQuality.spriteName = "c2bgq1";
        }
		forbiddenSprite.SetActive(forbidden);
		// The power slider is hidden when forbidden and is left as it was when forbidden is
		// cleared.
		if (forbidden)
			powerSlider.gameObject.SetActive(!forbidden);
	}

    public bool IsSelect()
    {
        return InSlotState(EActorSlotState.SELECTED);
    }

    public void SelectAnimation()
    {
        if (animation != null)
        {
            animation.Play("ActorIconSelect");
        }
    }
	
	protected override void OnClick()
	{
        // noclick is set by ShowInfo, so the click that ends a long press is swallowed once.
        if (noclick)
        {
            noclick = false;
            return;
        }
		if(click != null)
        {
            NManagerSoundEffect.Instance.PlaySound("heroput_ondown");
            click();
        }
	}

    // boss的icon不允许出现显示信息cell
    protected void OnPress(bool pressed)
    {
        if (showInfo == false)
        {
            return;
        }
        // The info panel is created on first use and kept on the shared m_selectActor, so every
        // icon reuses it; m_selectActor must be set whenever showInfo is true.
        if (m_selectActor.actorInfoPanel == null && m_selectActor.heroInfo == null)
        {
            string path = "UI/Lobby/Widget/PlayerInfoGroup";
            GameObject obj = NManagerResources2.LoadOne<GameObject>(path);
            obj = Instantiate(obj) as GameObject;
            obj.transform.parent = m_selectActor.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(0f, 88f, 0f);            
            m_selectActor.actorInfoPanel = obj.GetComponent<UIPanel>();
            m_selectActor.actorInfoPanel.alpha = 0f;
            // Both the panel depth and its starting render queue are set 80 above the parent
            // panel's queue so that the panel draws over the list.
            int panelrenderq = m_selectActor.GetComponent<UIPanel>().startingRenderQueue + 80;
            m_selectActor.actorInfoPanel.renderQueue = UIPanel.RenderQueue.StartAt;
            m_selectActor.actorInfoPanel.depth = panelrenderq;
            m_selectActor.actorInfoPanel.startingRenderQueue = m_selectActor.GetComponent<UIPanel>().startingRenderQueue + 80;
            m_selectActor.heroInfo = obj.GetComponentInChildren<NPlayerInfoGroup>();
        }
        canshow = pressed;
        // Holding the press for 0.5 s shows the info, and releasing earlier cancels it.
        // CancelInvoke with no arguments cancels every pending Invoke on this component.
        if (canshow)
        {
            Invoke("ShowInfo", 0.5f);
        }
        else
        {
            isshow = false;
            CancelInvoke();
            m_selectActor.actorInfoPanel.alpha = 0f;
        }

        // Forwarding the press keeps the scroll view responsive when dragging starts on an icon.
        if (m_pUIDragScrollView != null)
        {    
            m_pUIDragScrollView.OnPress(pressed);
        }
    }
    // boss的icon不允许出现显示信息cell
    protected void OnDrag(Vector2 delta)
    {
        if (showInfo == false)
            return;
        // Once the info is showing, drags are swallowed and are not forwarded to the scroll view.
        if (isshow)
        {
            return;
        }   
        // A drag before the 0.5 s delay cancels the pending info and hides the panel.
        if (canshow)
        {
            isshow = false;
            CancelInvoke();
            m_selectActor.actorInfoPanel.alpha = 0f;
        }
        if (m_pUIDragScrollView != null)
        {
            m_pUIDragScrollView.OnDrag(delta);
        }
    }
    // boss的icon不允许出现显示信息cell
    protected void OnScroll(float delta)
    {
        if (showInfo == false)
            return;
        if (m_pUIDragScrollView != null)
        {
            m_pUIDragScrollView.OnScroll(delta);
        }
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the long press.
    /// </summary>
    protected void ShowInfo()
    {
        isshow = true;
        noclick = true;
        m_selectActor.actorInfoPanel.alpha = 1f;
        m_selectActor.heroInfo.SetActor(actorId);
    }
}
