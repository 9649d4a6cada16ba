using UnityEngine;

/// <summary>
/// 在战斗中的操作
/// </summary>
public class NEventIntroHandOper : NEventIntroInGame
{

}
