/*
 * Sealed battle state that adds nothing to NBattleFieldState beyond a public constructor.
 */
using com.norbelio.common.proto.client;

public sealed class NPVPNumModelState : NBattleFieldState
{
    public NPVPNumModelState()
    {
    }
}
