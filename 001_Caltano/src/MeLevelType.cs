// The game's level kinds as the lobby map's double-reward badges name them (me.LevelType): the
// daily, growth and forge kinds run from DAILY up to PVE, the arena kind.
namespace me
{
    public enum LevelType
    {
        DAILY = (int)com.norbelio.common.proto.client.LevelType.DAILY,
        PVE = DAILY + 3,
    }
}
