// Stand-in for UniLua's ILuaState: the members of the Lua stack API that the game calls.
namespace UniLua
{
	public interface ILuaState
	{
		void L_OpenLibs();
		ThreadStatus L_DoFile(string filename);
		bool IsTable(int index);
		bool IsFunction(int index);
		bool IsNoneOrNil(int index);
		void Pop(int n);
		int GetTop();
		void SetTop(int index);
		void Insert(int index);
		void Remove(int index);
		void RawGetI(int index, int n);
		void GetField(int index, string key);
		void SetField(int index, string key);
		void NewTable();
		void PushNil();
		void PushNumber(double n);
		void PushString(string s);
		void PushCSharpFunction(CSharpFunctionDelegate f);
		ThreadStatus PCall(int numArgs, int numResults, int errFunc);
		bool Next(int index);
		double ToNumber(int index);
		string ToString(int index);
		string L_ToString(int index);
		int L_Ref(int t);
		void L_Traceback(ILuaState otherLua, string msg, int level);
		bool L_CallMeta(int obj, string name);
	}
}
