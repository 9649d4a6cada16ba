using System.Runtime.InteropServices;
using UnityEngine;

namespace Caltano
{

	/// <summary>
	/// 物品账务接口
	/// 
	/// 为了统计用户游戏中物品的流通状况，需要将游戏中用户的虚拟币消费和获得情况通过以下接口接入并发给Splus。为了准确统计，一旦物品发生变化，都需要进行数据填报。
	/// 
	/// 由游戏中物品通道记录相应数据，玩家消费物品的时候调用use方法记录；当玩家获取物品的时候调用get方法进行记录；在购买物品的时候，请结合①\通过物品来购买虚拟币\②\通过虚拟币来购买物品调用相关接口，据此保证购买物品的虚拟币支出和物品收入的数据准确性。
	/// 各接口之间的组合方式已经在注释中详细说明，请仔细阅读，以免漏记数据。若缺少任何一项数据，则将导致数据统计及数据分析的结果出现误差。
	/// 任何问题，欢迎与我们的工程师直接联系。
	/// </summary>
	public class DCItem
	{
		#if UNITY_IPHONE
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcItemGet(string itemId, string itemType, int itemCount, long coinNum, string coinType, string reason, string levelId);

		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcItemUse(string itemId,string itemType, int itemCount, string reason, string levelId);
		#endif
		public DCItem ()
		{
		
		}

		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCItem";
		/// <summary>
		/// 获得物品
		/// </summary>
		/// <param name="itemId">Item identifier.</param>
		/// <param name="itemType">Item type.</param>
		/// <param name="itemCount">Item count.</param>
		/// <param name="coinNum">Coin number.</param>
		/// <param name="coinType">Coin type.</param>
		/// <param name="reason">Reason.</param>
		/// <param name="levelId">Level identifier.</param>
		public static void get(string itemId, string itemType, int itemCount, long coinNum, string coinType, string reason, string levelId)
		{

			#if UNITY_IPHONE
			_CA_iPhone_dcItemGet(itemId, itemType, itemCount, coinNum, coinType, reason, levelId);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaClass(JAVA_CLASS)){
				
				jb.CallStatic("get",itemId, itemType, itemCount, coinNum, coinType, reason, levelId);
			}
			#endif

		}
		/// <summary>
		/// 使用物品
		/// </summary>
		/// <param name="itemId">Item identifier.</param>
		/// <param name="itemType">Item type.</param>
		/// <param name="itemCount">Item count.</param>
		/// <param name="reason">Reason.</param>
		/// <param name="levelId">Level identifier.</param>
		public static void use(string itemId, string itemType, int itemCount, string reason, string levelId)
		{

			#if UNITY_IPHONE
			_CA_iPhone_dcItemUse(itemId, itemType, itemCount,reason, levelId);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaClass(JAVA_CLASS)){
				
				jb.CallStatic("use",itemId, itemType, itemCount, reason, levelId);
			}
			#endif

		}
	}
}
