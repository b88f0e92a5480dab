// Stand-in for UniLua's LuaDefs: the pseudo-index of the registry, as the Lua 5.4 library behind it numbers it.
namespace UniLua
{
	public static class LuaDefs
	{
		public const int LUA_REGISTRYINDEX = (int)KeraLua.LuaRegistry.Index;
	}
}
