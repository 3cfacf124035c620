/*
 * Data holder for an error code, one nested SoulCalibur and a list of integer ids, filled by its
 * serializer partial.
 */
using System.Collections.Generic;
using System;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{
	[global::System.Serializable]
	public partial class UpgrageSoulCaliburS2C
	{
		public UpgrageSoulCaliburS2C() {}
		
		public int ErrCode { get; set; }
		public SoulCalibur SoulCaliburInfo { get; set; }
		public List<int> EatSoulCaliburIds { get; set; }
	}
	
}
