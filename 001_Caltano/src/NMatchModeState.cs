/*
 * Abstract base that adds nothing to NMultiPlayerState yet.
 */
using com.norbelio.common.proto.client;
using UnityEngine;

public abstract class NMatchModeState : NMultiPlayerState
{
    protected NMatchModeState() { }
}
