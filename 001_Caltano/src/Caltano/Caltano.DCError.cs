using System.Runtime.InteropServices;
using UnityEngine;

namespace Caltano
{

	public class DCError
	{
		#if UNITY_IPHONE
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcReportError(string title, string ex);
		#endif
		public DCError ()
		{
		}

		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCError";
		/// <summary>
		/// 报告错误
		/// </summary>
		/// <param name="titile">Titile.</param>
		/// <param name="error">Error.</param>
		public static void reportError(string titile, string error)
		{
			#if UNITY_IPHONE
			_CA_iPhone_dcReportError(titile, error);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaClass(JAVA_CLASS)){
				
				jb.CallStatic("reportError",titile,error);
			}
			#endif
		}
	}
}
