/*
 * Data holder for an error code, one nested LeaderInfo and a list of SoulCalibur entries, filled
 * by its serializer partial.
 */
using System.Collections.Generic;
using System;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{
	[global::System.Serializable]
	public partial class WearSoulCaliburS2C
	{
		public WearSoulCaliburS2C() {}
		
		public int ErrCode { get; set; }
		public LeaderInfo LeaderInfo { get; set; }
		public List<SoulCalibur> SoulCaliburInfo { get; set; }
	}
	
}
