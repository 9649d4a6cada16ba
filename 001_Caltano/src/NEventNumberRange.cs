/*
 * A tree leaf that adds no members; it behaves exactly as NTreeLeaf.
 */
using UnityEngine;

public class NEventNumberRange : NTreeLeaf {


}
