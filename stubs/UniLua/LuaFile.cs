// Stand-in for UniLua's LuaFile: the folder, under the game's data folder, that L_DoFile reads scripts from.
namespace UniLua
{
	public static class LuaFile
	{
		public static string LUA_ROOT_FOLDER = "script/";
	}
}
