using UnityEngine;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caltano
{
	/// <summary>
	/// 游戏任务任务接口
	/// </summary>
	public class DCTask
	{
		#if UNITY_IPHONE
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcTaskComplete(string taskId, int taskMode, string taskType, long spendTime, bool result, bool isFirst, string failReason);
		#endif
		public DCTask ()
		{
		
		}

		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCTask";
		/// <summary>
		/// 接收任务结果完成
		/// </summary>
		/// <param name="taskId">Task identifier.</param>
		/// <param name="taskMode">Task mode.</param>
		/// <param name="taskType">Task type.</param>
		/// <param name="spendTime">Spend time.</param>
		/// <param name="result">If set to <c>true</c> result.</param>
		/// <param name="isFirst">If set to <c>true</c> is first.</param>
		/// <param name="failReason">Fail reason.</param>
		public static void complete(string taskId, int taskMode, string taskType, long spendTime, bool result, bool isFirst, string failReason)
		{
			if (taskId == null)
			{
				return;
			}

			#if UNITY_IPHONE
			_CA_iPhone_dcTaskComplete(taskId, taskMode, taskType, spendTime, result, isFirst, failReason);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaClass(JAVA_CLASS)){
				
				jb.CallStatic("complete",taskId, taskMode, taskType, spendTime, result, isFirst, failReason);
			}
			#endif

		}
	}
}
