using System.Runtime.CompilerServices;
using UnityEngine;
using System.Runtime.InteropServices;

namespace Caltano
{
	/// <summary>
	/// 应用内购买接口
	/// </summary>
	public class DCVirtualCurrency
	{
		#if UNITY_IPHONE
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcPaymentSuccess(string orderId, string iapId, double currencyAmount, string currencyType, string paymentType, string levelId);
		#endif
		public DCVirtualCurrency ()
		{
		
		}

		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCVirtualCurrency";
		/// <summary>
		/// 应用内购买成功
		/// </summary>
		/// <param name="orderId">Order identifier.</param>
		/// <param name="iapId">Iap identifier.</param>
		/// <param name="currencyAmount">Currency amount.</param>
		/// <param name="currencyType">Currency type.</param>
		/// <param name="paymentType">Payment type.</param>
		/// <param name="levelId">Level identifier.</param>
		public static void paymentSuccess(string orderId, string iapId, double currencyAmount, string currencyType, string paymentType, string levelId)
		{

			#if UNITY_IPHONE
			_CA_iPhone_dcPaymentSuccess(orderId, iapId, currencyAmount, currencyType, paymentType, levelId);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS)){
				
				jb.CallStatic("paymentSuccess",orderId, iapId, currencyAmount, currencyType, paymentType, levelId);
			}
			#endif

		}

	}
}
