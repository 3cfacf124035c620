/*
 * Copies one 13-column ability row (indexes 0 to 12) into plain fields with no language switching,
 * so Name, note and Skill_des are single strings. Three generic parameter columns arrive as an int
 * list, a float list and a string list. They are followed by three timing floats and two notes.
 */
using System;
using System.Collections.Generic;
using Tuner.Data;
namespace TDStruct
{
		public class GhostMonsterAbility: Tuner.Data.ITDStruct
		{
				public int ID;
				public string Name = string.Empty;
				public int Type;
				public List<int> Param1 = new List<int>();
				public List<float> Param2 = new List<float>();
				public List<string> Param3 = new List<string>();
				public string note = string.Empty;
				public string Skill_des = string.Empty;
				public float PauseTime;
				public float ShowTime;
				public float uiDelayTime;
				public string note1 = string.Empty;
				public string note2 = string.Empty;

				/// <summary>
				/// Reads columns in declaration order, 0 through 12.
				/// </summary>
				public override void Init (Row row)
				{
						this.ID = row.GetField(0).GetInt();
						this.Name = row.GetField(1).GetString();
						this.Type = row.GetField(2).GetInt();
						Param1 = row.GetField(3).GetIntList();
						Param2 = row.GetField(4).GetFloatList();
						Param3 = row.GetField(5).GetStrList();
						this.note = row.GetField(6).GetString();
						this.Skill_des = row.GetField(7).GetString();
						PauseTime  = row.GetField(8).GetFloat();
						ShowTime  = row.GetField(9).GetFloat();
						uiDelayTime  = row.GetField(10).GetFloat();
						this.note1 = row.GetField(11).GetString();
						this.note2 = row.GetField(12).GetString();
				}
		}
}
