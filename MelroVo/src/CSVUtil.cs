/*
 * Saves and loads rows of text cells as UTF-8 files, so rows written by WriteCSV come back from
 * ReadCSV with the same cells. Writing quotes only the cells that need it and ends every row with
 * CRLF. Reading walks the text one character at a time with a quoted flag: commas and LF outside
 * quotes end cells and rows, and CR outside quotes is dropped.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MelroVo
{
    /// <summary>
    /// Configuration files: one row a line, cells separated by commas; a cell holding a comma,
    /// quote or line break is quoted, its quotes doubled. An empty line is a row of one empty cell.
    /// </summary>
    public static class CSVUtil
    {
        public static void WriteCSV(string path, List<string[]> rows)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string[] row in rows)
            {
                for (int j = 0; j < row.Length; j++)
                {
                    // A null cell is written as empty and reads back as "".
                    string cell = row[j] ?? "";
                    // Example: a"b is written as "a""b"; cells without these characters are
                    // written bare.
                    if (cell.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                        cell = "\"" + cell.Replace("\"", "\"\"") + "\"";
                    if (j > 0)
                        sb.Append(',');
                    sb.Append(cell);
                }
                sb.Append("\r\n");
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        public static List<string[]> ReadCSV(string path)
        {
            string text = File.ReadAllText(path, Encoding.UTF8);
            List<string[]> rows = new List<string[]>();
            List<string> row = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    // Inside quotes, a doubled quote adds one quote and skips the second; a lone
                    // quote ends the quoting, so "a""b" reads as a"b.
                    if (c != '"')
                        cell.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                        cell.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    row.Add(cell.ToString());
                    cell.Length = 0;
                }
                else if (c == '\n')
                {
                    // CR inside quotes is kept, so a quoted line break survives a round trip.
                    row.Add(cell.ToString());
                    cell.Length = 0;
                    rows.Add(row.ToArray());
                    row.Clear();
                }
                else if (c != '\r')
                    cell.Append(c);
            }
            // Text after the last LF becomes a final row, while a file ending in LF adds no empty
            // row.
            if (cell.Length > 0 || row.Count > 0)
            {
                row.Add(cell.ToString());
                rows.Add(row.ToArray());
            }
            return rows;
        }
    }
}
