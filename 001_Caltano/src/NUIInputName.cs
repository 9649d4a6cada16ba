/*
 * Empty view class that adds nothing to NViewBase.
 */
using UnityEngine;

public class NUIInputName : NViewBase {

}
