using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Caltano
{
	/// <summary>
	/// 自定义效果追踪
	/// </summary>
	public class DCTracking
	{

		public const  string POINT_DEVICE_ACTIVE = "_DESelf_Device_Active";
		public const string POINT_ACCOUNT_LOGIN = "_DESelf_Account_Login";
		public const string POINT_ACCOUNT_CREATE = "_DESelf_Account_Create";
		public const string POINT_PAYMENT = "_DESelf_Payment";
		public const string POINT_ROLE_CREATE = "_DESelf_Role_Create";
		public const string POINT_SDK_INIT = "_DESelf_Sdk_Init";
		public DCTracking ()
		{
		
		}
		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCTracking";
		/// <summary>
		/// 自定义效果
		/// </summary>
		/// <param name="pointId"></param>
		/// <param name="dictionary"></param>
		public static void setEffectPoint(string pointId, Dictionary<string,string> dictionary){
			#if UNITY_IPHONE
			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaClass(JAVA_CLASS)){
				using(AndroidJavaObject m = DCEvent.dicToMap(dictionary)){
					
					jb.CallStatic("setEffectPoint",pointId, m);
				}
			}
			#endif
		
		}
	}
}
