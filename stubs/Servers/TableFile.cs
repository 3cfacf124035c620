// Stand-in game server's reading of the game's data tables (Resources/data/<name>.txt), for its rules.
using System.Collections.Generic;
using System.IO;

namespace Servers
{
    /// <summary>
    /// One tab-separated table: the '#' line names the columns, each other line is a row keyed by
    /// its first column.
    /// </summary>
    public class TableFile
    {
        private readonly List<string> m_columns = new List<string>();
        private readonly Dictionary<int, string[]> m_rows = new Dictionary<int, string[]>();

        /// <summary>A missing file reads as an empty table.</summary>
        public static TableFile Load(string dir, string name)
        {
            TableFile table = new TableFile();
            string path = Path.Combine(dir, name + ".txt");
            if (!File.Exists(path))
            {
                return table;
            }
            foreach (string line in File.ReadAllLines(path))
            {
                string[] cells = line.TrimEnd('\r').Split('\t');
                int id;
                if (line.StartsWith("#"))
                {
                    cells[0] = cells[0].Substring(1);
                    table.m_columns.AddRange(cells);
                }
                else if (int.TryParse(cells[0], out id))
                {
                    table.m_rows[id] = cells;
                }
            }
            return table;
        }

        public bool Has(int id)
        {
            return m_rows.ContainsKey(id);
        }

        public IEnumerable<int> Ids
        {
            get { return m_rows.Keys; }
        }

        /// <summary>0 for a missing row, column or empty cell.</summary>
        public int GetInt(int id, string column)
        {
            string[] cells;
            int index = m_columns.IndexOf(column);
            int value = 0;
            if (index >= 0 && m_rows.TryGetValue(id, out cells) && index < cells.Length)
            {
                int.TryParse(cells[index], out value);
            }
            return value;
        }

        /// <summary>A '|'-separated list cell as ints; empty for a missing row, column or cell.</summary>
        public List<int> GetIntList(int id, string column)
        {
            string[] cells;
            int index = m_columns.IndexOf(column);
            List<int> values = new List<int>();
            if (index >= 0 && m_rows.TryGetValue(id, out cells) && index < cells.Length && cells[index].Length > 0)
            {
                values = new List<string>(cells[index].Split('|')).ConvertAll(int.Parse);
            }
            return values;
        }
    }
}
