// The game's view of one card's battle attributes at the end of a practice level.
public interface NPracticeCardAttrIF
{
    long GetOwnUID();
    float FinalAttack();
    int Power { get; }
    int Life { get; }
    int MaxLife { get; }
    int AttackCount { get; }
    int LifeSteal { get; }
    int Dodge { get; }
    int Resistance { get; }
    int AttackSpeed { get; }
    string SkillInfo { get; }
    int CriticalRatio { get; }
}
