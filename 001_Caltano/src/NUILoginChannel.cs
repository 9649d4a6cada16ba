/*
 * Login channel picker: each button closes this view, then starts a Facebook or guest login
 * through NFacebook.
 */
using UnityEngine;

public class NUILoginChannel : NViewBase {

	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel (data);
	}

	public void FaceBookLogin()
	{
		NViewContainerBase.Instance.BackView ();
		NFacebook.FaceBookLogin ();
	}

	public void GuestLogin()
	{
		NViewContainerBase.Instance.BackView ();
		NFacebook.GuestLogin ();
	}
}
