// Stand-in for uLua's LuaState, LuaFunction and LuaTable: handles on a Lua state and on values held in its registry.
using System;
using KeraLua;

namespace LuaInterface
{
    public class LuaState
    {
        public IntPtr L;
        internal Lua lua;
        Exception pendingException;

        internal LuaState()
        {
            lua = new Lua(true);
            // The state lives as long as the program: no finalizer closes it on another thread.
            GC.SuppressFinalize(lua);
            lua.Encoding = System.Text.Encoding.UTF8;
            L = lua.Handle;
        }

        // The C# function that is running raises this as a Lua error once it returns.
        public void SetPendingException(Exception e)
        {
            pendingException = e;
        }

        internal Exception TakePendingException()
        {
            Exception e = pendingException;
            pendingException = null;
            return e;
        }
    }

    public class LuaTable : IDisposable
    {
        internal int reference;
        LuaScriptMgr owner;

        internal LuaTable(int reference, LuaScriptMgr owner)
        {
            this.reference = reference;
            this.owner = owner;
        }

        public void Dispose()
        {
            owner.ReleaseReference(ref reference);
        }
    }

    public class LuaFunction : IDisposable
    {
        internal int reference;
        IntPtr L;
        LuaScriptMgr owner;

        internal LuaFunction(int reference, IntPtr L, LuaScriptMgr owner)
        {
            this.reference = reference;
            this.L = L;
            this.owner = owner;
        }

        public object[] Call(params object[] args)
        {
            return owner.CallReference(reference, null, args);
        }

        // Pushes the error handler and the function; the caller pushes the arguments, then calls PCall and EndPCall.
        public int BeginPCall()
        {
            Lua l = Lua.FromIntPtr(L);
            int oldTop = l.GetTop();
            owner.PushTraceback(l);
            l.RawGetInteger(LuaRegistry.Index, reference);
            return oldTop;
        }

        public bool PCall(int oldTop, int args)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.PCall(args, -1, oldTop + 1) != LuaStatus.OK)
            {
                LuaScriptMgr.LogLuaError(l);
                return false;
            }
            return true;
        }

        public void EndPCall(int oldTop)
        {
            Lua.FromIntPtr(L).SetTop(oldTop);
        }

        public void Dispose()
        {
            owner.ReleaseReference(ref reference);
        }
    }
}
