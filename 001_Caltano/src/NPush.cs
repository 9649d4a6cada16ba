using UnityEngine;

/// <summary>
/// NPush用来处理推送功能相关接口，可以定制帮助提示，是否接受推送，以及推送时间
/// </summary>
public interface NPush {
	/// <summary>
	/// Init this instance.
	/// </summary>
	void Init ();

	/// <summary>
	/// Sets the tags.
	/// </summary>
	void SetTags (string tag);
	/// <summary>
	/// Sets the alias.
	/// </summary>
	void SetAlias (string alias);
	/// <summary>
	/// Sets the tags and alias.
	/// </summary>
	void SetTagsAndAlias (string tags, string alias);
}
