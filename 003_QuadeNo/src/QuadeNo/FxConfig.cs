using System.Collections.Generic;

namespace QuadeNo
{
	/// <summary>
	/// A config table held in memory: tab-separated text, the first line naming the columns,
	/// one row a line (the same text that QuadeNoConfigBase imports into the database).
	/// </summary>
	public class FxConfig
	{
		private Dictionary<string, int> columnIndex = new Dictionary<string, int>();
		private List<string[]> rows = new List<string[]>();

		public bool LoadConfigFromText(string text)
		{
			columnIndex.Clear();
			rows.Clear();
			if(string.IsNullOrEmpty(text))
			{
				return false;
			}
			string separator = "\n";
			if(text.IndexOf("\r\n") != -1)
			{
				separator = "\r\n";
			}
			else if(text.IndexOf("\r") != -1)
			{
				separator = "\r";
			}
			string[] lines = text.Split(new string[]{separator}, System.StringSplitOptions.RemoveEmptyEntries);
			if(lines.Length == 0)
			{
				return false;
			}
			string[] headers = lines[0].TrimStart('\uFEFF').Split('\t');
			for(int i = 0; i < headers.Length; i++)
			{
				columnIndex[headers[i].Trim()] = i;
			}
			for(int i = 1; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				if(line.Length > 0)
				{
					rows.Add(line.Split('\t'));
				}
			}
			return true;
		}

		public int GetCount()
		{
			return rows.Count;
		}

		/// <summary>
		/// The cell of the row under the named column; empty when the column or the cell is missing.
		/// </summary>
		public string GetString(int row, string columnName)
		{
			int col;
			if(row < 0 || row >= rows.Count || !columnIndex.TryGetValue(columnName, out col) || col >= rows[row].Length)
			{
				return string.Empty;
			}
			return rows[row][col];
		}
	}
}
