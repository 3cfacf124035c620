namespace TDStruct
{
    public partial class default_value
    {
        /// <summary>
        /// Row ids that code names. The represDataVersion row's value2 is the table data version
        /// that login compares with the server's.
        /// </summary>
        public enum CONFIG_ID
        {
            represDataVersion = 1,
        }
    }
}
