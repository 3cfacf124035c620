namespace Tuner.Data
{
    /// <summary>
    /// One table line split at tabs. A column past the end of the line reads as an empty cell, so
    /// trailing empty columns may be left out of the file.
    /// </summary>
    public class Row
    {
        static readonly TDField m_emptyField = new TDField(string.Empty);

        TDField[] m_fields;

        public Row(string line)
        {
            string[] cells = line.Split('\t');
            m_fields = new TDField[cells.Length];
            for (int i = 0; i < cells.Length; i++)
            {
                m_fields[i] = new TDField(cells[i]);
            }
        }

        public TDField GetField(int index)
        {
            if (index < 0 || index >= m_fields.Length)
            {
                return m_emptyField;
            }
            return m_fields[index];
        }
    }
}
