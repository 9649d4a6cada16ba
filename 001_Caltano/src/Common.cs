/*
 * Shared global-namespace declarations: a delegate for network RPC callbacks, several numbered
 * enums, and a struct holding an animation curve with a distance, an origin and a direction
 * vector.
 */
using UnityEngine;
using TouchScript.Behaviors;

/// <summary>
/// 从NetMessageDispather中移出来的，由于NetMessageDispather需要被lua调用处理Plugin Message
/// 不能避免的客户端和服务端都会有名字相同的方法，这个类暂时先保留好了，注意这个问题
/// </summary>

public delegate void NetCallbackMessage(NRpcParams results);

public enum OwnedCardType
{
  OCT_DEFAULT = 1,
  OCT_MERCENARY = 2,
  OCT_OWNEDMERCENARY = 3,
  OCT_NOFREEZE = 4,
  OCT_NODEAD = 5,
  OCT_CANJOIN = 6
}

public enum TrailEnumChapter
{
  TrailChapter_Physic = 1, // 物理本
  TrailChapter_Magic = 2,  // 魔法本
  TrailChapter_Gold = 3,      // 金币本
  TrailChapter_Exp = 4     // 经验本
}

public enum UsuallySound
{
  ClickNone = 0,
  ClickButton = 1,
  ClickTab = 2,
  ReturnClose = 3,
  SoldOut = 4,
  OpenPanel = 5,
  Encouraging = 6,
}

public enum WeaponType
{
  None = 0,
  SpecialWeapon = 1,
  HolyStone = 2,
  HolyRing = 3,
  End = 4,
  /// <summary>
  /// Max aliases End, so both are 4 and equal the count of entries before it.
  /// </summary>
  Max = End
}

public struct RootMotion
{
	public AnimationCurve AnimCurve;
	public float Distance;
	public Vector2 Orig;
	public Vector2 Dir;
}
