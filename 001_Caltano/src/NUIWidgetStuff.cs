/*
 * Draws an item cell with an icon texture, a quality frame, a count label, ghost stone and chip
 * flags, and rune stars. It is filled by item id through SetItemId or SetItem, or from a StuffInfo
 * through SetData. Both paths look up NSysItemInfo and apply the same type rules. Stones and chips
 * flip their icons to Fragment. Stones use the quality 3 frame, and chips use their quality
 * divided by 10. SetItemId records isstone and ischip, which SetQuality and SetActiveFlag read
 * later. Press, drag and scroll are forwarded to an optional UIDragScrollView so the cell can
 * scroll its list.
 */
using System;



using com.norbelio.common.proto.client;
using UnityEngine;

public sealed class NUIWidgetStuff : NUIWidgetItem
{
    /// <summary>
    /// When assigned, this receives the cell's input so the enclosing list scrolls; it is set from
    /// outside through DragScrollView.
    /// </summary>
    private UIDragScrollView m_dragScrollView;
    public UITexture m_pIcon;
    public UISprite m_pQuality;
    public UILabel m_pCount;
    public UnityEngine.GameObject m_FlagIcon;
	public UnityEngine.GameObject m_ChipIcon;
	public UnityEngine.GameObject[] runeStar;
	public UIGrid starGrid;
    public NEventShader m_shader;


	/// <summary>
	/// Written only by SetItemId; SetData leaves both flags unchanged.
	/// </summary>
	private bool isstone=false;
	private bool ischip = false;
	
    #region DataAndFunction

    private com.norbelio.common.proto.client.StuffInfo m_pSStuffInfo;

    public UIDragScrollView DragScrollView
    {
        get { return m_dragScrollView; }
        set { m_dragScrollView = value; }
    }

    /// <summary>
    /// Returns 0 until SetData has stored a StuffInfo.
    /// </summary>
    public int Id
    {
        get
        {
            if (m_pSStuffInfo != null)
            {
                return m_pSStuffInfo.Id;
            }
            return 0;
        }
    }

    #endregion

    #region Function

   
	public void SetActive(bool bActive)
    {
        gameObject.SetActive(bActive);
    }
    

    /// <summary>
    /// Returns the Name of the item with this id, looked up in NGlobal.SysItemInfoList.
    /// </summary>
    public string SetItemName(int itemId)
    {
        string returnText = string.Empty;
        NSysItemInfo iteminfo = NGlobal.SysItemInfoList[itemId];
        returnText = iteminfo.Name;
        return returnText;
    }

    /// <summary>
    /// Does nothing when no shader is assigned.
    /// </summary>
    public void SetIconShader(bool _isGray)
    {
        if (m_shader == null)
        {
            return;
        }
        m_shader.IsGray = _isGray;
    }

    public void SetQuality(string name)
    {
        // The c2bgq1 frame becomes c2bgq1_1 when the last SetItemId item was a ghost stone; every
        // other name is applied unchanged.
        if(name == "c2bgq1")
        {
            if(isstone)
            {
                m_pQuality.spriteName = "c2bgq1_1";
            }
            else
            {
                m_pQuality.spriteName = name;
            }
        }
        else
        {
            m_pQuality.spriteName = name;
        }
    }

    public void SetCountColor(Color color)
    {
        m_pCount.color = color;
    }

    /// <summary>
    /// Always uses the large frame. A count of 3 shows "x3", and zero or a negative count blanks
    /// the label.
    /// </summary>
    public void SetItemId(int itemId,int cout)
    {
        SetItemId(itemId,false);
        if (cout > 0)
            m_pCount.text = string.Format("x{0}", cout);
        else
            m_pCount.text = string.Empty;
    }

    public void SetItemCount(int count)
    {
        if (count > 0)
        {
            m_pCount.text = string.Format("x{0}", count);
        }
        else
        {
            m_pCount.text = string.Empty;
        }
	}

    /// <summary>
    /// Unlike SetItemCount, zero is shown as "x0".
    /// </summary>
    public void SetItemCountText(int count)
    {
        m_pCount.text = string.Format("x{0}", count);
    }

    public void SetItem(int itemid,bool isLittle = false)
    {        
        // The returned name is not used here; only SetItemId changes the cell.
        SetItemName(itemid);
        SetItemId(itemid, isLittle);
    }

    [NoToLua]
    public void SetItemId(int itemid,bool isLittle = false)
    {
        // If the lookup yields null, the cell and the isstone and ischip flags keep their previous
        // state.
        NSysItemInfo info = NGlobal.SysItemInfoList[itemid];
        if (info != null)
        {
			isstone = info.ItemType.Equals(EItemType.EST_GhostStone);
			ischip = info.ItemType.Equals(EItemType.EST_Chip);
			bool isrune = info.ItemType.Equals(EItemType.EST_CheckupedRune);
			if(isrune)
			{
				if(runeStar.Length > 0 && starGrid != null)
				{
					for(int i = 0; i < runeStar.Length; i++)
					{
						int num = info.RuneStar;
						// The first RuneStar stars are turned on. With 5 star objects and RuneStar
						// 3, indexes 0 to 2 are shown and 3 to 4 hidden, and Reposition lays out
						// the visible ones.
						if( num > 0 && i <= num -1)
						{
							runeStar[i].SetActive(true);

						}
						else
						{
							runeStar[i].SetActive(false);
						}
					}
					starGrid.Reposition();
				}

	
			}
			else
			{
				// Non-rune items hide every star so a reused cell does not keep stars from an
				// earlier rune.
				if(runeStar.Length > 0 && starGrid != null )
				{
					for(int i = 0; i < runeStar.Length; i++)
					{
						runeStar[i].SetActive(false);
					}
				}
			}
			if(isstone)
			{
				// Ghost stones load their texture through LoadHeroIcon, and every other item loads
				// through LoadStuffIcon.
				m_pIcon.mainTexture = NManagerGame.LoadHeroIcon(info.ResourceName);
			}
			else
			{
				m_pIcon.mainTexture = NManagerGame.LoadStuffIcon(info.ResourceName);
			}
			
			if (isLittle)
			{
				m_pQuality.spriteName = NManagerGame.LittleQualityNameByInt(info.Quality);
			}
			else
			{
				m_pQuality.spriteName = NManagerGame.QualityNameByInt(info.Quality);
			}
            // The count is cleared here; the SetItemId overload that takes a count sets it
            // afterwards.
            m_pCount.text = string.Empty;
            m_FlagIcon.SetActive(isstone);
			m_ChipIcon.SetActive(ischip);
			// Large frames are overridden: a stone uses quality 3, and a chip uses its quality
			// divided by 10, so 42 gives 4. Little frames keep the item's own quality.
			if(isstone)
			{
				m_pIcon.flip = UITexture.Flip.Fragment;
				if(!isLittle)
				{
					m_pQuality.spriteName = NManagerGame.QualityNameByInt(3);
				}
			}
			else if(ischip)
			{
				m_pIcon.flip = UITexture.Flip.Fragment;
				if (!isLittle)
				{
					m_pQuality.spriteName = NManagerGame.QualityNameByInt(info.Quality/10);
				}
			}
			else
			{
				m_pIcon.flip = UITexture.Flip.Nothing;
			}
        }
    }


	/// <summary>
	/// The stone flag is shown only when requested and when the last SetItemId item was a ghost
	/// stone.
	/// </summary>
	public void SetActiveFlag(bool isactive)
	{
		if(!isactive)
		{
			m_FlagIcon.SetActive(false);
		}
		else
		{
			m_FlagIcon.SetActive(isstone);
		}
	}

    [NoToLua]
    public override void SetData(params object[] pData)
    {
        base.SetData(pData);

        // pData[0] must be a StuffInfo, since its ItemId is read without a null check.
        m_pSStuffInfo = pData[0] as com.norbelio.common.proto.client.StuffInfo;
        NSysItemInfo info = NGlobal.SysItemInfoList[m_pSStuffInfo.ItemId];
        if (info != null)
        {
            var isrune = info.ItemType.Equals(EItemType.EST_CheckupedRune);
            // This path always loads through LoadStuffIcon and uses the large frame, and it always
            // shows the count, even 0.
            m_pIcon.mainTexture = NManagerGame.LoadStuffIcon(info.ResourceName);
            m_pQuality.spriteName = NManagerGame.QualityNameByInt(info.Quality);
            m_FlagIcon.SetActive(info.ItemType.Equals(EItemType.EST_GhostStone));
            m_ChipIcon.SetActive(info.ItemType.Equals(EItemType.EST_Chip));
            m_pCount.text = string.Format("x{0}", m_pSStuffInfo.Count);
            if(isrune)
            {
                if(runeStar.Length > 0 && starGrid != null)
                {
                    for(int i = 0; i < runeStar.Length; i++)
                    {
                        int num = info.RuneStar;
                        if( num > 0 && i <= num -1)
                        {
                            runeStar[i].SetActive(true);
                        }
                        else
                        {
                            runeStar[i].SetActive(false);
                        }
                    }
                    starGrid.Reposition();
                }
            }
            else
            {
                if(runeStar.Length > 0 && starGrid != null )
                {
                    for(int i = 0; i < runeStar.Length; i++)
                    {
                        runeStar[i].SetActive(false);
                    }
                }
            }
            if (info.ItemType.Equals(EItemType.EST_GhostStone))
            {
                m_pIcon.flip = UITexture.Flip.Fragment;
                m_pQuality.spriteName = NManagerGame.QualityNameByInt(3);
            }else if(info.ItemType.Equals(EItemType.EST_Chip))
            {
                m_pIcon.flip = UITexture.Flip.Fragment;
                m_pQuality.spriteName = NManagerGame.QualityNameByInt(info.Quality/10);
            }
            else
            {
                m_pIcon.flip = UITexture.Flip.Nothing;
            }
        }
        else
        {
            // The missing item id is logged, and the cell keeps its previous visuals.
            NDebug.LogError("StuffInfoList.SetData is wrong! {0} is null!", m_pSStuffInfo.ItemId);
        }
    }

    /// <summary>
    /// Each input handler runs the base handling first, then forwards to the drag scroll view when
    /// one is set.
    /// </summary>
    protected override void OnPress(bool pressed)
    {
        base.OnPress(pressed);
        if(DragScrollView != null)
        {
            DragScrollView.OnPress(pressed);
        }
    }

    protected override void OnDrag(Vector2 delta)
    {
        base.OnDrag(delta);

        if(DragScrollView != null)
        {
            DragScrollView.OnDrag(delta);
        }
    }

    protected override void OnScroll(float delta)
    {
        base.OnScroll(delta);
        if(DragScrollView != null)
        {
            DragScrollView.OnScroll(delta);
        }
    }
	/// <summary>
	/// Editor context-menu helper. It finds the chip_flag and stone_flag objects in the scene by
	/// name, places each at (18, 19, 0) and mirrors its child sprite horizontally.
	/// </summary>
	[ContextMenu("SetStuff")]
	private void SetStuff()
    {
        var chip = GameObject.Find("chip_flag");
        chip.transform.localPosition = new Vector3(18, 19, 0);
        UISprite _sprite = chip.GetComponentInChildren<UISprite>();
        _sprite.flip = UISprite.Flip.Horizontally;
        GameObject _obj = GameObject.Find("stone_flag");
        _obj.transform.localPosition = new Vector3(18, 19, 0);
        _sprite = _obj.GetComponentInChildren<UISprite>();
        _sprite.flip = UISprite.Flip.Horizontally;
    }
    #endregion
}
