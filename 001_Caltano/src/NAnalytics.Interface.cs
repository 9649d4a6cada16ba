using UnityEngine;

/// <summary>
/// Level events are matched only by the levelId string, because LevelStart, LevelFinish and
/// LevelFail take no other key. A start and its outcome must therefore pass the same id. Only
/// LevelStart carries a type and only LevelFail a reason.
/// </summary>
public interface NAnalytics {
	/// <summary>
	/// Init 统计分析数据
	/// </summary>
	/// <param name="appId">平台App ID, 由统计平台分配</param>
	/// <param name="changel">渠道ID, 用于区分不同的发行渠道</param>
	/// <param name="debug">是否开启Debug模式, 默认关闭</param>
	void Init(string appId, string changel, bool debug);

	/// <summary>
	/// Sets the user. 设置用户信息
	/// </summary>
	/// <param name="userId">统计平台的玩家ID, 由统计平台分配</param>
	/// <param name="userName">玩家账号</param>
	/// <param name="level">等级.</param>
	/// <param name="userType">用户类型</param>
	/// <param name="serverName">Server name.区服信息</param>
	void SetUser(string userId, string userName, int level, int userType, string serverName);

	/// <summary>
	/// Sets the level. 记录等级信息
	/// </summary>
	/// <param name="level">Level.</param>
	void SetLevel(int level);

	/// <summary>
	/// Levels the start. 通知关卡开始
	/// </summary>
	/// <param name="levelId">Level identifier.关卡ID</param>
	/// <param name="levelType">Level type.关卡类型</param>
	void LevelStart(string levelId, string levelType);

	/// <summary>
	/// Levels the finish. 通知关卡完成
 	/// </summary>
	/// <param name="levelId">Level identifier.关卡ID</param>
	void LevelFinish(string levelId);

	/// <summary>
	/// Levels the fail. 通知关卡失败
	/// </summary>
	/// <param name="levelId">Level identifier.关卡ID</param>
	/// <param name="reason">Reason.原因描述</param>
	void LevelFail(string levelId, string reason);

	/// <summary>
	/// Creates the role. 玩家创建角色
	/// </summary>
	/// <param name="roleName">Role name.角色名字</param>
	void OnCreateRole(string roleName);
}
