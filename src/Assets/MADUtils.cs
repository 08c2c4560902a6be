using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public class MADUtils
{
	// Hands each data row of a CSV table to the callback, as its cells: the header row and blank
	// lines are skipped; a quoted cell keeps its commas and line breaks, "" in it is a quote.
	public static void CSVLoad(TextAsset csv, Action<string[]> callback)
	{
		CSVLoad_Text(csv.text, callback);
	}

	public static void CSVLoad_Text(string text, Action<string[]> callback)
	{
		// the tables write their numbers as 1.5 whatever the machine's language
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

		List<string> cells = new List<string>();
		StringBuilder cell = new StringBuilder();
		bool quoted = false;
		bool header = true;
		for (int i = 0; i <= text.Length; i++)
		{
			char c = i < text.Length ? text[i] : '\n';
			if (quoted)
			{
				if (c != '"') cell.Append(c);
				else if (i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
				else quoted = false;
			}
			else if (c == '"') quoted = true;
			else if (c == ',') { cells.Add(cell.ToString()); cell.Length = 0; }
			else if (c == '\n')
			{
				cells.Add(cell.ToString()); cell.Length = 0;
				if (!header && (cells.Count > 1 || cells[0].Trim() != "")) callback(cells.ToArray());
				header = false;
				cells.Clear();
			}
			else if (c != '\r') cell.Append(c);
		}

		CultureInfo.CurrentCulture = culture;
	}
}
