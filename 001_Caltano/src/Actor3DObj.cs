/*
 * Holds one actor's 3D state in public fields: its scene object, model, hero info, effect
 * assemblies with their parent transforms, and usage flags.
 */
using UnityEngine;

public class Actor3DObj
{
	public int actorId = 0;
	public GameObject obj = null;
	public bool isUse = false;
	public bool canDelete;
	public NEffectAssemble[] effectAssembles = null;
	public Transform[] effectParents = null;

	public NModel model = null;

	public NHeroInfo heroInfo = null;

	public int avaterIndex = -1;
};
