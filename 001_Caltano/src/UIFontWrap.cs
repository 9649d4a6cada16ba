/// <summary>
/// Exposes UIFont to Lua scripts. Register hands LuaScriptMgr.RegisterLib a table of method
/// callbacks and a table of property getter and setter pairs under the Lua name UIFont, with
/// MonoBehaviour as the base type. Each callback is a static function that receives the Lua state,
/// reads its arguments from fixed stack slots, calls the matching UIFont member and returns how
/// many values it pushed back. Property accessors take the target from slot 1, and setters also
/// take the new value from slot 3. When the target is missing, an accessor raises a Lua error
/// instead of touching it. Register has to run on a state before any script indexes a UIFont, and
/// the only shared state is the cached Type.
/// </summary>
public class UIFontWrap {
	public UIFontWrap() {
	}
	/// <summary>
	/// Holds the UIFont Type, not this wrapper's Type, and GetClassType hands it to scripts
	/// unchanged on every call.
	/// </summary>
	private static System.Type classType = typeof(UIFont);
	/// <summary>
	/// Builds the two registration tables for the Lua state L and passes them to the manager
	/// together with the Lua name, the Type and the base type; nothing else is set up here.
	/// </summary>
	public static void Register(System.IntPtr L) {
		// The first string of each entry is the key Lua code calls. "New" is bound to a callback
		// that only raises an error, "GetClassType" returns the Type, and "__eq" is the standard
		// Lua equality metamethod name, bound to Lua_Eq.
		LuaMethod[] a = new LuaMethod[]{new LuaMethod("CheckIfRelated", new LuaInterface.LuaCSFunction(CheckIfRelated)), new LuaMethod("MarkAsChanged", new LuaInterface.LuaCSFunction(MarkAsChanged)), new LuaMethod("UpdateUVRect", new LuaInterface.LuaCSFunction(UpdateUVRect)), new LuaMethod("MatchSymbol", new LuaInterface.LuaCSFunction(MatchSymbol)), new LuaMethod("AddSymbol", new LuaInterface.LuaCSFunction(AddSymbol)), new LuaMethod("RemoveSymbol", new LuaInterface.LuaCSFunction(RemoveSymbol)), new LuaMethod("RenameSymbol", new LuaInterface.LuaCSFunction(RenameSymbol)), new LuaMethod("UsesSprite", new LuaInterface.LuaCSFunction(UsesSprite)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateUIFont)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)), new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq))};
		// Twenty properties are listed. The eight with a null setter (hasSymbols, symbols,
		// premultipliedAlphaShader, packedFontShader, texture, isValid, sprite, isDynamic) get no
		// write callback here. The other twelve each pair a get_ callback with a set_ callback
		// defined below.
		LuaField[] b = new LuaField[]{new LuaField("LoadFontType", new LuaInterface.LuaCSFunction(get_LoadFontType), new LuaInterface.LuaCSFunction(set_LoadFontType)), new LuaField("bmFont", new LuaInterface.LuaCSFunction(get_bmFont), new LuaInterface.LuaCSFunction(set_bmFont)), new LuaField("texWidth", new LuaInterface.LuaCSFunction(get_texWidth), new LuaInterface.LuaCSFunction(set_texWidth)), new LuaField("texHeight", new LuaInterface.LuaCSFunction(get_texHeight), new LuaInterface.LuaCSFunction(set_texHeight)), new LuaField("hasSymbols", new LuaInterface.LuaCSFunction(get_hasSymbols), null), new LuaField("symbols", new LuaInterface.LuaCSFunction(get_symbols), null), new LuaField("atlas", new LuaInterface.LuaCSFunction(get_atlas), new LuaInterface.LuaCSFunction(set_atlas)), new LuaField("material", new LuaInterface.LuaCSFunction(get_material), new LuaInterface.LuaCSFunction(set_material)), new LuaField("premultipliedAlphaShader", new LuaInterface.LuaCSFunction(get_premultipliedAlphaShader), null), new LuaField("packedFontShader", new LuaInterface.LuaCSFunction(get_packedFontShader), null), new LuaField("texture", new LuaInterface.LuaCSFunction(get_texture), null), new LuaField("uvRect", new LuaInterface.LuaCSFunction(get_uvRect), new LuaInterface.LuaCSFunction(set_uvRect)), new LuaField("spriteName", new LuaInterface.LuaCSFunction(get_spriteName), new LuaInterface.LuaCSFunction(set_spriteName)), new LuaField("isValid", new LuaInterface.LuaCSFunction(get_isValid), null), new LuaField("defaultSize", new LuaInterface.LuaCSFunction(get_defaultSize), new LuaInterface.LuaCSFunction(set_defaultSize)), new LuaField("sprite", new LuaInterface.LuaCSFunction(get_sprite), null), new LuaField("replacement", new LuaInterface.LuaCSFunction(get_replacement), new LuaInterface.LuaCSFunction(set_replacement)), new LuaField("isDynamic", new LuaInterface.LuaCSFunction(get_isDynamic), null), new LuaField("dynamicFont", new LuaInterface.LuaCSFunction(get_dynamicFont), new LuaInterface.LuaCSFunction(set_dynamicFont)), new LuaField("dynamicFontStyle", new LuaInterface.LuaCSFunction(get_dynamicFontStyle), new LuaInterface.LuaCSFunction(set_dynamicFontStyle))};
		// The name "UIFont" given here matches the name the method callbacks pass to
		// GetUnityObjectSelf, so renaming one without the other puts them out of step.
		LuaScriptMgr.RegisterLib(L, "UIFont", typeof(UIFont), a, b, typeof(UnityEngine.MonoBehaviour));
	}
	/// <summary>
	/// The MonoPInvokeCallback attribute, present on every callback, lets native Lua code call
	/// these static methods when the runtime is compiled ahead of time, so new callbacks need it
	/// too. Calling New from Lua always raises an error, because this binding gives scripts no way
	/// to construct a UIFont.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateUIFont(System.IntPtr L) {
		LuaInterface.LuaDLL.luaL_error(L, "UIFont class does not have a constructor function");
		// luaL_error raises a Lua error and does not return, so this return only satisfies the C#
		// signature.
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L) {
		// The 1 returned tells Lua that exactly one result, the cached Type, is on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	/// <summary>
	/// All twenty getters share this shape. Read slot 1, cast it to UIFont, reject a missing target
	/// with one of two messages, push the property value and return 1. A getter differs from the
	/// others only in the member name and in the Push variant it uses.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_LoadFontType(System.IntPtr L) {
		// GetLuaObject turns slot 1 into a C# object. The cast below lets null through but throws
		// InvalidCastException if the object is some type other than UIFont.
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		// Casting both sides to UnityEngine.Object picks Unity's overloaded equality. A UIFont
		// whose native object has been destroyed therefore counts as null here, just like a plain
		// null reference.
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			// The value's Lua type picks the message. A table at slot 1 is reported as an unknown
			// member name, and anything else is reported as indexing a nil value.
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name LoadFontType");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index LoadFontType on a nil value");
			}
		}
		// Because luaL_error does not return, this line runs only with a live UIFont, and the int
		// property reaches Lua as a number.
		LuaScriptMgr.Push(L, b.LoadFontType);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_bmFont(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name bmFont");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index bmFont on a nil value");
			}
		}
		// BMFont is pushed with PushObject, the same variant this file uses for other non-Unity
		// objects such as symbols, sprite and the result of MatchSymbol.
		LuaScriptMgr.PushObject(L, b.bmFont);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_texWidth(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name texWidth");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index texWidth on a nil value");
			}
		}
		// Pushed as a plain Lua number. set_texWidth is the write side and truncates whatever
		// number it receives.
		LuaScriptMgr.Push(L, b.texWidth);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_texHeight(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name texHeight");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index texHeight on a nil value");
			}
		}
		LuaScriptMgr.Push(L, b.texHeight);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hasSymbols(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hasSymbols");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hasSymbols on a nil value");
			}
		}
		// The boolean goes back with Push, as isValid and isDynamic do.
		LuaScriptMgr.Push(L, b.hasSymbols);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_symbols(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name symbols");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index symbols on a nil value");
			}
		}
		// symbols goes through PushObject, as bmFont does, and is read-only from Lua because its
		// LuaField has no setter.
		LuaScriptMgr.PushObject(L, b.symbols);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atlas(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name atlas");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index atlas on a nil value");
			}
		}
		// The explicit UnityEngine.Object cast makes C# bind the Push overload that takes a Unity
		// object. material, texture, replacement and dynamicFont use the same cast.
		LuaScriptMgr.Push(L, (UnityEngine.Object)b.atlas);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_material(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name material");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}
		}
		LuaScriptMgr.Push(L, (UnityEngine.Object)b.material);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_premultipliedAlphaShader(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name premultipliedAlphaShader");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index premultipliedAlphaShader on a nil value");
			}
		}
		// The shader property has no setter entry, so scripts can read it but have no write
		// callback for it.
		LuaScriptMgr.Push(L, b.premultipliedAlphaShader);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_packedFontShader(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name packedFontShader");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index packedFontShader on a nil value");
			}
		}
		LuaScriptMgr.Push(L, b.packedFontShader);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_texture(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name texture");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index texture on a nil value");
			}
		}
		// texture is read-only from Lua. It goes back through the same Unity-object overload as
		// atlas.
		LuaScriptMgr.Push(L, (UnityEngine.Object)b.texture);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_uvRect(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name uvRect");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index uvRect on a nil value");
			}
		}
		// Rect is a struct, so it goes through PushValue rather than Push or PushObject.
		// set_uvRect reads it back from slot 3 with GetNetObject.
		LuaScriptMgr.PushValue(L, b.uvRect);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_spriteName(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name spriteName");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index spriteName on a nil value");
			}
		}
		// The string is pushed with Push. set_spriteName reads it back with GetString.
		LuaScriptMgr.Push(L, b.spriteName);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isValid(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isValid");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isValid on a nil value");
			}
		}
		LuaScriptMgr.Push(L, b.isValid);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_defaultSize(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name defaultSize");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index defaultSize on a nil value");
			}
		}
		// defaultSize goes back as an integer number. set_defaultSize truncates whatever Lua sends
		// before storing it.
		LuaScriptMgr.Push(L, b.defaultSize);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_sprite(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name sprite");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index sprite on a nil value");
			}
		}
		// sprite uses PushObject like bmFont, and it has no setter.
		LuaScriptMgr.PushObject(L, b.sprite);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_replacement(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name replacement");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index replacement on a nil value");
			}
		}
		// replacement is itself a UIFont. The cast sends it through the Unity-object Push
		// overload, and set_replacement reads it back typed as UIFont.
		LuaScriptMgr.Push(L, (UnityEngine.Object)b.replacement);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isDynamic(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isDynamic");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isDynamic on a nil value");
			}
		}
		LuaScriptMgr.Push(L, b.isDynamic);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dynamicFont(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name dynamicFont");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index dynamicFont on a nil value");
			}
		}
		// The Font is pushed as a Unity object. set_dynamicFont reads it back with GetUnityObject
		// and the matching type.
		LuaScriptMgr.Push(L, (UnityEngine.Object)b.dynamicFont);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dynamicFontStyle(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name dynamicFontStyle");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index dynamicFontStyle on a nil value");
			}
		}
		// The FontStyle enum is pushed as its integer value, so FontStyle.Bold reaches Lua as 1.
		// set_dynamicFontStyle converts numbers back the same way.
		LuaScriptMgr.Push(L, (int)b.dynamicFontStyle);
		return 1;
	}
	/// <summary>
	/// Setters find the object at slot 1, the member name at slot 2 and the new value at slot 3,
	/// following Lua's assignment argument order, so they skip slot 2. They use the same
	/// missing-target check as the getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_LoadFontType(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name LoadFontType");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index LoadFontType on a nil value");
			}
		}
		// GetNumber yields a double, and the int cast truncates toward zero: 2.9 stores 2 and -1.5
		// stores -1. Returning 0 tells Lua that nothing was pushed.
		b.LoadFontType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_bmFont(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name bmFont");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index bmFont on a nil value");
			}
		}
		// BMFont is read with GetNetObject, the reader this file uses for non-Unity values. The
		// cast throws InvalidCastException if the returned object is some other type.
		b.bmFont = (BMFont)LuaScriptMgr.GetNetObject(L, 3, typeof(BMFont));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_texWidth(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name texWidth");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index texWidth on a nil value");
			}
		}
		// Uses the same truncation as LoadFontType, so a Lua value of 511.99 stores 511.
		b.texWidth = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_texHeight(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name texHeight");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index texHeight on a nil value");
			}
		}
		// Uses the same slot-3 read and truncation as set_texWidth.
		b.texHeight = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atlas(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name atlas");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index atlas on a nil value");
			}
		}
		// The expected type UIAtlas is passed to GetUnityObject and also used in the cast that
		// follows.
		b.atlas = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_material(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name material");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}
		}
		// Material is read with GetUnityObject and the Material type, matching the Unity-object
		// push in get_material.
		b.material = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_uvRect(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name uvRect");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index uvRect on a nil value");
			}
		}
		// The result is unboxed to Rect, so slot 3 must hold a Rect. Unboxing a null reference
		// throws NullReferenceException instead of producing a default rectangle.
		b.uvRect = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rect));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_spriteName(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name spriteName");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index spriteName on a nil value");
			}
		}
		// The property setter reads its string with GetString, whereas the method callbacks below
		// use GetLuaString.
		b.spriteName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_defaultSize(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name defaultSize");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index defaultSize on a nil value");
			}
		}
		// Truncation toward zero applies here too, so 24.6 stores 24.
		b.defaultSize = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_replacement(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name replacement");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index replacement on a nil value");
			}
		}
		// The new value is read as a UIFont through GetUnityObject, the same reader the method
		// callbacks use for font arguments.
		b.replacement = (UIFont)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIFont));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dynamicFont(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name dynamicFont");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index dynamicFont on a nil value");
			}
		}
		// The Font is read with GetUnityObject and the Font type, matching the Unity-object push
		// in get_dynamicFont.
		b.dynamicFont = (UnityEngine.Font)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Font));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dynamicFontStyle(System.IntPtr L) {
		object a = LuaScriptMgr.GetLuaObject(L, 1);
		UIFont b = (UIFont)a;
		if ((UnityEngine.Object)b == (UnityEngine.Object)null) {
			LuaInterface.LuaTypes c = LuaInterface.LuaDLL.lua_type(L, 1);
			if (c == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name dynamicFontStyle");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index dynamicFontStyle on a nil value");
			}
		}
		// The double is truncated to int and then cast to FontStyle, with no range check in this
		// callback. A value of 2 becomes FontStyle.Italic, while 7 is stored as an enum value with
		// no named member.
		b.dynamicFontStyle = (UnityEngine.FontStyle)(int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CheckIfRelated(System.IntPtr L) {
		// This callback is called as a plain function, not as a method. It requires an argument
		// count of 2, reads both fonts with GetUnityObject rather than GetUnityObjectSelf, and
		// pushes the static UIFont.CheckIfRelated result as one boolean.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIFont a = (UIFont)LuaScriptMgr.GetUnityObject(L, 1, typeof(UIFont));
		UIFont b = (UIFont)LuaScriptMgr.GetUnityObject(L, 2, typeof(UIFont));
		bool c = UIFont.CheckIfRelated(a, b);
		LuaScriptMgr.Push(L, c);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MarkAsChanged(System.IntPtr L) {
		// A colon call such as font:MarkAsChanged() puts the font at slot 1, so the count of 1
		// covers only self. GetUnityObjectSelf reads that self, with "UIFont" naming the expected
		// type.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIFont a = (UIFont)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIFont");
		a.MarkAsChanged();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateUVRect(System.IntPtr L) {
		// Has the same self-only shape as MarkAsChanged. Nothing is pushed, so the Lua call yields
		// no values.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIFont a = (UIFont)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIFont");
		a.UpdateUVRect();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MatchSymbol(System.IntPtr L) {
		// Counts four slots: self, the text, and two numbers that are truncated to int before the
		// call. For example, font:MatchSymbol(s, 3.7, 10) passes 3 and 10.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UIFont a = (UIFont)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIFont");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		int c = (int)LuaScriptMgr.GetNumber(L, 3);
		int d = (int)LuaScriptMgr.GetNumber(L, 4);
		BMSymbol e = a.MatchSymbol(b, c, d);
		// The BMSymbol result goes back through PushObject, and the callback reports one result.
		LuaScriptMgr.PushObject(L, e);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddSymbol(System.IntPtr L) {
		// Takes self plus two strings, read with GetLuaString and passed to AddSymbol in the order
		// Lua gave them.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIFont a = (UIFont)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIFont");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		string c = LuaScriptMgr.GetLuaString(L, 3);
		a.AddSymbol(b, c);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RemoveSymbol(System.IntPtr L) {
		// Takes self plus one string. RemoveSymbol's effect happens on the C# side, and Lua gets
		// nothing back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIFont a = (UIFont)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIFont");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		a.RemoveSymbol(b);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RenameSymbol(System.IntPtr L) {
		// The argument order is kept as given: slot 2 becomes the first parameter and slot 3 the
		// second, so swapping them in Lua swaps the rename.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UIFont a = (UIFont)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIFont");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		string c = LuaScriptMgr.GetLuaString(L, 3);
		a.RenameSymbol(b, c);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UsesSprite(System.IntPtr L) {
		// Takes self plus a sprite name, and UsesSprite's boolean is pushed as the single result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UIFont a = (UIFont)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIFont");
		string b = LuaScriptMgr.GetLuaString(L, 2);
		bool c = a.UsesSprite(b);
		LuaScriptMgr.Push(L, c);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L) {
		// Both operands are read with as, so any non-Unity object becomes null before Unity's
		// overloaded == runs. Comparing a font with itself pushes true, comparing two different
		// live fonts pushes false, and two non-Unity operands compare equal because both are null.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object a = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object b = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool c = a == b;
		LuaScriptMgr.Push(L, c);
		return 1;
	}
}
