// Stand-in for UniLua's ThreadStatus: the status of a load or a protected call (Lua's status codes).
namespace UniLua
{
	public enum ThreadStatus
	{
		LUA_OK = 0,
	}
}
