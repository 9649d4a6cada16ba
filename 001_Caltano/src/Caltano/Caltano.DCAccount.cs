using System.Runtime.CompilerServices;
using UnityEngine;
using System.Runtime.InteropServices;

namespace Caltano
{
	/// <summary>
	/// 账户类型
	/// </summary>
	public class DCAccount
	{
		public int age;//年龄

		public string accountId = string.Empty;//账户ID
		public string accountType = string.Empty;//帐户类型：0表示匿名用户、1表示游客用户、2表示已登录用户

		public string gender = string.Empty;//性别

		#if UNITY_IPHONE
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcAccountLogin(string accountId, string accountType, string gender, int age);	
		#endif

		public DCAccount(string account)
		{
			accountId = account;	
		}
		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCAccount";
		/// <summary>
		/// 账户登录
		/// </summary>
		/// <param name="account">Account.</param>
		public static void login(DCAccount account)
		{
			if(account == null )
			{
				return;
			}
			#if UNITY_IPHONE
			_CA_iPhone_dcAccountLogin(account.accountId, account.accountType, account.gender, account.age);
			#elif UNITY_ANDROID

			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS)){

				jb.CallStatic("login",account.accountId,account.accountType,account.gender,account.age);
			}
			#endif

		}
		

	}
}
