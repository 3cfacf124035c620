/*
 * Data holder for three integers that its serializer partial encodes as fields 1 to 3.
 */
using System;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{
	[global::System.Serializable]
	public partial class WearSoulCalibur
	{
		public WearSoulCalibur() {}
		
		public int LeaderId { get; set; }
		public int SoulCaliburId { get; set; }
		public int Type { get; set; }
	}
	
}
