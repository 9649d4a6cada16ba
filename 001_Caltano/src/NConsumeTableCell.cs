/*
 * Empty component with no fields or methods of its own.
 */
using UnityEngine;

using com.norbelio.common.proto.client;

public class NConsumeTableCell : MonoBehaviour 
{

}
