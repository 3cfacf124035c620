/*
 * Holds one eight-column row: MainID, id, a name, a type, a float price, a NumMin/NumMax count
 * range and an integer Probability. Init copies all of them by position, with no range check.
 */
using Tuner.Data;
using System;
using System.Text;

namespace TDStruct
{
    public class SevenGodsmail : ITDStruct
    {
		public int MainID;
		public int id;
		public string name = string.Empty;
		public int Type;
		public float Price;
		public int NumMin;
		public int NumMax;
		public int Probability;

        public override void Init(Row row)
        {
			MainID = row.GetField(0).GetInt();
			id = row.GetField(1).GetInt();
			name = row.GetField(2).GetString();
			Type = row.GetField(3).GetInt();
			Price = row.GetField(4).GetFloat();
			NumMin = row.GetField(5).GetInt();
			NumMax = row.GetField(6).GetInt();
			Probability = row.GetField(7).GetInt();
        }
    }
}
