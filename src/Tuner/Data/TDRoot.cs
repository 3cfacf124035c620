using System.Collections.Generic;

namespace Tuner.Data
{
    /// <summary>
    /// All loaded tables by name; a table's name is its TDStruct class name.
    /// </summary>
    public static class TDRoot
    {
        static Dictionary<string, TDTableReader> m_tableDic = new Dictionary<string, TDTableReader>();

        public static void AddTable(string name, TDTableReader table)
        {
            m_tableDic[name] = table;
        }

        /// <summary>
        /// Returns null, with an error log, for a table that has not been loaded.
        /// </summary>
        public static TDTableReader getTable(string name)
        {
            TDTableReader table;
            if (!m_tableDic.TryGetValue(name, out table))
            {
                UnityEngine.Debug.LogError("TDRoot table not loaded " + name);
            }
            return table;
        }
    }
}
