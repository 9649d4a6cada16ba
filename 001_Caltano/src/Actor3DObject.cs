/*
 * Plain holder for one actor's 3D data: scene object, model, hero info, effects with their
 * parents, and flags.
 */
using UnityEngine;

public class Actor3DObject
{
	public int actorId = 0;
	public GameObject obj = null;
	public bool isUse = false;				// 是否已被使用，如果使用那么本系统就不回收它了
	public bool canDelete;
	public NEffectAssemble[] effectAssembles = null;
	public Transform[] effectParents = null;

	public NModel model;
	
	public NHeroInfo heroInfo;

	/// <summary>
	/// Starts at -1 until a value is assigned.
	/// </summary>
	public int avaterIndex = -1;

};
