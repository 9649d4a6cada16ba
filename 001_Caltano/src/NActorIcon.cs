/*
 * Drives an actor icon widget made of a hero texture, a quality frame, a level label and a star
 * display. The int-based overloads look up card data in the global tables and pass it to the
 * virtual SetActorInfo(string, int, int, int). That method caches the values in the public fields
 * and then updates each widget. Gray display is delegated to an optional NEventShader. OnPress
 * alternates between the two drag delegates, and OnClick calls the click delegate, which can also
 * be set from Lua.
 */
using UnityEngine;
using System.Collections.Generic;

public class NActorIcon : MonoBehaviour
{
   [NoToLua]
    public UITexture iconSprite;

   [NoToLua]
    public NEventShader shaderGray;

   [NoToLua]
    public UISprite iconQuality;
   
   [NoToLua]
    public UILabel level;

   [NoToLua]
    public GameObject[] stars;
   
   [NoToLua]
    public UIGrid starGrid;
	
	[NoToLua]
	public UISprite starSprite;
   
   /// <summary>
   /// Indexed by star count minus one, so entry 0 is the cell width for one star; a count with no
   /// entry leaves the grid's width unchanged.
   /// </summary>
   [NoToLua]
    public List<float> m_starCellWidth;

   [HideInInspector]
   [NoToLua]
    public string iconname;
   
   [NoToLua]
   [HideInInspector]
    public int qualityvalue;
   
   [NoToLua]
   [HideInInspector]
    public int starcountvalue;
   
   [HideInInspector]
   [NoToLua]
    public int levelvalue;
	
	protected ActorIconDelegate gradStart;
	protected ActorIconDelegate gradEnd;
	protected ActorIconDelegate click;
	
	/// <summary>
	/// Flips on every parameterless OnPress call, so successive calls alternate between gradStart
	/// and gradEnd.
	/// </summary>
	private bool isstart = false;

	public string Level {
		get
		{
			return level.text;
		}
		set
		{
			level.text = value;
		}
	}
	
	public bool BoxEnable
	{
		get 
		{
			return this.gameObject.collider.enabled;
		}
		set 
		{
			// Setting is ignored when the object has no collider.
			if(this.gameObject.collider != null)
				this.gameObject.collider.enabled = value;
		}
	}
	
    public void SetHeroListActorInfo(int actorId)
    {
        NHeroInfo heroListInfo = NGlobal.HeroInfoList[actorId];
        NSysActor sysActorInfo = NGlobal.SysActorList[actorId];
        // Hero-list icons always use quality 10 and the default star count; level is left at 0, so
        // the level label is hidden.
        SetActorInfo(heroListInfo.UIIcon, 10, sysActorInfo.DefaultStar);
    }

    public void GetActorInfoByCustom(int actorId, int quality, int star, int lv)
    {
        NHeroInfo heroListInfo = NGlobal.HeroInfoList[actorId];
        SetActorInfo(heroListInfo.UIIcon, quality, star, lv);
    }

    public string SetHeroName(int actorId)
    {
        string name = string.Empty;
        NHeroInfo heroListInfo = NGlobal.HeroInfoList[actorId];
        name = heroListInfo.Name;
        return name;
    }

	public void SetActorInfoById(int Id)
    {
		var info = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfoById(Id);
		if( info != null )
		{
			NHeroInfo heroListInfo = NGlobal.HeroInfoList[info.ActorId];
        	SetActorInfo(heroListInfo.UIIcon, info.Quality, info.Star, info.Level);
		}
	}
    public void SetActorInfo(int actorId)
    {
        // Priority is owned card (full quality, star and level), then wanted card (quality 10, its
        // star, no level), then the system defaults for actorId.
        var info = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(actorId);
        var winfo = NGlobal.MActor.CardInfoPackage.GetWantedCardInfo(actorId);
        if (info != null)
        {
            NHeroInfo heroListInfo = NGlobal.HeroInfoList[info.ActorId];
            SetActorInfo(heroListInfo.UIIcon, info.Quality, info.Star, info.Level);
        }
        else if (winfo != null)
        {
            NHeroInfo heroListInfo = NGlobal.HeroInfoList[winfo.ActorId];
            SetActorInfo(heroListInfo.UIIcon, 10, winfo.Star);
        }
        else
        {
            NHeroInfo heroListInfo = NGlobal.HeroInfoList[actorId];
            NSysActor sysActorInfo = NGlobal.SysActorList[actorId];
            SetActorInfo(heroListInfo.UIIcon, 10, sysActorInfo.DefaultStar);
        }
    }

    /// <summary>
    /// The public fields are written first so that overrides and later readers see the values being
    /// shown.
    /// </summary>
    public virtual void SetActorInfo(string iconname, int quality, int starcount, int lv = 0)
    {
        this.iconname = iconname;
        this.qualityvalue = quality;
        this.starcountvalue = starcount;
        this.levelvalue = lv;
		iconSprite.mainTexture = NManagerGame.LoadHeroIcon(iconname);
        iconQuality.spriteName = NManagerGame.QualityNameByInt(quality);

        if (level != null)
        {
            // A level of 0 or less hides the label by clearing its text and setting alpha to 0,
            // rather than by deactivating it.
            if (lv > 0)
            {
                level.text = lv.ToString();
                level.alpha = 1f;
            }
            else
            {
                level.text = string.Empty;
                level.alpha = 0f;
            }
        }

		// A single star sprite takes precedence over the grid; its name is built from the count,
		// so 3 gives "star3", and it is pinned at y -45.
		if(starSprite != null)
		{
			starSprite.transform.localPosition = new Vector3(0f, -45f, 0f);
			starSprite.spriteName = string.Format("star{0}", starcount);
			
		}
		else if (starGrid != null)
        {
            // Activates the first starcount objects; for example, 3 stars with 5 objects leaves
            // indices 0 to 2 on and 3 to 4 off.
            for (var i = 0; i < stars.Length; i++)
		    {
		        var isactive = i < starcount ? true : false;
		        stars[i].SetActive(isactive);
		    }
            // Bounds check on starcount - 1: a count of 0 gives -1 and is skipped, as is any count
            // above the width list's size.
            if (starcount - 1 < m_starCellWidth.Count && (starcount - 1) >= 0)
            {
                starGrid.cellWidth = m_starCellWidth[starcount - 1];
            }
		    starGrid.Reposition();
        }
        
    }
	
    public bool IsGray
    {
        get
        {
            // Reads false and ignores writes when no gray shader is assigned.
            if (this.shaderGray == null) 
            {
                return false;
            }
            return shaderGray.IsGray;
        }
        set
        {
            if(this.shaderGray != null)
            {
                shaderGray.IsGray = value;
            }
        }
    }

    public void SetIconShader(bool _isGray)
    {
        IsGray = _isGray;
    }
    
    public void SetQuality(string name)
    {
        iconQuality.spriteName = name;
    }
	
	public void SetGradDelegate(ActorIconDelegate start, ActorIconDelegate end)
	{
		gradStart = start;
		gradEnd = end;
	}
	
	public void SetClickDelegate(ActorIconDelegate onclick)
	{
		click = onclick;
	}

    public void SetClickLuaFunction(LuaInterface.LuaFunction luafunction)
    {
        // Wraps the Lua function in a delegate and replaces any click delegate set earlier.
        SetClickDelegate(() => { luafunction.Call(); });
    }
	
	protected void OnPress()
	{
		if(!isstart)
		{
			isstart = true;
			if(gradStart != null)
				gradStart();
		}
		else
		{
			isstart = false;
			if(gradEnd != null)
				gradEnd();
		}
	}
	
	/// <summary>
	/// Virtual so that subclasses can add behavior such as sound or click suppression.
	/// </summary>
	protected virtual void OnClick()
	{
		if(click != null)
			click();
	}
}
