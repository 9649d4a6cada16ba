/*
 * Lets a generated type hand out its associated LuaTable through one method.
 */
namespace LuaInterface
{
    public interface ILuaGeneratedType
    {
        LuaTable __luaInterface_getLuaTable();
    }
}
