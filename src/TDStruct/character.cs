/*
 * Maps one character row of nine columns: CharacterId, the Animations and Description strings, an
 * int top, eff_name, three shared-material names and an int AnimationType. Nothing is localized,
 * and every string is stored exactly as read.
 */
using System.Text;

namespace TDStruct
{
	public class character : Tuner.Data.ITDStruct
	{
		public int CharacterId;
		public string Animations = string.Empty;
		public string Description = string.Empty;
		public int top;
		public string eff_name = string.Empty;
		public string SelfShareMaterial = string.Empty;
		public string OtherShareMaterial = string.Empty;
		public string MidShareMaterial = string.Empty;
		public int AnimationType;

		public override void Init(Tuner.Data.Row row)
		{
			 CharacterId = row.GetField(0).GetInt();
			 Animations = row.GetField(1).GetString();
			 Description = row.GetField(2).GetString();
			 top = row.GetField(3).GetInt();
			 eff_name = row.GetField(4).GetString();
			 SelfShareMaterial = row.GetField(5).GetString();
			 OtherShareMaterial = row.GetField(6).GetString();
			 MidShareMaterial = row.GetField(7).GetString();
			 AnimationType = row.GetField(8).GetInt();
		}
	}
}
