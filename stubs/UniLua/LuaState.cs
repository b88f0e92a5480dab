// Stand-in for UniLua's Lua state: each ILuaState member handed on to the same call of KeraLua (Lua 5.4).
using System;
using System.Collections.Generic;
using System.IO;
using KeraLua;

namespace UniLua
{
	public class LuaState : ILuaState
	{
		// Keeps each function handed to native Lua alive for as long as the state may call it.
		private static readonly Dictionary<CSharpFunctionDelegate, LuaFunction> pushedFunctions = new Dictionary<CSharpFunctionDelegate, LuaFunction>();

		private readonly Lua lua;

		public LuaState(Lua lua)
		{
			this.lua = lua;
		}

		public void L_OpenLibs() { lua.OpenLibs(); }

		// Runs a file of the script folder under the data folder; its results stay on the stack.
		public ThreadStatus L_DoFile(string filename)
		{
			string path = Path.Combine(UnityEngine.Application.persistentDataPath, LuaFile.LUA_ROOT_FOLDER, filename);
			LuaStatus status = lua.LoadFile(path);
			if (status == LuaStatus.OK)
			{
				status = lua.PCall(0, -1, 0);
			}
			return (ThreadStatus)(int)status;
		}

		public bool IsTable(int index) { return lua.IsTable(index); }
		public bool IsFunction(int index) { return lua.IsFunction(index); }
		public bool IsNoneOrNil(int index) { return lua.IsNoneOrNil(index); }
		public void Pop(int n) { lua.Pop(n); }
		public int GetTop() { return lua.GetTop(); }
		public void SetTop(int index) { lua.SetTop(index); }
		public void Insert(int index) { lua.Insert(index); }
		public void Remove(int index) { lua.Remove(index); }
		public void RawGetI(int index, int n) { lua.RawGetInteger(index, n); }
		public void GetField(int index, string key) { lua.GetField(index, key); }
		public void SetField(int index, string key) { lua.SetField(index, key); }
		public void NewTable() { lua.NewTable(); }
		public void PushNil() { lua.PushNil(); }
		public void PushNumber(double n) { lua.PushNumber(n); }
		public void PushString(string s) { lua.PushString(s); }

		public void PushCSharpFunction(CSharpFunctionDelegate f)
		{
			LuaFunction native;
			lock (pushedFunctions)
			{
				if (!pushedFunctions.TryGetValue(f, out native))
				{
					native = p => f(new LuaState(Lua.FromIntPtr(p)));
					pushedFunctions[f] = native;
				}
			}
			lua.PushCFunction(native);
		}

		public ThreadStatus PCall(int numArgs, int numResults, int errFunc)
		{
			return (ThreadStatus)(int)lua.PCall(numArgs, numResults, errFunc);
		}

		public bool Next(int index) { return lua.Next(index); }
		public double ToNumber(int index) { return lua.ToNumber(index); }

		// The string or number at index, or null; the stack is left as it is.
		public string ToString(int index)
		{
			if (!lua.IsString(index))
			{
				return null;
			}
			return lua.ToString(index, false);
		}

		// Any value as text, the text also pushed on the stack (Lua's luaL_tolstring).
		public string L_ToString(int index)
		{
			string s = lua.ToString(index, true);
			lua.PushString(s);
			return s;
		}

		public int L_Ref(int t) { return lua.Ref((LuaRegistry)t); }

		public void L_Traceback(ILuaState otherLua, string msg, int level)
		{
			lua.Traceback(((LuaState)otherLua).lua, msg, level);
		}

		public bool L_CallMeta(int obj, string name) { return lua.CallMetaMethod(obj, name); }
	}
}
