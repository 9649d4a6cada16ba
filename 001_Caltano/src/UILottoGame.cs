/*
 * Lotto game view with no members of its own, so all behaviour comes from NViewBase.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class UILottoGame : NViewBase {
}
