using UnityEngine;
using LuaInterface;

/// <summary>
/// data is untyped, so each handler must cast it according to eventKey.
/// </summary>
public delegate void TreeCallback(string eventKey, object data);
