/*
 * Drives one hero portrait item: its icon, star row, quality frame, selection highlight and a
 * skill-charge meter. ChangeSkillCd is the central input. Each assignment updates the slider and
 * the percentage label. While isguide is set, it also latches isskillok once the charge reaches 1
 * and plays the ready sound and effects. SetCurrentState reads the stored charge and that latch to
 * pick selected or unselected visuals, so it reflects the last value assigned. UseSkill and
 * SyncSkill both call NGlobal.MPhase.PrepareActorASkill with CurrentItemIndex and switch between
 * the go and ready markers according to its result.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using TouchScript.Gestures;
using com.norbelio.common.proto;

public class NPlayerItem: MonoBehaviour
{
	public UITexture playericon;
	public GameObject quality_Rect;
	public GameObject curSelect_Rect;
	public GameObject showNamePanel;
	public UILabel lineNameStr;
	
	public GameObject particleObj;
	public GameObject particleObj2;
	public GameObject particleObj3;
	public GameObject particleObj4;
	
	public ParticleSystem heroRectAwayShow;
	
	public ParticleSystem lightNotUseSkill;
	public ParticleSystem rectAwayShow;
	public ParticleSystem rectNotUseSkill;
	public GameObject heroOk;
	public GameObject heroOkAnimation;
	public GameObject heroOkAnimationAll;
	public GameObject heroGo;
	public UISlider skillCd;
	public Animation skillCdAni;
	public UILabel skillProgress;
	public GameObject[] stars;
	
	/// <summary>
	/// Grid cell widths indexed by star count minus one; see SetPlayerIcon.
	/// </summary>
	public List<float> m_starCellWidth;
	
	public UIGrid starGrid;
	
	/// <summary>
	/// Set when the charge reaches 1 under isguide and cleared when it drops back below 1. It gates
	/// UseSkill and the ready effects in SetCurrentState.
	/// </summary>
	private bool isskillok = false;
	
	/// <summary>
	/// Last charge value that restarted the HeroSkillBG animation; it only updates while it is
	/// below 1.
	/// </summary>
	private float oldValue = 0;
	
	private int m_curItemIndex;
	
	private int m_curIndex = 0;

	public int CurrentItemIndex
	{
		get{
			return m_curItemIndex;
		}
		set{
			m_curItemIndex = value;
		}
	}
	
	public int CurrentHeroIndex {
		get{
			return m_curIndex;
		}
		set{
			m_curIndex = value;
		}
	}
	
	public void SetPlayerIcon(string res,int starcount)
	{
		playericon.mainTexture= NManagerGame.LoadHeroIcon(res);

		for(int i=0;i<stars.Length;i++){
			stars[i].SetActive (false);
		}
		for(int i=0;i<stars.Length;i++){
			// Shows the first starcount stars. For example, starcount 2 with five stars leaves
			// stars 0 and 1 active.
			bool active = i < starcount;
			stars[i].SetActive (active);
		}
		// starcount 3 uses m_starCellWidth[2]. A count of zero, a negative count or one past the
		// list keeps the current width, and Reposition runs either way.
		if(starcount -1 < m_starCellWidth.Count && starcount -1>=0){
			starGrid.cellWidth = m_starCellWidth[starcount -1];
		}
		starGrid.Reposition();
		
	}
	
	public void SetQuality_Rect(int q)
	{
		quality_Rect.GetComponent<UISprite>().spriteName = NManagerGame.QualityNameByInt(q);
	}
	
	/// <summary>
	/// Starts true, so the charge setter's sound, animation and latch run until
	/// SetGuideState(false) is called.
	/// </summary>
	private bool isguide = true;
	public void SetGuideState(bool state){
		skillCd.gameObject.SetActive(state);
		isguide = state;
		if(isguide){
			// Reassigning the stored charge re-runs the setter now that isguide is true, so the
			// ready marker, latch and sound catch up with the current value before the state
			// refresh.
			ChangeSkillCd = ChangeSkillCd;
			
			SetCurrentState(state);
		}
	}
	
	public void SetCurrentState(bool isShow){	
		if(curSelect_Rect!=null){
			curSelect_Rect.SetActive(isShow);
		}
		
		if(heroRectAwayShow!=null){
			heroRectAwayShow.Play();
		}
		
		if(isShow)
		{
			// When selected, the percentage label is hidden and the ready animation loops once the
			// charge is full, and the item is scaled up by 10%.
			skillProgress.gameObject.SetActive(m_changeskillcd< 1);
			heroOkAnimation.SetActive(m_changeskillcd >= 1);
			if(m_changeskillcd >= 1){
				heroOkAnimationAll.animation.Play("HeroHeadSkillOK");
			}else{
				heroOkAnimationAll.animation.Stop();
			}
			transform.localScale=new Vector3(1.1f,1.1f,1.0f);
		}
		else
		{
			heroOkAnimation.SetActive(false);
			heroOkAnimationAll.animation.Stop();
			skillProgress.gameObject.SetActive(true);
			transform.localScale=new Vector3(1.0f,1.0f,1.0f);
		}
		// With isguide off the method stops here and leaves the skill-ready particles as they are.
		if(!isguide) return;
		
		// Ready effects play only while this item is both selected and latched ready; every other
		// case stops and hides them along with the go marker.
		if(isskillok && isShow){
			if(rectAwayShow!=null){
				rectAwayShow.gameObject.SetActive(true);
				rectAwayShow.Play();
			}
			
			if(lightNotUseSkill!=null){
				lightNotUseSkill.gameObject.SetActive(true);
				lightNotUseSkill.Play();
			}
			
			if(rectNotUseSkill!=null){
				rectNotUseSkill.gameObject.SetActive(true);
				rectNotUseSkill.Play();
			}
			
		}else{
			if(rectAwayShow!=null){
				rectAwayShow.gameObject.SetActive(false);
				rectAwayShow.Stop();	
			}
			
			if(lightNotUseSkill!=null){
				lightNotUseSkill.gameObject.SetActive(false);
				lightNotUseSkill.Stop();	
			}
			
			if(rectNotUseSkill!=null){
				rectNotUseSkill.gameObject.SetActive(false);
				rectNotUseSkill.Stop();	
			}
			heroGo.SetActive(false);
		}
		
	}
	
	public void SetLineForName(string nameStr){
		if(nameStr!=string.Empty){
			showNamePanel.SetActive(true);
		}else{
			showNamePanel.SetActive(false);
		}
		lineNameStr.text = nameStr;
	}
	
	public void SetLineNameColor(int index){
		lineNameStr.color =  NConstValue.gameColor[index];
	}
	
	private float m_changeskillcd;
	
	public float ChangeSkillCd {
		get {
			return m_changeskillcd;
		}
		set{
			// A full charge (1 or more) empties the slider; otherwise the fraction fills it. The
			// label truncates to a whole percent, so 0.457 gives "45%" and 1.2 gives "120%".
			var result = value >=1 ;
			if(result){
				skillCd.value=0;
			}else{
			    skillCd.value = value;
			}
			var showcd = (int)(value*100);
						
			skillProgress.text = string.Format("{0}%",showcd);
			m_changeskillcd = value;
			if(!isguide)return;
			// The sound plays only on the transition to ready, because isskillok is still false
			// from the previous assignment.
			if(result && !isskillok){
				NManagerSoundEffect.Instance.PlaySound("askillready");
			}	
			
			// oldValue stops updating once it records 1 or more, so after that, changes no longer
			// restart the animation.
			if(m_changeskillcd!=oldValue && oldValue<1){
				oldValue =m_changeskillcd;
				skillCdAni.Stop();		
				skillCdAni.Play("HeroSkillBG");
			}
			
			heroOk.SetActive(result);	
			
			if(!isskillok && result){
				isskillok = true;
			}else if(isskillok && !result){
				isskillok = false;
				heroGo.SetActive(false);
												
				if(rectAwayShow!=null){
					rectAwayShow.Stop();	
				}
				
				if(lightNotUseSkill!=null){
					lightNotUseSkill.Stop();	
				}
				
				if(rectNotUseSkill!=null){
					rectNotUseSkill.Stop();	
				}
			}	
		}
	}
	
	public void UseSkill(){
		// Does nothing unless CurrentHeroIndex equals CurrentItemIndex and the charge latch is
		// set.
		if(!CurrentHeroIndex.Equals( CurrentItemIndex)  ||  !isskillok ) return;
		transform.localScale = new Vector3(1.1f,1.1f,1.1f);
		
		bool result = NGlobal.MPhase.PrepareActorASkill(CurrentItemIndex);
		if(result){
			heroGo.SetActive(true);
			heroOk.SetActive(false);
			heroOkAnimationAll.animation.Stop();
			NManagerSoundEffect.Instance.PlaySound("askillopen");
			if(lightNotUseSkill!=null){
				lightNotUseSkill.gameObject.SetActive(false);
			}
			
			if(rectNotUseSkill!=null){
				rectNotUseSkill.gameObject.SetActive(false);
			}
			
		}else{
			// If the prepare call is refused, the ready marker and close sound return only when
			// the charge is still full.
			if(ChangeSkillCd < 1){
				heroOk.SetActive(false);
				heroOkAnimationAll.animation.Stop();
			}else{
				NManagerSoundEffect.Instance.PlaySound("askillclose");
				heroOk.SetActive(true);
				heroOkAnimationAll.animation.Play("HeroHeadSkillOK");
			}
			heroGo.SetActive(false);
			
			if(lightNotUseSkill!=null){
				lightNotUseSkill.gameObject.SetActive(true);
			}
			if(rectNotUseSkill!=null){
				rectNotUseSkill.gameObject.SetActive(true);
			}			
		}
		// Online, the use request is pushed whether or not the prepare call succeeded.
		if(NGlobal.MGame.IsOnline){ // Multi-player mode
			(NGlobal.MBattleField.BattleFieldState as NMultiPlayerState).RequestPushUseSkill();		
		}
	}
	
	public void SyncSkill()
	{
		// Same prepare call and markers as UseSkill, but without its index and latch check, the
		// particle toggles or the online push.
		bool result = NGlobal.MPhase.PrepareActorASkill(CurrentItemIndex);
		if(result)
		{
			heroGo.SetActive(true);
			heroOk.SetActive(false);
			heroOkAnimationAll.animation.Stop();
			transform.localScale = new Vector3(1.1f,1.1f,1);
			
			NManagerSoundEffect.Instance.PlaySound("askillopen");
		}
		else
		{
			NManagerSoundEffect.Instance.PlaySound("askillclose");
			
			heroOk.SetActive(true);
			heroOkAnimationAll.animation.Play("HeroHeadSkillOK");		
			heroGo.SetActive(false);
		}
	}
	
	void Start () {
		skillCd.value = 0;
		quality_Rect.SetActive(true);
		if(heroRectAwayShow!=null){
			// Colour components are written as 0–255 values divided by 255 to fit Unity's 0–1
			// range.
			heroRectAwayShow.particleSystem.startColor = new Color(255.0f/255.0f,200.0f/255.0f,25.0f/255.0f);
			heroRectAwayShow.Play();	
		}
		heroOk.SetActive(false);
		heroGo.SetActive(false);
		heroOkAnimationAll.animation.Stop();
		
		
		// Each assigned particle object needs an NParticleDepth component, which gets the game's
		// root panel as its parent panel.
		if(particleObj!=null){
			particleObj.GetComponent<NParticleDepth>().parentPanel = NContainerGame.Instance.GetRootPanel();
		}		
		if(particleObj2!=null){
			particleObj2.GetComponent<NParticleDepth>().parentPanel = NContainerGame.Instance.GetRootPanel();
		}		
		if(particleObj3!=null){
			particleObj3.GetComponent<NParticleDepth>().parentPanel = NContainerGame.Instance.GetRootPanel();
		}		
		if(particleObj4!=null){
			particleObj4.GetComponent<NParticleDepth>().parentPanel = NContainerGame.Instance.GetRootPanel();
		}	

		skillCd.gameObject.SetActive(true);	
	}
}
