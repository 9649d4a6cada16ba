/*
 * Gives Lua scripts a read-only view of a share-activity response message through the LuaInterface
 * binding. Register builds a table of five callable methods and thirty property getters and
 * publishes them under one Lua name. Each getter reads argument 1 off the Lua stack and casts it
 * to the message type. It raises a Lua error if there is no instance, and otherwise pushes a
 * single value back. There are no setters, and New always errors, so scripts can only inspect
 * messages that C# code hands them. Equals and GetReward are the only callbacks that take a second
 * argument.
 */
using System;
using LuaInterface;

public class NetSyncFacebookShareActivityResponseWrap
{
    public NetSyncFacebookShareActivityResponseWrap() { }
	/// <summary>
	/// This cached Type object is what GetClassType pushes on every call, so Lua always receives
	/// the same instance instead of a fresh typeof result.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.SyncFacebookShareActivityResponse);
	
	/// <summary>
	/// Lua code can reach these callbacks by the name NetSyncFacebookShareActivityResponse only
	/// after Register has run on that state. Each callback keeps no state of its own beyond
	/// classType.
	/// </summary>
	public static void Register(IntPtr L) {
		// The quoted strings are the names Lua calls. GetHashCode and Equals here resolve to the
		// static int(IntPtr) callbacks below, because the LuaMethod delegate needs that signature;
		// they overload the object methods rather than override them.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetReward", GetReward),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetSyncFacebookShareActivityResponse),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// Every entry pairs a getter with a null setter, which makes each property read-only from
		// Lua. Each optional field appears twice, as a Has entry and a value entry, so scripts can
		// tell an unset field from its default value. RewardList and RewardCount are the
		// exceptions, with no Has entry.
		LuaField[] fields = new LuaField[]{
			new LuaField("HasSubType", get_HasSubType, null),
			new LuaField("SubType", get_SubType, null),
			new LuaField("HasId", get_HasId, null),
			new LuaField("Id", get_Id, null),
			new LuaField("HasStartTime", get_HasStartTime, null),
			new LuaField("StartTime", get_StartTime, null),
			new LuaField("HasEndTime", get_HasEndTime, null),
			new LuaField("EndTime", get_EndTime, null),
			new LuaField("RewardList", get_RewardList, null),
			new LuaField("RewardCount", get_RewardCount, null),
			new LuaField("HasTitle", get_HasTitle, null),
			new LuaField("Title", get_Title, null),
			new LuaField("HasContent", get_HasContent, null),
			new LuaField("Content", get_Content, null),
			new LuaField("HasCaptionResource", get_HasCaptionResource, null),
			new LuaField("CaptionResource", get_CaptionResource, null),
			new LuaField("HasBackgroundResource", get_HasBackgroundResource, null),
			new LuaField("BackgroundResource", get_BackgroundResource, null),
			new LuaField("HasCaption", get_HasCaption, null),
			new LuaField("Caption", get_Caption, null),
			new LuaField("HasLastGainRewardTimeStamp", get_HasLastGainRewardTimeStamp, null),
			new LuaField("LastGainRewardTimeStamp", get_LastGainRewardTimeStamp, null),
			new LuaField("HasIsSharedThisWeek", get_HasIsSharedThisWeek, null),
			new LuaField("IsSharedThisWeek", get_IsSharedThisWeek, null),
			new LuaField("HasIsGainThisWeek", get_HasIsGainThisWeek, null),
			new LuaField("IsGainThisWeek", get_IsGainThisWeek, null),
			new LuaField("HasRefreshRemainTime", get_HasRefreshRemainTime, null),
			new LuaField("RefreshRemainTime", get_RefreshRemainTime, null),
			new LuaField("HasSortedLine", get_HasSortedLine, null),
			new LuaField("SortedLine", get_SortedLine, null),
		};

		// This publishes regs and fields keyed to the message type. The last argument is the
		// GeneratedMessageLite type built over the message and its Builder, and it is passed along
		// with the tables.
		LuaScriptMgr.RegisterLib(L, "NetSyncFacebookShareActivityResponse", typeof(com.norbelio.common.proto.client.SyncFacebookShareActivityResponse), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.SyncFacebookShareActivityResponse,com.norbelio.common.proto.client.SyncFacebookShareActivityResponse.Builder>));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback so that an ahead-of-time build can hand Lua a native
	/// pointer to the static method. This one is bound to New and never builds anything.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetSyncFacebookShareActivityResponse(IntPtr L) {
		// Under the Lua C API, luaL_error raises a Lua error and does not return normally, so a
		// script calling New gets this message as an error. The return 0 below only satisfies the
		// compiler.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SyncFacebookShareActivityResponse class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// This callback ignores its arguments. It returns 1 because it pushed one value; every
	/// callback in this class returns the count of values it leaves on the Lua stack, per the Lua C
	/// function convention.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The template used by every get_ method starts here: fetch argument 1, cast it, reject null,
	/// then push one property. This getter pushes true only when SubType was set on the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSubType(IntPtr L) {
		// Argument 1 is the receiver of the Lua index expression, for example msg in
		// msg.HasSubType.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		// This is a direct cast, not as. A null obj stays null and falls into the check below, but
		// an object of some other type throws InvalidCastException and never reaches the Lua error
		// messages.
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			// The Lua type of argument 1 picks the error text.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			// A table at index 1 means the member was looked up on a plain Lua table rather than
			// on a wrapped instance, so the message reports an unknown member. Any other type,
			// usually nil, gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasSubType");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasSubType on a nil value");
			}
		}

		// This is reached only with a non-null self, since both error branches leave through
		// luaL_error.
		LuaScriptMgr.Push(L, self.HasSubType);
		return 1;
	}

	/// <summary>
	/// This getter reads SubType; pair it with HasSubType to tell a set value from the default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SubType(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SubType");
			} else {
				LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
			}
		}

		// The cast to int means Lua receives a plain number whatever SubType's declared type is.
		// Scripts therefore compare it against numbers, not names.
		LuaScriptMgr.Push(L, (int)self.SubType);
		return 1;
	}

	/// <summary>
	/// This getter reports whether Id was set. Use it before trusting Id, which still returns a
	/// value when unset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasId);
		return 1;
	}

	/// <summary>
	/// This getter pushes Id unchanged, with no cast, unlike SubType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Id");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.Id);
		return 1;
	}

	/// <summary>
	/// This getter reports whether StartTime was set on the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStartTime(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasStartTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasStartTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasStartTime);
		return 1;
	}

	/// <summary>
	/// This getter pushes StartTime as stored. It does no conversion or time-zone handling, so any
	/// interpretation of the value happens in Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartTime(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name StartTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index StartTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.StartTime);
		return 1;
	}

	/// <summary>
	/// This getter reports whether EndTime was set; an unset EndTime still reads as its default
	/// through get_EndTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEndTime(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasEndTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasEndTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasEndTime);
		return 1;
	}

	/// <summary>
	/// This getter pushes EndTime exactly as the message holds it, the same way get_StartTime does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndTime(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name EndTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index EndTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.EndTime);
		return 1;
	}

	/// <summary>
	/// The whole reward list goes over with PushObject instead of a per-element copy. For single
	/// entries, GetReward with an index is the other route.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardList(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RewardList");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RewardList on a nil value");
			}
		}

		// PushObject is used here rather than Push because the list is an object, not a scalar
		// value.
		LuaScriptMgr.PushObject(L, self.RewardList);
		return 1;
	}

	/// <summary>
	/// RewardCount bounds GetReward. Valid indexes run from 0 to RewardCount minus 1; a count of 3
	/// allows 0, 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardCount(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RewardCount");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RewardCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.RewardCount);
		return 1;
	}

	/// <summary>
	/// This getter reports whether Title was set, so an empty Title can be told apart from a
	/// missing one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTitle(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasTitle");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasTitle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasTitle);
		return 1;
	}

	/// <summary>
	/// This getter pushes the Title string read from the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Title(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Title");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Title on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.Title);
		return 1;
	}

	/// <summary>
	/// This getter reports whether Content was set on the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasContent(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasContent");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasContent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasContent);
		return 1;
	}

	/// <summary>
	/// This getter pushes the Content value; check HasContent first when an unset field must be
	/// told apart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Content(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Content");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Content on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.Content);
		return 1;
	}

	/// <summary>
	/// This getter reports whether CaptionResource was set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCaptionResource(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasCaptionResource");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasCaptionResource on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasCaptionResource);
		return 1;
	}

	/// <summary>
	/// This getter pushes CaptionResource unchanged; any lookup of the resource it names is left to
	/// the Lua side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CaptionResource(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CaptionResource");
			} else {
				LuaDLL.luaL_error(L, "attempt to index CaptionResource on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.CaptionResource);
		return 1;
	}

	/// <summary>
	/// This getter reports whether BackgroundResource was set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBackgroundResource(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasBackgroundResource");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasBackgroundResource on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasBackgroundResource);
		return 1;
	}

	/// <summary>
	/// This getter pushes BackgroundResource as stored, the same way CaptionResource is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BackgroundResource(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name BackgroundResource");
			} else {
				LuaDLL.luaL_error(L, "attempt to index BackgroundResource on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.BackgroundResource);
		return 1;
	}

	/// <summary>
	/// This getter reports whether Caption was set, which is separate from HasCaptionResource.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCaption(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasCaption");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasCaption on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasCaption);
		return 1;
	}

	/// <summary>
	/// This getter pushes Caption itself, as opposed to CaptionResource.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Caption(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Caption");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Caption on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.Caption);
		return 1;
	}

	/// <summary>
	/// This getter reports whether LastGainRewardTimeStamp was set; when false, the value getter
	/// yields only the default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLastGainRewardTimeStamp(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasLastGainRewardTimeStamp");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasLastGainRewardTimeStamp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasLastGainRewardTimeStamp);
		return 1;
	}

	/// <summary>
	/// This getter pushes LastGainRewardTimeStamp without conversion, so units and epoch are
	/// whatever the message uses.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastGainRewardTimeStamp(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name LastGainRewardTimeStamp");
			} else {
				LuaDLL.luaL_error(L, "attempt to index LastGainRewardTimeStamp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.LastGainRewardTimeStamp);
		return 1;
	}

	/// <summary>
	/// This getter reports whether IsSharedThisWeek was set. A false flag and an unset flag look
	/// the same through the value getter alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsSharedThisWeek(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasIsSharedThisWeek");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasIsSharedThisWeek on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasIsSharedThisWeek);
		return 1;
	}

	/// <summary>
	/// This getter pushes the IsSharedThisWeek flag; read HasIsSharedThisWeek first to tell false
	/// from unset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSharedThisWeek(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name IsSharedThisWeek");
			} else {
				LuaDLL.luaL_error(L, "attempt to index IsSharedThisWeek on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.IsSharedThisWeek);
		return 1;
	}

	/// <summary>
	/// This getter reports whether IsGainThisWeek was set on the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsGainThisWeek(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasIsGainThisWeek");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasIsGainThisWeek on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasIsGainThisWeek);
		return 1;
	}

	/// <summary>
	/// This getter pushes the IsGainThisWeek flag as stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGainThisWeek(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name IsGainThisWeek");
			} else {
				LuaDLL.luaL_error(L, "attempt to index IsGainThisWeek on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.IsGainThisWeek);
		return 1;
	}

	/// <summary>
	/// This getter reports whether RefreshRemainTime was set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRefreshRemainTime(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasRefreshRemainTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasRefreshRemainTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasRefreshRemainTime);
		return 1;
	}

	/// <summary>
	/// This getter pushes RefreshRemainTime as stored. The value is captured in the message, so Lua
	/// must do any countdown itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RefreshRemainTime(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RefreshRemainTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RefreshRemainTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.RefreshRemainTime);
		return 1;
	}

	/// <summary>
	/// This getter reports whether SortedLine was set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSortedLine(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasSortedLine");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasSortedLine on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasSortedLine);
		return 1;
	}

	/// <summary>
	/// SortedLine is the last getter and follows the same template; new fields need both a getter
	/// like this and an entry in the fields array in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SortedLine(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse self = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)obj;
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SortedLine");
			} else {
				LuaDLL.luaL_error(L, "attempt to index SortedLine on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.SortedLine);
		return 1;
	}

	/// <summary>
	/// Unlike the getters, this method callback needs two arguments: the message and an index, as
	/// in msg:GetReward(0), where colon syntax supplies msg as argument 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReward(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Here self comes through GetNetObjectSelf with the full type name, so bad or missing
		// receivers are handled by that helper rather than by the table and nil messages used in
		// the getters.
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse obj = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncFacebookShareActivityResponse");
		// Lua passes the index as a number, and the int cast turns it into the zero-based position
		// GetReward takes. A Lua loop over rewards runs from 0 to RewardCount minus 1, not from 1
		// as with Lua tables.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.CommonReward o = obj.GetReward(arg0);
		// The reward is pushed with PushObject, so it reaches Lua as an object, as RewardList
		// does.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// This is the Lua-facing counterpart of GetHashCode. It expects one argument, reads self
	/// through GetNetObjectSelf and pushes the message's hash as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse obj = (com.norbelio.common.proto.client.SyncFacebookShareActivityResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncFacebookShareActivityResponse");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// This callback reads both arguments with GetVarObject. The first is converted with as, so nil
	/// or an object of another type becomes null instead of raising an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.SyncFacebookShareActivityResponse obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.SyncFacebookShareActivityResponse;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null obj, the result is true only when argument 2 is also null: Equals(nil, nil)
		// gives true and Equals(nil, msg) gives false. Otherwise the message's own Equals decides
		// against argument 2.
		bool o = obj != null? obj.Equals(arg0):arg0==null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
