/*
 * Plain data holder for the two integers that its serializer partial encodes.
 */
using System;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{
	[global::System.Serializable]
	public partial class SoulCaliburProtect
	{
		public SoulCaliburProtect() {}
		
		public int SoulCaliburId { get; set; }
		public int Type { get; set; }
	}
	
}
