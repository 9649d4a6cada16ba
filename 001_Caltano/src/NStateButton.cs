/*
 * Toggles one setting, identified by jtype, that is loaded from and saved through NGlobal.MGame.
 * Sound-style settings (jtype 32768 to 262144) update the label and closeIcon and notify the
 * lobby. Push settings (1 to 256) update the label and the button sprite. Press, drag and scroll
 * are forwarded to an optional UIDragScrollView so the button works inside a scroll list.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NStateButton : MonoBehaviour {

	public UILabel state;
	public JpushType jtype;
	public GameObject closeIcon;	
	public UIDragScrollView		m_pUIDragScrollView;
	public UIButton button;
	#region Value
	private bool nowstate = true;
	private bool nowpush  = true;
	#endregion
	#region life cycle.
	void Start ()
	{
		// Both flags load the same stored value, but SetButton and SetPushButton each return
		// unless jtype lies in their own range, so only one of them touches the UI.
		nowstate = NGlobal.MGame.PopSetValue (jtype);
		SetButton ();
		nowpush = NGlobal.MGame.PopSetValue (jtype);
		SetPushButton();
	}
	#endregion
	#region interface.
	public void ChangeState()
	{
		nowstate = !nowstate;
		SetButton ();
		NGlobal.MGame.PushSetValue (jtype, nowstate);
		NGlobal.MGame.SaveSetValue ();
		NContainerLobby.Instance.SettingSound (jtype, nowstate);
	}

	public void ChangePush()
	{
		nowpush = !nowpush;
		SetPushButton ();
		NGlobal.MGame.PushSetValue (jtype, nowpush);
		NGlobal.MGame.SaveSetValue ();
	}
	#endregion
	#region inner logic Functions
	private void SetButton()
	{
		if (closeIcon == null)
			return;
		if ((int)jtype < 32768 || (int)jtype > 262144)
			return;
		if (nowstate) {
			state.text = NManagerLanguage.TextByKeyAndValue(533);
			closeIcon.SetActive(false);
		} else {
			state.text = NManagerLanguage.TextByKeyAndValue(534);
			closeIcon.SetActive(true);
		}
	}

	private void SetPushButton()
	{
		if (state == null)
			return;
		if ((int)jtype <= 0 || (int)jtype > 256)
			return;
		if (nowpush) {
			state.text = NManagerLanguage.TextByKeyAndValue(533);
			this.button.normalSprite = "c1bt20";
		} else {
			state.text = NManagerLanguage.TextByKeyAndValue(534);
			this.button.normalSprite = "c1bt20h";
		}
	}
	
	protected	void	OnPress(bool		pressed)
	{
		if(m_pUIDragScrollView == null)
			return;

		m_pUIDragScrollView.OnPress(pressed);
	}


	protected	void	OnDrag(Vector2		delta)
	{
		if(m_pUIDragScrollView == null)
			return;
		
		m_pUIDragScrollView.OnDrag(delta);
	}

	protected	void	OnScroll(float	delta)	
	{
		if(m_pUIDragScrollView == null)
			return;
		
		m_pUIDragScrollView.OnScroll(delta);
	}
	#endregion
}
