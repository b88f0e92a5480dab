// Stand-in for UniLua's LuaAPI: makes a new Lua state (a KeraLua state underneath).
namespace UniLua
{
	public static class LuaAPI
	{
		public static ILuaState NewState()
		{
			return new LuaState(new KeraLua.Lua());
		}
	}
}
