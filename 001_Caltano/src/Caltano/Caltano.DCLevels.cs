using System.Runtime.InteropServices;
using UnityEngine;

namespace Caltano
{
	/// <summary>
	/// 游戏关卡接口
	/// </summary>
	public class DCLevels
	{
		#if UNITY_IPHONE
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcLevelComplete(string levelId, string levelType, long spendTime, bool result, bool isFirst, string failReason);
		#endif
		public DCLevels ()
		{
		}

		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCLevels";
		/// <summary>
		/// 关卡结果
		/// </summary>
		/// <param name="levelId">Level identifier.</param>
		/// <param name="levelType">Level type.</param>
		/// <param name="spendTime">Spend time.</param>
		/// <param name="result">If set to <c>true</c> result.</param>
		/// <param name="isFirst">If set to <c>true</c> is first.</param>
		/// <param name="failReason">Fail reason.</param>
		public static void complete(string levelId, string levelType, long spendTime, bool result, bool isFirst, string failReason)
		{
			if (levelId == null)
			{
				return;
			}

			#if UNITY_IPHONE
			_CA_iPhone_dcLevelComplete(levelId, levelType, spendTime, result, isFirst, failReason);
			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaClass(JAVA_CLASS)){
				
				jb.CallStatic("complete",levelId, levelType, spendTime, result, isFirst, failReason);
			}
			#endif
		}
	}
}
