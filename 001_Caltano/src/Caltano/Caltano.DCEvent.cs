using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Caltano
{
	/// <summary>
	/// 自定义事件统计
	/// </summary>
	public class DCEvent
	{

		public DCEvent ()
		{

		}

		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCEvent";

		public static void onEventCount(string eventId, int count)
		{
			if (eventId == null)
			{
				return;
			}

			Debug.Log("onEventCount");

			#if UNITY_IPHONE
			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS)){
				Debug.Log("onEventCount content");

				jb.CallStatic("onEventCount",eventId,count);

				Debug.Log("onEventCount after");
			}
			#endif
		}
		/// <summary>
		/// Ons the event.
		/// </summary>
		/// <param name="eventId">Event identifier.</param>
		/// <param name="dictionary">Dictionary.</param>
		public static void onEvent(string eventId, Dictionary<string, string> dictionary)
		{
			if (eventId == null)
			{
				return;
			}
			#if UNITY_IPHONE
			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = dicToMap (dictionary)){
				
				using(AndroidJavaObject job = new AndroidJavaObject(JAVA_CLASS)){
					
					job.CallStatic("onEvent",eventId,jb);
				}
			}
			#endif
		}

		public static void onEventDuration(string eventId, long duration)
		{
			if (eventId == null)
			{
				return;
			}

			#if UNITY_IPHONE
			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS)){

				jb.CallStatic("onEventDuration",eventId, duration);
			}

			#endif
		}

		public static AndroidJavaObject dicToMap(Dictionary<string,string> dictionary){

			if(dictionary==null){
				return null;
			}

			AndroidJavaObject hashMap = new AndroidJavaObject("java.util.HashMap");
			
			foreach(KeyValuePair<string, string> entry in  dictionary)
			{

				hashMap.Call<string> ("put", entry.Key, entry.Value);
			}
			
			return hashMap;
		}
	}
}
