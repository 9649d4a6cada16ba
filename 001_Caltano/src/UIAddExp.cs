/*
 * After the base panel opens, pushes the _setData event with a null payload.
 */
using com.norbelio.common.proto.client;
using UnityEngine;
using RENRELOR;

public class UIAddExp : NViewBase {
    public override void OpenPanel(NIntent data) {
        base.OpenPanel(data);

        Push("_setData", null);
    }
}
