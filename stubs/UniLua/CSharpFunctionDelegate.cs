// Stand-in for UniLua's CSharpFunctionDelegate: a C# function that Lua can call; returns the number of results it pushed.
namespace UniLua
{
	public delegate int CSharpFunctionDelegate(ILuaState lua);
}
