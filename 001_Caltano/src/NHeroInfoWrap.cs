/*
 * Exposes NHeroInfo objects to Lua scripts through LuaInterface callbacks. Register builds a table
 * of three callable functions and a table of named fields, then hands both to
 * LuaScriptMgr.RegisterLib under the Lua name NHeroInfo. Every callback receives only the Lua
 * state pointer, reads its arguments from the Lua stack, and returns how many results it pushed
 * back. The field getters and setters share one pattern: fetch the C# object from stack slot 1,
 * raise a Lua error when it comes back null, then push a property value or assign one read from
 * slot 3. The only stored state is the System.Type cached for GetClassType.
 */
using LuaInterface;

/// <summary>
/// Holds no per-object state, since every member is static, so one registration serves every
/// NHeroInfo instance that scripts reach through it.
/// </summary>
public class NHeroInfoWrap
{
        /// <summary>
        /// Has to run for a Lua state before scripts use NHeroInfo there, because the callbacks
        /// below are reachable from Lua only through the tables it registers; the same L pointer
        /// later arrives as the argument of each callback.
        /// </summary>
        public static void Register(System.IntPtr L) {
                // Pairs each Lua-facing function name with its C# callback. The name New maps to
                // _CreateNHeroInfo, so editing a string here changes the script API, while
                // renaming a C# method changes only this wiring.
                LuaMethod[] regs = new LuaMethod[] {
                new LuaMethod("SkillIdByType", SkillIdByType),
                new LuaMethod("New", _CreateNHeroInfo),
                new LuaMethod("GetClassType", GetClassType),
        
                };
                // Each LuaField pairs a Lua property name with a getter and then a setter. The
                // null getter makes the three Active entries write-only from Lua, and the null
                // setter makes every other entry read-only. Adding an entry needs a matching
                // static callback with the same signature, written in the same pattern as those
                // below.
                LuaField[] fields = new LuaField[] {
                new LuaField("ActiveFSkill", null, set_ActiveFSkill),
                new LuaField("ActiveJSkill", null, set_ActiveJSkill),
                new LuaField("ActivePSkill", null, set_ActivePSkill),
                new LuaField("IntroduceId", get_IntroduceId, null),
                new LuaField("Scale", get_Scale, null),
                new LuaField("ASkillCDs", get_ASkillCDs, null),
                new LuaField("ASkillID", get_ASkillID, null),
                new LuaField("PSkillID", get_PSkillID, null),
                new LuaField("OrigASkillID", get_OrigASkillID, null),
                new LuaField("OrigPSkillID", get_OrigPSkillID, null),
                new LuaField("JSkillID", get_JSkillID, null),
                new LuaField("FSkillID", get_FSkillID, null),
                new LuaField("AttackID", get_AttackID, null),
                new LuaField("JSkillIDs", get_JSkillIDs, null),
                new LuaField("FSkillIDs", get_FSkillIDs, null),
                new LuaField("AttackIDs", get_AttackIDs, null),
                new LuaField("AttrDamage", get_AttrDamage, null),
                new LuaField("AttrHP", get_AttrHP, null),
                new LuaField("AttrDefence", get_AttrDefence, null),
                new LuaField("AttrSpeed", get_AttrSpeed, null),
                new LuaField("ClassName", get_ClassName, null),
                new LuaField("AIID", get_AIID, null),
                new LuaField("ShowTrack", get_ShowTrack, null),
                new LuaField("ShowEndPoint", get_ShowEndPoint, null),
                new LuaField("Authorization", get_Authorization, null),
                new LuaField("ChangeAngerDict", get_ChangeAngerDict, null),
                new LuaField("StateFirstAttackSpeed", get_StateFirstAttackSpeed, null),
                };

                // Registers both tables under the global name NHeroInfo, with NHeroInfo as the
                // bound C# type and NActorInfo passed as the final type argument.
                LuaScriptMgr.RegisterLib(L, "NHeroInfo", typeof(NHeroInfo), regs, fields, typeof(NActorInfo));
        }

        /// <summary>
        /// Evaluated once, when the wrapper class is first used, and reused by every GetClassType
        /// call.
        /// </summary>
        static System.Type classType = typeof(NHeroInfo);

        /// <summary>
        /// MonoPInvokeCallback marks a static method that native code calls back into, which
        /// ahead-of-time compiled Mono targets require for methods passed as native function
        /// pointers; every callback in this class carries it for that reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _CreateNHeroInfo(System.IntPtr L) {
                // Counts the arguments Lua passed. Only an empty call is accepted, so
                // NHeroInfo.New() yields one new object, while NHeroInfo.New(5) has a count of 1
                // and falls through to the error.
                int count = LuaDLL.lua_gettop(L);

                if (count == 0)
                {
                        NHeroInfo obj = new NHeroInfo();
                        // Pushes the new instance onto the Lua stack, and the return of 1 tells
                        // Lua that one result is waiting there.
                        LuaScriptMgr.PushObject(L, obj);
                        return 1;
                }
        
                // Any non-zero argument count ends in a Lua error that names the method; the
                // return of 0 after it gives this path the C# return value the compiler requires.
                LuaDLL.luaL_error(L, "invalid arguments to method: NHeroInfo.New");
                return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(System.IntPtr L) {
                // Reads nothing from the stack and pushes the cached System.Type, so scripts can
                // obtain the C# type object for NHeroInfo.
                LuaScriptMgr.Push(L, classType);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IntroduceId(System.IntPtr L) {
                // Slot 1 holds the object being indexed, and GetLuaObject maps it back to the C#
                // instance. Because the cast is direct, a non-null value of another type throws
                // InvalidCastException instead of reaching the nil checks.
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                // A null result is split by the Lua type of slot 1. A table there gives the
                // unknown-member message; anything else that yields null, such as nil, gives the
                // nil-index message. For example, reading IntroduceId from a nil variable reports
                // "attempt to index IntroduceId on a nil value".
                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name IntroduceId");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index IntroduceId on a nil value");
                        }
                }

                // Pushes the property as the single result. The same lookup and error branch, with
                // only the member name and the push call changed, repeats in every field callback
                // below, so a change to this handling has to be repeated in each copy.
                LuaScriptMgr.Push(L, obj.IntroduceId);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Scale(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name Scale");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index Scale on a nil value");
                        }
                }

                // The Push overload is chosen at compile time from the declared type of the
                // property, so changing that type can change how the value arrives in Lua.
                LuaScriptMgr.Push(L, obj.Scale);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ASkillCDs(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name ASkillCDs");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index ASkillCDs on a nil value");
                        }
                }

                // Array-valued properties go through PushArray instead of Push. ASkillCDs,
                // JSkillIDs, FSkillIDs and AttackIDs are the four getters that do this, and a
                // property moved to or from an array type needs its push call changed to match.
                LuaScriptMgr.PushArray(L, obj.ASkillCDs);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ASkillID(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name ASkillID");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index ASkillID on a nil value");
                        }
                }

                // ASkillID, PSkillID, OrigASkillID and OrigPSkillID are separate read-only fields,
                // each pushed straight from its own property, and no relation between them is
                // computed here.
                LuaScriptMgr.Push(L, obj.ASkillID);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_PSkillID(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name PSkillID");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index PSkillID on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.PSkillID);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_OrigASkillID(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name OrigASkillID");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index OrigASkillID on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.OrigASkillID);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_OrigPSkillID(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name OrigPSkillID");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index OrigPSkillID on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.OrigPSkillID);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_JSkillID(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name JSkillID");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index JSkillID on a nil value");
                        }
                }

                // The single JSkillID and the JSkillIDs array are read from two distinct
                // properties; this wrapper does not derive one from the other, and the same holds
                // for FSkillID and AttackID against their array forms.
                LuaScriptMgr.Push(L, obj.JSkillID);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_FSkillID(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name FSkillID");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index FSkillID on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.FSkillID);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AttackID(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name AttackID");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index AttackID on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.AttackID);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_JSkillIDs(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name JSkillIDs");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index JSkillIDs on a nil value");
                        }
                }

                LuaScriptMgr.PushArray(L, obj.JSkillIDs);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_FSkillIDs(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name FSkillIDs");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index FSkillIDs on a nil value");
                        }
                }

                LuaScriptMgr.PushArray(L, obj.FSkillIDs);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AttackIDs(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name AttackIDs");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index AttackIDs on a nil value");
                        }
                }

                LuaScriptMgr.PushArray(L, obj.AttackIDs);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AttrDamage(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name AttrDamage");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index AttrDamage on a nil value");
                        }
                }

                // Pushes the attribute unchanged, with no scaling or rounding done in this
                // wrapper; the other three Attr getters follow the same path.
                LuaScriptMgr.Push(L, obj.AttrDamage);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AttrHP(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name AttrHP");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index AttrHP on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.AttrHP);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AttrDefence(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name AttrDefence");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index AttrDefence on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.AttrDefence);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AttrSpeed(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name AttrSpeed");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index AttrSpeed on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.AttrSpeed);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ClassName(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name ClassName");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index ClassName on a nil value");
                        }
                }

                // ClassName is read from a property of the instance and is separate from the
                // System.Type that GetClassType returns.
                LuaScriptMgr.Push(L, obj.ClassName);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AIID(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name AIID");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index AIID on a nil value");
                        }
                }

                // AIID follows the same lookup and push steps as the fields above, with no
                // conversion of its value here.
                LuaScriptMgr.Push(L, obj.AIID);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ShowTrack(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name ShowTrack");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index ShowTrack on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.ShowTrack);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ShowEndPoint(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name ShowEndPoint");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index ShowEndPoint on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.ShowEndPoint);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Authorization(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name Authorization");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index Authorization on a nil value");
                        }
                }

                LuaScriptMgr.Push(L, obj.Authorization);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ChangeAngerDict(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name ChangeAngerDict");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index ChangeAngerDict on a nil value");
                        }
                }

                // ChangeAngerDict is the only getter that uses PushObject, so Lua receives it
                // through the object-pushing path rather than through Push or PushArray.
                LuaScriptMgr.PushObject(L, obj.ChangeAngerDict);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_StateFirstAttackSpeed(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name StateFirstAttackSpeed");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index StateFirstAttackSpeed on a nil value");
                        }
                }

                // Last read-only entry; like every getter, it takes nothing from the stack beyond
                // the object in slot 1.
                LuaScriptMgr.Push(L, obj.StateFirstAttackSpeed);
                return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ActiveFSkill(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                // Setters use the same slot-1 lookup and the same nil messages as the getters, so
                // scripts see identical errors whether they read or assign.
                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name ActiveFSkill");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index ActiveFSkill on a nil value");
                        }
                }

                // Reads the new value from slot 3 and leaves slot 2, between the object and the
                // value, unread. GetBoolean supplies the C# bool, so hero.ActiveFSkill = true in
                // Lua stores true, and the return of 0 tells Lua the assignment pushed no result.
                obj.ActiveFSkill = LuaScriptMgr.GetBoolean(L, 3);
                return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ActiveJSkill(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name ActiveJSkill");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index ActiveJSkill on a nil value");
                        }
                }

                // Same assignment path as ActiveFSkill, storing into ActiveJSkill. No getter is
                // registered for these flags, so scripts can set them but cannot read them back
                // through this wrapper.
                obj.ActiveJSkill = LuaScriptMgr.GetBoolean(L, 3);
                return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_ActivePSkill(System.IntPtr L) {
                object o = LuaScriptMgr.GetLuaObject(L, 1);
                NHeroInfo obj = (NHeroInfo)o;

                if (obj == null) {
                        LuaTypes types = LuaDLL.lua_type(L, 1);

                        if (types == LuaTypes.LUA_TTABLE) {
                                LuaDLL.luaL_error(L, "unknown member name ActivePSkill");
                        }
                        else {
                                LuaDLL.luaL_error(L, "attempt to index ActivePSkill on a nil value");
                        }
                }

                // Third and last write-only flag; it differs from the two setters above only in
                // the target property and the name in its error text.
                obj.ActivePSkill = LuaScriptMgr.GetBoolean(L, 3);
                return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SkillIdByType(System.IntPtr L) {
                // Requires exactly two stack values, the NHeroInfo object and the skill type; a
                // Lua colon call supplies the object as the first of them. Any other count is
                // rejected before anything is read.
                LuaScriptMgr.CheckArgsCount(L, 2);
                // Unlike the field callbacks, which run their nil checks inline, this passes the
                // type name NHeroInfo to GetNetObjectSelf for its own handling of slot 1.
                NHeroInfo obj = (NHeroInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NHeroInfo");
                // The Lua number arrives as a double and is truncated toward zero before it
                // becomes an ESkillType, so 2.9 becomes 2 and -1.5 becomes -1. The enum cast
                // accepts any int, including values that ESkillType does not name.
                ESkillType arg0 = (ESkillType)(int)LuaScriptMgr.GetNumber(L, 2);
                int o = obj.SkillIdByType(arg0);
                // Pushes the int returned by the instance method of the same name as the single
                // result, matching the return count of 1.
                LuaScriptMgr.Push(L, o);
                return 1;
        }
}
