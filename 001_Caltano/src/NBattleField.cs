// The game's battle-field control values assigned to NManagerBattleField.ControlState.
public class NBattleField
{
    public static class EControlState
    {
        // Every control flag set (ECS_GAME | ECS_GAMEUI | ECS_GAMEAUTO | ECS_GAMEEND | ECS_GAMEGUIDE):
        // no input reaches the field.
        public const int ECS_UnControllable = 0x1F;
    }
}
