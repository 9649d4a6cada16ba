/*
 * Login panel: opening it clears the guest flag, and it logs in straight away if the channel
 * reports an existing session. Success in either path replaces this view with UILoginGame.
 */
using UnityEngine;

public class NUILoginUI : NViewBase {

	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel (data);

		NGlobal.GuestLogin = false;
		if (NManagerChannel.Instance.IsLogined ())
			Login ();
	}

	public void Login()
	{
		NContainerLogin.Instance.RunWait ();
		NManagerChannel.Instance.Login (delegate(bool success) {
			// The wait indicator is closed on both outcomes; on failure the panel just stays open.
			NContainerLogin.Instance.CloseWait();
			if(success)
				NViewContainerBase.Instance.ReplaceView("UILoginGame",null);
		});
	}

	public void GuestLogin()
	{
		// Guest login skips the channel call and only sets the flag that later code reads.
		NGlobal.GuestLogin = true;
		NViewContainerBase.Instance.ReplaceView ("UILoginGame", null);
	}
}
