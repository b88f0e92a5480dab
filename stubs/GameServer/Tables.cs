// Stand-in for the game server's copy of the shipped data: the config tables (003_QuadeNo/Resources/config/<table>.txt,
// tab-separated, header row = columns) and the Lua formulas (lua/script/formula.lua), read from the project's own files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using KeraLua;

namespace LocalServer
{
	public static class Tables
	{
		private static readonly Dictionary<string, List<Dictionary<string, string>>> loaded = new Dictionary<string, List<Dictionary<string, string>>>();
		private static Lua lua;

		internal static string Root
		{
			// as the engine stand-in finds it: $QUADENO_RESOURCES, else the first 003_QuadeNo/Resources above the current or program folder
			get
			{
				string dir = Environment.GetEnvironmentVariable("QUADENO_RESOURCES");
				return !string.IsNullOrEmpty(dir) ? dir : FindAbove(Directory.GetCurrentDirectory()) ?? FindAbove(AppContext.BaseDirectory);
			}
		}

		private static string FindAbove(string start)
		{
			for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
			{
				string candidate = Path.Combine(d.FullName, "003_QuadeNo", "Resources");
				if (Directory.Exists(candidate))
				{
					return candidate;
				}
			}
			return null;
		}

		// the rows of a table, each by its column names
		public static List<Dictionary<string, string>> Rows(string table)
		{
			lock (loaded)
			{
				List<Dictionary<string, string>> rows;
				if (loaded.TryGetValue(table, out rows))
				{
					return rows;
				}
				rows = new List<Dictionary<string, string>>();
				string[] lines = File.ReadAllLines(Path.Combine(Root, "config", table + ".txt"));
				string[] columns = lines[0].Split('\t');
				for (int i = 1; i < lines.Length; i++)
				{
					if (lines[i].Trim().Length == 0)
					{
						continue;
					}
					string[] cells = lines[i].Split('\t');
					Dictionary<string, string> row = new Dictionary<string, string>();
					for (int c = 0; c < columns.Length && c < cells.Length; c++)
					{
						row[columns[c].Trim()] = cells[c].Trim();
					}
					rows.Add(row);
				}
				loaded[table] = rows;
				return rows;
			}
		}

		// the row whose first column is id; null when the table has none
		public static Dictionary<string, string> Row(string table, uint id)
		{
			foreach (Dictionary<string, string> row in Rows(table))
			{
				foreach (string first in row.Values)
				{
					if (first == id.ToString())
					{
						return row;
					}
					break;
				}
			}
			return null;
		}

		// a number cell; 0 when the row or the cell is missing or empty
		public static uint U(Dictionary<string, string> row, string column)
		{
			string cell;
			uint value;
			return row != null && row.TryGetValue(column, out cell) && uint.TryParse(cell, out value) ? value : 0;
		}

		// a list cell: [[a,b],[c,d]] gives {a,b},{c,d}; a flat [a,b] gives {a},{b}
		public static List<uint[]> Lists(Dictionary<string, string> row, string column)
		{
			List<uint[]> lists = new List<uint[]>();
			string cell;
			if (row == null || !row.TryGetValue(column, out cell) || !cell.StartsWith("["))
			{
				return lists;
			}
			foreach (JsonElement e in JsonDocument.Parse(cell).RootElement.EnumerateArray())
			{
				if (e.ValueKind != JsonValueKind.Array)
				{
					lists.Add(new[] { (uint)e.GetDouble() });
					continue;
				}
				List<uint> inner = new List<uint>();
				foreach (JsonElement n in e.EnumerateArray())
				{
					inner.Add((uint)n.GetDouble());
				}
				lists.Add(inner.ToArray());
			}
			return lists;
		}

		// a formula of formula.lua, as the client's LuaScriptWrapper calls it: named numbers in, named numbers out
		public static Dictionary<string, double> Formula(string name, Dictionary<string, double> args)
		{
			lock (loaded)
			{
				if (lua == null)
				{
					lua = new Lua();
					if (lua.DoFile(Path.Combine(Root, "lua", "script", "formula.lua")))
					{
						throw new InvalidOperationException(lua.ToString(-1));
					}
					lua.SetGlobal("formulas");
				}
				lua.GetGlobal("formulas");
				lua.GetField(-1, "CalcWithFormula");
				lua.PushString(name);
				lua.NewTable();
				foreach (KeyValuePair<string, double> arg in args)
				{
					lua.PushNumber(arg.Value);
					lua.SetField(-2, arg.Key);
				}
				if (lua.PCall(2, 1, 0) != LuaStatus.OK)
				{
					string error = lua.ToString(-1);
					lua.SetTop(0);
					throw new InvalidOperationException(error);
				}
				Dictionary<string, double> result = new Dictionary<string, double>();
				lua.PushNil();
				while (lua.Next(-2))
				{
					result[lua.ToString(-2)] = lua.ToNumber(-1);
					lua.Pop(1);
				}
				lua.SetTop(0);
				return result;
			}
		}
	}
}
