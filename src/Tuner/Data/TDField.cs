/*
 * Each cell keeps its raw text and converts only when asked, so one cell can be read as text, a
 * number or a list. List readers split the text first and then convert each item with the same
 * rules as a single cell.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Tuner.Data
{
    /// <summary>
    /// One cell of a table line. An empty or unreadable number reads as 0; list cells hold their
    /// items separated by '|', and an empty cell is an empty list.
    /// </summary>
    public class TDField
    {
        const char ListSeparator = '|';

        string m_text;

        public TDField(string text)
        {
            m_text = text;
        }

        public int GetInt()
        {
            return ParseInt(m_text);
        }

        public float GetFloat()
        {
            return ParseFloat(m_text);
        }

        public string GetString()
        {
            return m_text;
        }

        public List<int> GetIntList()
        {
            List<int> list = new List<int>();
            foreach (string item in SplitList())
            {
                list.Add(ParseInt(item));
            }
            return list;
        }

        public List<float> GetFloatList()
        {
            List<float> list = new List<float>();
            foreach (string item in SplitList())
            {
                list.Add(ParseFloat(item));
            }
            return list;
        }

        public List<string> GetStrList()
        {
            return new List<string>(SplitList());
        }

        string[] SplitList()
        {
            // Without this, Split would return one empty item, which would read as a one-item list
            // holding 0 or "".
            if (m_text.Length == 0)
            {
                return new string[0];
            }
            // "1||2" gives three items, and the blank middle one reads as 0 in a number list.
            return m_text.Split(ListSeparator);
        }

        static int ParseInt(string text)
        {
            int value;
            if (int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }
            // "3.7" fails the integer parse, reads as float 3.7 and is cut to 3; "-2.5" gives -2.
            return (int)ParseFloat(text);
        }

        static float ParseFloat(string text)
        {
            float value;
            // The result is ignored because a failed parse leaves value at 0.
            float.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }
}
