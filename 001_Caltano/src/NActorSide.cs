/*
 * Empty abstract base for MonoBehaviour components; it declares no members.
 */
using UnityEngine;

public abstract class NActorSide : MonoBehaviour
{
		
}
