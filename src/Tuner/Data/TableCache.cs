using System.Text;
using Tuner.Resource;

namespace Tuner.Data
{
    /// <summary>
    /// Loads the table of row class T, named after T, into TDRoot. The table file is UTF-8 text:
    /// one row per line, columns separated by tabs in the order T.Init reads them; empty lines and
    /// lines starting with '#' are skipped.
    /// </summary>
    public class TableCache<T> where T : ITDStruct, new()
    {
        public static readonly TableCache<T> Instance = new TableCache<T>();

        /// <summary>
        /// XlsTableMgr.LoadOneByteCallback calls this by reflection with the resource loader's
        /// arguments; value is the table file's bytes. A failed load leaves the table unregistered.
        /// </summary>
        public void LoadTableCallBack(string url, object value, E_Resource_ErrorCode result, string message, object param)
        {
            byte[] bytes = value as byte[];
            if (result != E_Resource_ErrorCode.Success || bytes == null)
            {
                UnityEngine.Debug.LogError("table load failed " + url + " " + result + " " + message);
                return;
            }
            TDRoot.AddTable(typeof(T).Name, Parse(Encoding.UTF8.GetString(bytes)));
        }

        static TDTableReader Parse(string text)
        {
            TDTableReader table = new TDTableReader();
            if (text.Length > 0 && text[0] == '\uFEFF')
            {
                text = text.Substring(1);
            }
            foreach (string rawLine in text.Split('\n'))
            {
                string line = rawLine.TrimEnd('\r');
                if (line.Trim().Length == 0 || line[0] == '#')
                {
                    continue;
                }
                Row row = new Row(line);
                T data = new T();
                data.Init(row);
                table.AddStruct(row.GetField(0).GetInt(), data);
            }
            return table;
        }
    }
}
