/*
 * Serializable pairing of a function type with a tip index, set by its constructor.
 */
using System;
using com.norbelio.common.proto.client;
using UnityEngine;

[Serializable]
public class SFunctionOpenObject
{
	public EFunctionType FunctionType;
	public int TipIndex;
	public SFunctionOpenObject(EFunctionType functionType,int tipIndex)
	{
		FunctionType = functionType;
		TipIndex = tipIndex;
	}
}
