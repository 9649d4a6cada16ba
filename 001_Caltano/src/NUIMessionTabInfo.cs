/*
 * Declares a toggle widget type that adds nothing to NUIWidgetToggle.
 */
using com.norbelio.common.proto.client;
using NORBELIO;
using UnityEngine;

public class NUIMessionTabInfo : NUIWidgetToggle
{
}
