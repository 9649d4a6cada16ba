/*
 * Sign-in calendar panel. OpenPanel checks the month, builds the title from the server date, then
 * pushes the setup event, the sign-in day count and the accumulated sign-in event to its widgets.
 */
using System;
using com.norbelio.common.proto.client;

public class UISignIn : NViewBase
{
	public UISignIn()
	{
	}

	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
		NGlobal.MGame.SignInPackage.CheckMonth();
		DateTime serverDate = NGlobal.MGame.SignInPackage.ServerDate;
		string monthValue = serverDate.Month.ToString() + string.Empty;
		// Chinese and traditional Chinese show the month number alone; every other language shows
		// the year, "-" and the month.
		if (NGameConfig.Language != ESystemLanguage.Chinese && NGameConfig.Language != ESystemLanguage.Zh_hant)
		{
			monthValue = string.Concat(new object[]
			{
				serverDate.Year,
				"-",
				serverDate.Month
			});
		}
		Push("_name", NManagerLanguage.TextByKeyAndValue("signin_month", new object[]
		{
			monthValue
		}));
		Push("_setData", null);
		Push("_signInTimesLabel", NGlobal.MGame.SignInPackage.SignInDays);
		Push("_accumulativeSignIn", null);
	}
}
