/*
 * Represents an equipment slot that remembers its actor and slot index. It can be grayed through
 * an optional NEventShader on its icon, and on click it opens the equipment view for itself.
 */
using UnityEngine;

public class NUIWidgetEquip : NUIWidgetItem
{
	public UITexture equipIcon;
	public UISprite equipQuality;
	public UISprite equipSign;
	public UILabel equipText;

	private int m_index;
	private int m_actorId;
	[HideInInspector]
	public EquipType type;
	
	public void SetData(int actorId, int index){
		m_actorId = actorId;
		m_index = index;
	}

	public bool IsGray 
	{
		get { 
			if(equipIcon.GetComponent<NEventShader>() == null) 
				return false; 
			else 
				return equipIcon.GetComponent<NEventShader>().IsGray;
		}
		set{
			if(equipIcon.GetComponent<NEventShader>() != null)
				equipIcon.GetComponent<NEventShader>().IsGray = value;
		}
	}
	
	protected override void OnClick(){
		// The view receives the type as an int, together with the slot index and the card id.
		NIntent intent = new NIntent();
		intent.Push("EquipmentTypeData", (int)type);
		intent.Push("EquipmentIndexData", m_index);
		intent.Push("_cardId",m_actorId);
		NContainerLobby.Instance.OverLayerView("UIEquipment",intent);
	}
}
