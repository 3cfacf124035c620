// Stand-in for the SilentOrbit ProtocolBuffers runtime: the error thrown on malformed wire data.
namespace SilentOrbit.ProtocolBuffers
{
    public class ProtocolBufferException : System.Exception
    {
        public ProtocolBufferException(string message) : base(message)
        {
        }
    }
}
