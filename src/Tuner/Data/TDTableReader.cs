using System.Collections.Generic;

namespace Tuner.Data
{
    /// <summary>
    /// The rows of one table in file order, keyed by the int in their first column. A later row
    /// with the same key replaces the earlier one for GetStruct.
    /// </summary>
    public class TDTableReader
    {
        List<ITDStruct> m_structList = new List<ITDStruct>();
        Dictionary<int, ITDStruct> m_structDic = new Dictionary<int, ITDStruct>();

        public void AddStruct(int key, ITDStruct data)
        {
            m_structList.Add(data);
            m_structDic[key] = data;
        }

        /// <summary>
        /// Returns null when no row has the key.
        /// </summary>
        public T GetStruct<T>(int key) where T : ITDStruct
        {
            ITDStruct data;
            m_structDic.TryGetValue(key, out data);
            return data as T;
        }

        /// <summary>
        /// Some callers write the key as an unsigned literal, e.g. 266uL.
        /// </summary>
        public T GetStruct<T>(ulong key) where T : ITDStruct
        {
            return GetStruct<T>((int)key);
        }

        public T[] GetAllStruct<T>() where T : ITDStruct
        {
            T[] array = new T[m_structList.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = (T)m_structList[i];
            }
            return array;
        }

        /// <summary>
        /// Removes the row from both GetStruct and GetAllStruct.
        /// </summary>
        public void RemoveStruct(int key)
        {
            ITDStruct data;
            if (m_structDic.TryGetValue(key, out data))
            {
                m_structDic.Remove(key);
                m_structList.Remove(data);
            }
        }
    }
}
