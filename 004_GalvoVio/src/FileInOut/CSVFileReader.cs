using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Xna.Framework;

namespace GalvoVio.FileInOut
{

/// <summary>
/// Loads a comma separated table from the game's Content folder. Row 0 is the heading row. A cell
/// may be in double quotes to hold commas; "" inside quotes is one quote.
/// </summary>
public class CSVFileReader
{
	List<List<string>> rows = new List<List<string>>();

	public void Read(string FileName)
	{
		rows.Clear();
		using (StreamReader streamreader = new StreamReader(TitleContainer.OpenStream(Path.Combine("Content", FileName))))
		{
			string line;
			while ((line = streamreader.ReadLine()) != null)
			{
				if (line.Length > 0)
				{
					rows.Add(SplitLine(line));
				}
			}
		}
	}

	static List<string> SplitLine(string line)
	{
		List<string> cells = new List<string>();
		StringBuilder cell = new StringBuilder();
		bool inquotes = false;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (c == '"')
			{
				if (inquotes && i + 1 < line.Length && line[i + 1] == '"')
				{
					cell.Append('"');
					i++;
				}
				else
				{
					inquotes = !inquotes;
				}
			}
			else if (c == ',' && !inquotes)
			{
				cells.Add(cell.ToString());
				cell.Clear();
			}
			else
			{
				cell.Append(c);
			}
		}
		cells.Add(cell.ToString());
		return cells;
	}

	public int GetRowCount()
	{
		return rows.Count;
	}

	public int GetColumnCount()
	{
		return rows.Count == 0 ? 0 : rows[0].Count;
	}

	/// <summary>
	/// A cell past the end of a short row is empty.
	/// </summary>
	public string GetCell(int Row, int Column)
	{
		List<string> row = rows[Row];
		return Column < row.Count ? row[Column] : "";
	}
}
}
