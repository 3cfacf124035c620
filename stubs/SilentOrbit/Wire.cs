// Stand-in for the SilentOrbit ProtocolBuffers runtime: the protobuf wire types (low three bits of a key).
namespace SilentOrbit.ProtocolBuffers
{
    public enum Wire
    {
        Varint = 0,
        Fixed64 = 1,
        LengthDelimited = 2,
        Start = 3,
        End = 4,
        Fixed32 = 5,
    }
}
