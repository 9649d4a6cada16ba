/*
 * Exposes the Unity component NManagerBehavior to Lua scripts. Register builds a table of
 * name-to-callback pairs and passes it to LuaScriptMgr.RegisterLib under the global name
 * NManagerBehavior, with UnityEngine.MonoBehaviour named as the base type. Each callback is a
 * static function entered from native Lua code. It checks the argument count, reads the component
 * from stack slot 1, converts any further slots to C# values, calls the same-named instance method
 * and returns how many results it pushed. Only GetClassType and the equality handler push a
 * result; every other callback gives Lua nothing back. Register has to run on a Lua state before
 * scripts can reach the NManagerBehavior table.
 */
using LuaInterface;

/// <summary>
/// Holds no instance state: the constructor is empty and every other member is static, so the class
/// is used only through Register and the callbacks it hands to Lua.
/// </summary>
public class NManagerBehaviorWrap
{
	public NManagerBehaviorWrap()
	{
	}

	/// <summary>
	/// Resolved once, so GetClassType can push the same Type object on every call.
	/// </summary>
	private static System.Type classType = typeof(NManagerBehavior);

	/// <summary>
	/// Registers the bindings on the Lua state L. The strings in regs are the keys Lua code calls,
	/// so renaming a string breaks scripts that use the old name, while renaming the C# callback
	/// only needs the matching entry updated.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Pairs each Lua-visible name with its callback. "New" is wired to a function that only
		// raises an error. "__eq" is the name Lua looks up for the equality metamethod used by ==
		// on two values.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ReInit", ReInit),
			new LuaMethod("GameInit", GameInit),
			new LuaMethod("Login", Login),
			new LuaMethod("CreateRole", CreateRole),
			new LuaMethod("MopUpLevel", MopUpLevel),
			new LuaMethod("StartLevel", StartLevel),
			new LuaMethod("EndLevel", EndLevel),
			new LuaMethod("PlayInfo", PlayInfo),
			new LuaMethod("BuyGold", BuyGold),
			new LuaMethod("ConsumeGold", ConsumeGold),
			new LuaMethod("BuyProductId", BuyProductId),
			new LuaMethod("BuyProductDiamond", BuyProductDiamond),
			new LuaMethod("BuyDiamond", BuyDiamond),
			new LuaMethod("ConsumeRmb", ConsumeRmb),
			new LuaMethod("BuyHeart", BuyHeart),
			new LuaMethod("BuyCourage", BuyCourage),
			new LuaMethod("ReportChapterData", ReportChapterData),
			new LuaMethod("CompleteTask", CompleteTask),
			new LuaMethod("AddSkillPoint", AddSkillPoint),
			new LuaMethod("CallCard", CallCard),
			new LuaMethod("CardLevelUp", CardLevelUp),
			new LuaMethod("CardStarUp", CardStarUp),
			new LuaMethod("CardQualityUp", CardQualityUp),
			new LuaMethod("Lotto", Lotto),
			new LuaMethod("CompetitionLevel", CompetitionLevel),
			new LuaMethod("APVPLevel", APVPLevel),
			new LuaMethod("CloisterOver", CloisterOver),
			new LuaMethod("TalentAdvanceAndAddPoint", TalentAdvanceAndAddPoint),
			new LuaMethod("StarJungling", StarJungling),
			new LuaMethod("SendMercenary", SendMercenary),
			new LuaMethod("BroadTaskPoint", BroadTaskPoint),
			new LuaMethod("GodRoadSkipLevel", GodRoadSkipLevel),
			new LuaMethod("PataSkipLevel", PataSkipLevel),
			new LuaMethod("PataMaxLayer", PataMaxLayer),
			new LuaMethod("PracticeLevel", PracticeLevel),
			new LuaMethod("JoinGuild", JoinGuild),
			new LuaMethod("UseItem", UseItem),
			new LuaMethod("New", _CreateNManagerBehavior),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Stays empty because no fields or properties of NManagerBehavior are exposed, so scripts
		// can reach only the methods listed in regs.
		LuaField[] fields = new LuaField[]
		{
		};

		// Hands over the method table, the empty field table, the C# type and
		// UnityEngine.MonoBehaviour as the base type for the library.
		LuaScriptMgr.RegisterLib(L, "NManagerBehavior", typeof(NManagerBehavior), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Marks the static method as called from native code, which ahead-of-time compiled platforms
	/// need to produce a callable entry point. Every callback below carries the same attribute for
	/// that reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNManagerBehavior(System.IntPtr L)
	{
		// Scripts get a Lua error rather than an instance because a MonoBehaviour can't be made
		// with new; instances come from Unity attaching the component to a GameObject.
		LuaDLL.luaL_error(L, "NManagerBehavior class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type; returning 1 tells Lua that one value on the stack is the call's
		// result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReInit(System.IntPtr L)
	{
		// The expected count includes the receiver, because Lua's colon call obj:ReInit() puts obj
		// in slot 1. A count of 1 therefore means the method takes no arguments from script. The
		// same rule holds for every callback below.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads slot 1 as the component the call runs on, passing the type name along; the cast
		// then gives a typed reference for the method call.
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.ReInit();
		// Returning 0 means nothing was pushed, so the call evaluates to no values in script.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GameInit(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.GameInit();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Login(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.Login();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CreateRole(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.CreateRole();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MopUpLevel(System.IntPtr L)
	{
		// Three slots are expected: self, then two integers in order. For example,
		// obj:MopUpLevel(a, b) maps a to arg0 and b to arg1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		// Lua numbers arrive as floating values, and the cast to Int32 drops any fractional part,
		// so 5.9 becomes 5.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		obj.MopUpLevel(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartLevel(System.IntPtr L)
	{
		// Two slots are expected: self and one integer that is passed straight to StartLevel.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.StartLevel(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EndLevel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 is read with GetBoolean, which makes EndLevel the only binding that takes an
		// integer together with a flag.
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.EndLevel(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.PlayInfo();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BuyGold(System.IntPtr L)
	{
		// Same single-integer shape as StartLevel; the amount from slot 2 goes to BuyGold
		// unchanged.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.BuyGold(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ConsumeGold(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.ConsumeGold(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BuyProductId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		// This is the only binding that reads a string: slot 2 goes through GetLuaString rather
		// than GetNumber.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.BuyProductId(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BuyProductDiamond(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		// Unlike BuyProductId just above, this reads a number from slot 2 and truncates it to
		// Int32.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.BuyProductDiamond(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BuyDiamond(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.BuyDiamond(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ConsumeRmb(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.ConsumeRmb(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BuyHeart(System.IntPtr L)
	{
		// Only the receiver is expected; BuyHeart and BuyCourage take no value from script.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.BuyHeart();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BuyCourage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.BuyCourage();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReportChapterData(System.IntPtr L)
	{
		// The chapter value in slot 2 is truncated to Int32 like every other numeric argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.ReportChapterData(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CompleteTask(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.CompleteTask(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddSkillPoint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.AddSkillPoint(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallCard(System.IntPtr L)
	{
		// CallCard, CardLevelUp, CardStarUp and CardQualityUp share this shape: self plus one
		// integer, with nothing returned.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.CallCard(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CardLevelUp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.CardLevelUp(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CardStarUp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.CardStarUp(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CardQualityUp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.CardQualityUp(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lotto(System.IntPtr L)
	{
		// Lotto takes one integer after self, read and cast the same way as the card calls above.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.Lotto(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CompetitionLevel(System.IntPtr L)
	{
		// Takes only the receiver, as do APVPLevel, CloisterOver, StarJungling, SendMercenary and
		// BroadTaskPoint below.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.CompetitionLevel();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int APVPLevel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.APVPLevel();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CloisterOver(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.CloisterOver();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TalentAdvanceAndAddPoint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.TalentAdvanceAndAddPoint(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StarJungling(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.StarJungling();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendMercenary(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.SendMercenary();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int BroadTaskPoint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.BroadTaskPoint();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GodRoadSkipLevel(System.IntPtr L)
	{
		// GodRoadSkipLevel takes one integer after self, whereas PataSkipLevel below takes none.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.GodRoadSkipLevel(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PataSkipLevel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.PataSkipLevel();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PataMaxLayer(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.PataMaxLayer();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PracticeLevel(System.IntPtr L)
	{
		// Same shape as MopUpLevel: self, then two integers in order, for example
		// obj:PracticeLevel(a, b).
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		obj.PracticeLevel(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int JoinGuild(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.JoinGuild();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UseItem(System.IntPtr L)
	{
		// Only the receiver is expected, so no item value is passed to UseItem from script.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerBehavior obj = (NManagerBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerBehavior");
		obj.UseItem();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		// Lua calls the equality handler with its two operands, so two slots are expected.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Each operand is read as a generic object and converted with as, which gives null for
		// anything that isn't a UnityEngine.Object.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's == compares identity and also treats a destroyed object as equal to
		// null. Two operands that are both non-Unity values become null here and so compare true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		// Returns 1 because the Boolean pushed above is the result of the comparison.
		return 1;
	}
}
