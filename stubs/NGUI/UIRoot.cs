// Stand-in for NGUI's UIRoot: marks the top of a UI hierarchy; no screen scaling is done.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
}
