namespace Tuner.Data
{
    /// <summary>
    /// Base of every TDStruct row class: the table cache creates one per table line and lets it
    /// read its columns from the line's Row.
    /// </summary>
    public abstract class ITDStruct
    {
        public abstract void Init(Row row);
    }
}
