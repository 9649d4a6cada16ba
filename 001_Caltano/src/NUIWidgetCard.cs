/*
 * Card widgets build an actor icon from a prefab when they wake and fill it with actor data. They
 * pass press, drag and scroll input on to an optional scroll view, so a list of cards can still be
 * dragged. CardPackageData tags a card as owned, not owned or callable, and holds the matching
 * record.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using NORBELIO;
using System;

public abstract class NUIWidgetCard : NUIWidgetItem {

	public string m_sActorPrefab = "ActorIcon";
	public Transform m_pActorParent;
	public UISprite m_cardType;
	public GameObject m_pNickName;
	[HideInInspector]
	public UIDragScrollView m_pUIDragScrollView=null;
    
    
	protected NActorIcon m_pActorIcon;
	protected NHeroInfo m_pHeroInfo=null;
 
    protected void SetActorIcon( string sIconName , int iQuality = 10 , int iStarCount = 0 ,int iLV=0){
        m_pActorIcon.SetActorInfo( sIconName , iQuality , iStarCount, iLV);
        // The icon is filled first; the nickname label then needs m_pHeroInfo to be set, since its
        // ID is read.
        if (m_pNickName == null) return;
        UILabel label = m_pNickName.GetComponent<UILabel>();
        label.text = NManagerGame.QualityNameText(iQuality, m_pHeroInfo.ID);
	}

	protected void SetCardType(int actorid){
		if (m_cardType != null) {
            m_cardType.spriteName = NManagerGame.GetActorMoveType(actorid);
		}
	}

	protected override void Awake(){
		base.Awake();
		UnityEngine.Object prefab = Resources.Load(NConstValue.GUIWidgetDir + m_sActorPrefab);
		GameObject obj = Instantiate(prefab) as GameObject;

		// Parenting keeps the world transform, so local position and scale are reset to place the
		// icon at the parent's origin at unit size.
		obj.transform.parent = m_pActorParent;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;

		m_pActorIcon = obj.GetComponent<NActorIcon>();
		m_pActorIcon.BoxEnable = false;
		obj.gameObject.SetActive(true);
	}

	protected override void OnPress(bool pressed){
		base.OnPress(pressed);

		if(m_pUIDragScrollView)
			m_pUIDragScrollView.OnPress(pressed);
	}

	protected override void OnDrag(Vector2 delta){
		base.OnDrag(delta);

		if(m_pUIDragScrollView)
			m_pUIDragScrollView.OnDrag(delta);
	}
	
	protected override void OnScroll(float delta){
		base.OnScroll(delta);

		if(m_pUIDragScrollView)
			m_pUIDragScrollView.OnScroll(delta);
	}
}

public class CardPackageData
{
	public enum DataType
	{
		DT_NONE   = 0,
		DT_HAVE   = 1,
		DT_NOHAVE = 2,
		DT_CANCALL= 3,
	}
	
	public OwnedCardInfo  ownedInfo=null;
	public WantedCardInfo wantedInfo=null;

	public DataType type;
}
