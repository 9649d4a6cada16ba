/*
 * Shows one award in a slot as one of three child views chosen by award type: an item widget for
 * stuff, an actor icon for card, and a currency item for coin, rmb and rmb_bind. Each child is
 * cloned from its prefab field on first use, parented here and kept for reuse, and OtherObjects
 * then hides the children of other kinds so only one stays visible. CommonObject fills the
 * matching view and returns its display name, while SetIconShader greys whichever view matches the
 * type, so that view has to exist first.
 */
using UnityEngine;

public class NCommonObject : MonoBehaviour {
    public GameObject m_objectWidget;
    public GameObject m_objectActorIcon;
    public GameObject m_objectCurrency;

    public Vector3 m_actorIconScale = Vector3.one;
    public Vector3 m_currencyScale = Vector3.one;
    public Vector3 m_widgetScale = Vector3.one;

    private NUIWidgetStuff m_widgetStuff;
    private NActorIcon m_actorIcon;
    private NUICurrencyItem m_currencyItem;

    /// <summary>
    /// Clones a prefab under this transform at local origin with unit scale; each caller then
    /// replaces the scale with its own per-kind scale field.
    /// </summary>
    private GameObject CreateObject(GameObject objectModel){
        GameObject rts = Instantiate(objectModel) as GameObject;
        rts.transform.parent = transform;
        rts.transform.localPosition = Vector3.zero;
        rts.transform.localScale = Vector3.one;

        return rts;
    }

    /// <summary>
    /// Uses the cached child for the type without creating it, so CommonObject or the matching
    /// StuffObject, ActorObject or CurrencyObject call with this type must come first; other types
    /// do nothing.
    /// </summary>
    public void SetIconShader(com.norbelio.common.proto.client.CommonAwardType awardType,bool isGray){
        switch (awardType) {
            case com.norbelio.common.proto.client.CommonAwardType.stuff:
                m_widgetStuff.SetIconShader(isGray);
                break;
            case com.norbelio.common.proto.client.CommonAwardType.card:
                m_actorIcon.IsGray = isGray;
                break;
            case com.norbelio.common.proto.client.CommonAwardType.coin:
            case com.norbelio.common.proto.client.CommonAwardType.rmb:
            case com.norbelio.common.proto.client.CommonAwardType.rmb_bind:
                m_currencyItem.SetIconShader(isGray);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// For an unknown type this logs an error, leaves the children as they were and returns
    /// string.Empty. awardCount defaults to 0 and is not used for card awards.
    /// </summary>
    public string CommonObject(com.norbelio.common.proto.client.CommonAwardType awardType,int awardId,int awardCount = 0){
        string objName = string.Empty;
        switch (awardType) {
            case com.norbelio.common.proto.client.CommonAwardType.stuff:
                StuffObject(awardId,awardCount);
                objName = m_widgetStuff.SetItemName(awardId);
                break;
            case com.norbelio.common.proto.client.CommonAwardType.card:
                ActorObject(awardId);
                objName = m_actorIcon.SetHeroName(awardId);
                break;
            case com.norbelio.common.proto.client.CommonAwardType.coin:
            case com.norbelio.common.proto.client.CommonAwardType.rmb:
            case com.norbelio.common.proto.client.CommonAwardType.rmb_bind:
                CurrencyObject(awardType,awardCount);
                objName = m_currencyItem.SetCurrencyName(awardType);
                break;
           
            default:
                NDebug.LogError("CommonObject Type {0} no exit!" ,awardType);
                break;
        }
        return objName;
    }

    public void StuffObject(int itemId,int itemCount){
        if (m_widgetStuff == null) {
            GameObject objTemp = CreateObject (m_objectWidget);
            objTemp.transform.localScale = m_widgetScale;
            m_widgetStuff =objTemp.GetComponent<NUIWidgetStuff> ();
        }
        // A reused child may have been hidden by OtherObjects on an earlier call with another
        // type, so it is shown again before being filled.
        if (!m_widgetStuff.gameObject.activeSelf) {
            m_widgetStuff.gameObject.SetActive(true);
        }
        m_widgetStuff.SetItemId (itemId,itemCount);
        OtherObjects (com.norbelio.common.proto.client.CommonAwardType.stuff);
    }

    public void ActorObject(int actorId){
        if (m_actorIcon == null) {
            GameObject objTemp = CreateObject (m_objectActorIcon);
            objTemp.transform.localScale = m_actorIconScale;
            m_actorIcon =objTemp.GetComponent<NActorIcon> ();
        }
        if (!m_actorIcon.gameObject.activeSelf) {
            m_actorIcon.gameObject.SetActive(true);
        }
        m_actorIcon.SetHeroListActorInfo (actorId);
        OtherObjects (com.norbelio.common.proto.client.CommonAwardType.card);
    }

    public void CurrencyObject(com.norbelio.common.proto.client.CommonAwardType awardType,int count){
        if (m_currencyItem == null) {
            GameObject objTemp = CreateObject (m_objectCurrency);
            objTemp.transform.localScale = m_currencyScale;
            m_currencyItem = objTemp.GetComponent<NUICurrencyItem>();
        }
        if (!m_currencyItem.gameObject.activeSelf) {
            m_currencyItem.gameObject.SetActive(true);
        }
        m_currencyItem.SetCurrencyIcon(awardType,count);
        OtherObjects(awardType);
    }

    /// <summary>
    /// Hides every created child whose kind differs from awardType; children not yet created are
    /// skipped by the null checks. For example coin hides the stuff and card views but leaves the
    /// currency view shown.
    /// </summary>
    void OtherObjects(com.norbelio.common.proto.client.CommonAwardType awardType){
        if (awardType != com.norbelio.common.proto.client.CommonAwardType.stuff) {
            if (m_widgetStuff != null && m_widgetStuff.gameObject.activeSelf) {
                m_widgetStuff.gameObject.SetActive(false);
            }
        }
        if (awardType != com.norbelio.common.proto.client.CommonAwardType.card) {
            if (m_actorIcon != null && m_actorIcon.gameObject.activeSelf) {
                m_actorIcon.gameObject.SetActive(false);
            }
        }
        // The three currency types share one view, so it stays visible for any of them.
        if ((awardType != com.norbelio.common.proto.client.CommonAwardType.rmb) && 
            (awardType != com.norbelio.common.proto.client.CommonAwardType.rmb_bind) &&
            (awardType != com.norbelio.common.proto.client.CommonAwardType.coin)) {
            if (m_currencyItem != null && m_currencyItem.gameObject.activeSelf) {
                m_currencyItem.gameObject.SetActive(false);
            }
        }
    }

	
}
