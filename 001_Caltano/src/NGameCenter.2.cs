using UnityEngine;
using LuaInterface;

/// <summary>
/// IOS平台的游戏中心，第一次使用需要登录苹果账户：游戏中心实现了好友信息，成就系统，排行榜信息
/// </summary>
public interface NGameCenter {
	/// <summary>
	/// Inits the ios central.
	/// </summary>
	void InitGameCenter ();
	/// <summary>
	/// Opens the ios central.
	/// </summary>
	void OpenGameCenter ();

	/// <summary> 
	/// Adds the score by identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="value">Score.</param>
	void AddScoreById (string id, int value);

	/// <summary>
	/// Adds the achievement by identifier.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="value">Value.</param>
	void AddAchievementById (string id, double value);

	/// <summary>
	/// Gets the achievement identifier.
	/// </summary>
	/// <returns>The achievement identifier.</returns>
	/// <param name="achievement">Achievement.</param>
	string GetAchievementId(EAchievement achievement);
}
