using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine;

namespace Caltano
{
	/// <summary>
	/// 角色账户类型
	/// </summary>
	public class DCRole {

		public string roleId = string.Empty;
		public string roleName = string.Empty;

		public string roleCareer = string.Empty;
		public string roleRace = string.Empty;

		public int roleLevel ;

		public string gameServer = string.Empty;

		#if UNITY_IPHONE
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcRoleCreateRole(string accountId, string roleId, string gameServer, string roleName, string roleRace, string roleCareer, int roleLevel);
		
		[DllImport("__Internal")]//# ifdef IPHONE
		private static extern void _CA_iPhone_dcRoleLevelUp(string roleId, int prevLevel, int nowLevel, long spendTime);
		#endif
		public DCRole(string roleId, string gameServer){
			
			this.roleId = roleId;
			this.gameServer = gameServer;

		}

		private static string JAVA_CLASS = "cn.caltano.sdk.api.ga.DCRole";
		/// <summary>
		/// 创建角色
		/// </summary>
		/// <param name="accountId">Account identifier.</param>
		/// <param name="role">Role.</param>
		public static void createRole(string accountId, DCRole role){

			#if UNITY_IPHONE
			_CA_iPhone_dcRoleCreateRole(accountId, role.roleId, role.gameServer, role.roleName, role.roleRace, role.roleCareer, role.roleLevel);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS,role.roleId,role.gameServer,role.roleName,role.roleRace,role.roleCareer,role.roleLevel)){
				
				jb.CallStatic("createRole",accountId,jb);
			}
			#endif
		}
		/// <summary>
		/// 角色账户启用
		/// </summary>
		/// <param name="role">Role.</param>
		public static void enable (DCRole role)
		{
			

			#if UNITY_IPHONE
			_CA_iPhone_dcRoleCreateRole(null, role.roleId, role.gameServer, role.roleName, role.roleRace, role.roleCareer, role.roleLevel);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS,role.roleId,role.gameServer,role.roleName,role.roleRace,role.roleCareer,role.roleLevel)){
				
				jb.CallStatic("enable",jb);
			}
			#endif

		}
		/// <summary>
		/// 角色账户失效
		/// </summary>
		public static void disable()
		{
			#if UNITY_IPHONE

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS)){
				
				jb.CallStatic("disable");
			}
			#endif

		}
		/// <summary>
		/// 角色升级
		/// </summary>
		/// <param name="roleId">Role identifier.</param>
		/// <param name="prevLevel">Previous level.</param>
		/// <param name="nowLevel">Now level.</param>
		/// <param name="spendTime">Spend time.</param>
		public static void levelUp(string roleId, int prevLevel, int nowLevel, long spendTime)
		{
			#if UNITY_IPHONE
			_CA_iPhone_dcRoleLevelUp(roleId, prevLevel, nowLevel, spendTime);

			#elif UNITY_ANDROID
			using(AndroidJavaObject jb = new AndroidJavaObject(JAVA_CLASS)){
				
				jb.CallStatic("levelUp",roleId, prevLevel, nowLevel, spendTime);
			}
			#endif
		}

	}
}
