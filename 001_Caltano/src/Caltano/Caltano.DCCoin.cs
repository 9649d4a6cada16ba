using System.Runtime.InteropServices;
using UnityEngine;

namespace Caltano
{
	/// <summary>
	/// 货币账务接口
	/// 为了统计用户游戏中所持虚拟货币的流通状况，需要将游戏中用户的虚拟币消费和获得情况通过以下接口接入并发给Splus。为了准确统计，一旦有虚拟货币数量的变化，都需要进行数据填报。
	/// 由游戏中虚拟币消费/获得的地方记录相应数据，当玩家消费虚拟币的时候调用use方法记录；
	/// 当玩家获取虚拟币的时候调用get方法进行记录；当玩家通过充值购买虚拟币时，调用buy方法进行记录。
	/// 各接口之间的组合方式已经在注释中详细说明，请仔细阅读，以免漏记数据。若缺少任何一项数据，则将导致数据统计及数据分析的结果出现误差。
	/// 任何问题，欢迎与我们的工程师直接联系。
	/// </summary>
	public class DCCoin
	{
		#if UNITY_IPHONE
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcCoinUse(string reason, string coinType, long lost, string levelId);

		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcCoin(string reason, string coinType, long gain, string levelId);

		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcCoinBuy(double currencyAmount, string currencyType, string coinType, long coinNum, string levelId);
		#endif
		public DCCoin()
		{
		
		}

		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCCoin";
		/// <summary>
		/// 花费虚拟币
		/// </summary>
		/// <param name="reason">Reason.</param>
		/// <param name="coinType">Coin type.</param>
		/// <param name="lost">Lost.</param>
		/// <param name="levelId">Level identifier.</param>
		public static void use(string reason, string coinType, long lost, string levelId)
		{
			#if UNITY_IPHONE
			_CA_iPhone_dcCoinUse(reason, coinType, lost, levelId);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS)){

				jb.CallStatic("use",reason,coinType,lost,levelId);
			}
			#endif
		}
		/// <summary>
		/// 获得虚拟币
		/// </summary>
		/// <param name="reason">Reason.</param>
		/// <param name="coinType">Coin type.</param>
		/// <param name="gain">Gain.</param>
		/// <param name="levelId">Level identifier.</param>
		public static void get(string reason, string coinType, long gain, string levelId)
		{

			#if UNITY_IPHONE
			_CA_iPhone_dcCoin(reason, coinType, gain, levelId);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS)){
				jb.CallStatic("get",reason,coinType,gain,levelId);
			}
			#endif

		}
		/// <summary>
		/// 购买虚拟币
		/// </summary>
		/// <param name="currencyAmount">Currency amount.</param>
		/// <param name="currencyType">Currency type.</param>
		/// <param name="coinType">Coin type.</param>
		/// <param name="coinNum">Coin number.</param>
		/// <param name="levelId">Level identifier.</param>
		public static void buy(double currencyAmount, string currencyType, string coinType, long coinNum, string levelId)
		{

			#if UNITY_IPHONE
			_CA_iPhone_dcCoinBuy(currencyAmount, currencyType, coinType, coinNum, levelId);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS)){
				
				jb.CallStatic("buy",currencyAmount, currencyType, coinType, coinNum, levelId);
			}
			#endif

		}
	}
}
