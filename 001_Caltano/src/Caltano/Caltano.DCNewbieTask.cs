using System.Runtime.InteropServices;
using UnityEngine;

namespace Caltano
{

	/// <summary>
	/// 新手引导接口
	/// </summary>
	public class DCNewbieTask
	{
		#if UNITY_IPHONE
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcNewbieTaskComplete();

		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcNewbieTaskSetStep(string stepId);
		#endif
		public DCNewbieTask ()
		{
		
		}


		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCNewbieTask";
		/// <summary>
		/// 完成新手引导
		/// </summary>
		public static void complete()
		{

			#if UNITY_IPHONE
			_CA_iPhone_dcNewbieTaskComplete();

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaClass(JAVA_CLASS)){
				
				jb.CallStatic("complete");
			}
			#endif

		}
		/// <summary>
		/// 新手引导步骤
		/// </summary>
		/// <param name="stepId">Step identifier.</param>
		public static void setStep(string stepId)
		{

			#if UNITY_IPHONE
			_CA_iPhone_dcNewbieTaskSetStep(stepId);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaClass(JAVA_CLASS)){
				
				jb.CallStatic("setStep",stepId);
			}
			#endif

		}
	}

}
