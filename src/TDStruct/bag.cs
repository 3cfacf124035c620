/*
 * Holds one bag row. Init reads TypeID and Name from columns 0 and 1 and the itemsTypeID integer
 * list from column 2.
 */
using System.Collections.Generic;
using Tuner.Data;
 
namespace TDStruct
{
    public class bag : ITDStruct
    {
        public int TypeID;
        public string Name = string.Empty;
        public List<int> itemsTypeID = new List<int>();
 
        public override void Init(Row row)
        {  
            TypeID = row.GetField(0).GetInt();
            Name = row.GetField(1).GetString();
            itemsTypeID = row.GetField(2).GetIntList();
        }
    }
}
