/*
 * Shows one cell of a card collection, for either a card the player owns (OwnedCardInfo) or a card
 * still wanted (WantedCardInfo). SetData tells the two apart by type-testing its first argument.
 * It then switches the backgrounds and the item and fragment groups, and records a DataType.
 * OnClick later uses that DataType to open card info, to open the ways-to-get view, or to ask for
 * a gold-priced summon. For owned cards, SetItemsIcon fills the equipment slot icons and turns on
 * the point marker when an upgrade appears possible. For wanted cards, the slider and label show
 * fragment progress.
 */
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers.Collections;

public sealed class NUIWidgetOwnedCard : NUIWidgetCard
{
    public UnityEngine.GameObject point;
    public UnityEngine.GameObject cardItemsGroup;
    public UnityEngine.GameObject cardFragmentGroup;
    /// <summary>
    /// Index 0 is the background for owned or summonable cards; index 1 is the background for
    /// wanted cards that cannot yet be summoned.
    /// </summary>
    public UnityEngine.GameObject[] m_bg;
    public UISlider slider;
    public UILabel count;

    private com.norbelio.common.proto.client.OwnedCardInfo m_pOwnedCardInfo;
    private WantedCardInfo m_pWantedCardInfo;
    private NCardItem[] carditems;
    /// <summary>
    /// Written by SetData and read by OnClick; it keeps its default until SetData receives a
    /// recognised payload.
    /// </summary>
    private CardPackageData.DataType type;
    protected override void Awake()
    {
        base.Awake();
        // The slots are gathered once from the children, and SetItemsIcon matches them by position
        // to the arrays of NEquipDataInfo.
        carditems = gameObject.GetComponentsInChildren<NCardItem>();
        // Everything starts hidden until SetData decides which layout applies.
        point.SetActive(false);
        m_bg[0].SetActive(false);
        m_bg[1].SetActive(false);
        cardItemsGroup.SetActive(false);
        cardFragmentGroup.SetActive(false);
    }

    public override void SetData(params object[] pData)
    {
        base.SetData(pData);
        // The as casts yield null for the other type, so at most one field is set; if the payload
        // is neither type, nothing below runs and the previous layout and type remain.
        m_pOwnedCardInfo = null;
        m_pWantedCardInfo = null;
        m_pOwnedCardInfo = pData[0] as OwnedCardInfo;
        m_pWantedCardInfo = pData[0] as WantedCardInfo;
        if(m_pOwnedCardInfo != null)
        {
            m_bg[0].SetActive(true);
            m_bg[1].SetActive(false);
            cardItemsGroup.SetActive(true);
            cardFragmentGroup.SetActive(false);
            // Gray is cleared because a reused cell may last have shown a wanted card.
            m_pActorIcon.IsGray = false;
            m_pHeroInfo = NGlobal.HeroInfoList[m_pOwnedCardInfo.ActorId];
            SetActorIcon(m_pHeroInfo.UIIcon, m_pOwnedCardInfo.Quality, m_pOwnedCardInfo.Star,m_pOwnedCardInfo.Level);
            SetCardType(m_pOwnedCardInfo.ActorId);
            SetItemsIcon();
            type = CardPackageData.DataType.DT_HAVE;
        }
        else if(m_pWantedCardInfo != null)
        {
            cardItemsGroup.SetActive(false);
            cardFragmentGroup.SetActive(true); 
            m_pHeroInfo = NGlobal.HeroInfoList[m_pWantedCardInfo.ActorId];     
            // A wanted card's icon is drawn at quality 1, star 0 and level 0.
            SetActorIcon(m_pHeroInfo.UIIcon, 1, 0,0);
            SetCardType(m_pWantedCardInfo.ActorId);
            int have = m_pWantedCardInfo.HaveStone;
            int another = m_pWantedCardInfo.GhostStone;
            float value = m_pWantedCardInfo.StoneValue;
            // A StoneValue below 1 means not enough fragments and shows a count such as "12 / 30".
            // A value of 1 or more marks the card as summonable, turns the point on and shows the
            // text for key 44.
            if(value<1)
            {
                point.SetActive(false);
                count.text = string.Format("{0} / {1}",have,another);
                m_pActorIcon.IsGray = true;
                m_bg[1].SetActive(true);
                m_bg[0].SetActive(false);
                type = CardPackageData.DataType.DT_NOHAVE;
            }
            else
            {
                point.SetActive(true);
                count.text = NManagerLanguage.TextByKeyAndValue(44);
                m_pActorIcon.IsGray = true;
                m_bg[0].SetActive(true);
                m_bg[1].SetActive(false);
                type = CardPackageData.DataType.DT_CANCALL;
            }  
            // The slider gets StoneValue in both branches.
            slider.value = value;
        }

    }

    /// <summary>
    /// CheckData fills per-slot arrays in equips. Slot types 1 to 4 show a sprite icon and type 5
    /// shows a texture. Type 0 gets background c1bg05 and all others c1bg14. The point is on when
    /// any slot is type 3 or 4. Failing that, it is on when the quality can go up, unless the card
    /// is at max quality with everything equipped. Failing that, it is on when the stones held
    /// cover the next star.
    /// </summary>
    void SetItemsIcon()
    {
        NEquipDataInfo equips = new NEquipDataInfo();
        var next = equips.CheckData(m_pOwnedCardInfo);
        if(next)
        {
            bool other = false;
            // The equips arrays are indexed with every slot position, so they need at least
            // carditems.Length entries.
            for(int i=0;i<carditems.Length;i++)
            {
                bool istoken = (equips.equipType[i] == EquipType.EquipType_5);
                carditems[i].itemicon.gameObject.SetActive(istoken);
                if(istoken)
                    carditems[i].itemicon.mainTexture = NManagerGame.LoadStuffIcon(equips.spriteIcon[i]);
                bool isNormal = (int)equips.equipType[i]>0 && (int)equips.equipType[i] <5;
                carditems[i].icon.gameObject.SetActive(isNormal);
                // The sprite name is set even when the icon is hidden.
                carditems[i].icon.spriteName = equips.signText[i];
                if((int)equips.equipType[i] == 0)
                {
                    carditems[i].iconbg.spriteName = "c1bg05";
                }
                else
                {
                    carditems[i].iconbg.spriteName = "c1bg14";
                }
                // Once any slot is type 3 or 4, later slots no longer change the result.
                if(!other)
                    other = (equips.equipType[i] == EquipType.EquipType_3 || equips.equipType[i] == EquipType.EquipType_4); 
            }
            if(!other)
            {
                other = equips.IsCanQualityUp();
                int maxQuality = NGlobal.SysConfig.GetIntConfigValue("cardItem_max_quality");
                
                // At max quality with all slots equipped, a quality-up result from IsCanQualityUp
                // is cancelled.
                if((m_pOwnedCardInfo.Quality == maxQuality) && NGlobal.MGame.CardInfoPackage.IsEquipAll(m_pOwnedCardInfo.ActorId))
                {
                    other = false;
                }
                
            }
            if(!other)
            {
                // Stars stop at 7. The next star's cost is StarUpStone(next) minus
                // StarUpStone(current); if those return 50 and 30, 20 stones are needed.
                if(m_pOwnedCardInfo.Star < 7 )
                {
                    int have = NGlobal.MGame.GetStoneByActorID(m_pOwnedCardInfo.ActorId);
                    int number = NManagerGame.StarUpStone(m_pOwnedCardInfo.Star+1);
                    number-=NManagerGame.StarUpStone(m_pOwnedCardInfo.Star);
                    if(have>=number)
                    {
                        other = true;
                    }
                }
                
            }
            // Only reached when CheckData succeeds; otherwise the point keeps its earlier state.
            point.SetActive(other);
        }
        
    }
    /// <summary>
    /// Prefers the owned card, then the wanted card, and returns 0 when neither is set.
    /// </summary>
    public int ActorId
    {
        get
        {
            if(m_pOwnedCardInfo != null)
                return m_pOwnedCardInfo.ActorId;
            if(m_pWantedCardInfo != null)
                return m_pWantedCardInfo.ActorId;
            return 0;
        }
    }

     /// <summary>
     /// Dispatches on the type recorded by the last SetData. An owned card replaces the view with
     /// card info. A wanted card overlays the ways-to-get view. A summonable card asks for
     /// confirmation at the gold price from StarByHero.
     /// </summary>
     void OnClick()
    {
        switch(type)
        {
            case CardPackageData.DataType.DT_HAVE:
                NIntent cardinfointent = new NIntent();
                cardinfointent.Push("CardInfoData",m_pOwnedCardInfo.ActorId);
                NContainerLobby.Instance.ReplaceView("UICardInfo", cardinfointent);
                break;
            case CardPackageData.DataType.DT_NOHAVE:
                NIntent waysintent = new NIntent();
                waysintent.Push("ActorId",m_pWantedCardInfo.ActorId);
                NContainerLobby.Instance.OverLayerView("UIGetHeroWay",waysintent);
                break;
            case CardPackageData.DataType.DT_CANCALL:
                int gold = NManagerGame.StarByHero(m_pWantedCardInfo.Star);
                string str = NManagerLanguage.TextByKeyAndValue(2018, gold);
                NContainerLobby.Instance.CreateInfo(str, EMessageType.EMT_TWOBTN, () =>
                    { 
                        // Gold is compared when the dialog is confirmed, not when it opens, so the
                        // check uses the player's balance at that moment.
                        if (gold <= NGlobal.MGame.playerInfo.Gold)
                        {
                            NRequest.RequestCallCard(m_pWantedCardInfo.Id);
                        }
                        else
                        {
                            NContainerLobby.Instance.GoldLack();
                        }
                        return;
                    });
                break;
        }
        
    }
}
