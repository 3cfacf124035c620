/*
 * Reads and writes a message holding a single integer, LeaderId, as protocol buffers field 1 with
 * varint encoding (key byte 8). The convenience overloads create an instance or wrap a byte array
 * in a MemoryStream, then delegate to the stream readers. The plain reader stops at the end of the
 * stream. The length readers stop at a byte count, so the message can sit inside a larger stream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[System.Serializable]
	public class ResetLeader
	{
		public ResetLeader()
		{
		}
		
		#region Format properties
		public const int LeaderIdFieldID = 1;
		#endregion
		
		
		#region ResetLeader
		
		public int LeaderId {
		    get;
		    set;
		}
		
		#endregion
		
		
		public static ResetLeader Deserialize(Stream stream)
		{
		    var instance = new ResetLeader();
		    Deserialize(stream, instance);
		    return instance;
		}
		
		public static ResetLeader DeserializeLengthDelimited(Stream stream)
		{
		    ResetLeader instance = new ResetLeader();
		    ResetLeader.DeserializeLengthDelimited(stream, instance);
		    return instance;
		}
		
		public static ResetLeader DeserializeLength(Stream stream, int length)
		{
		    ResetLeader instance = new ResetLeader();
		    ResetLeader.DeserializeLength(stream, length, instance);
		    return instance;
		}
		
		public static ResetLeader Deserialize(byte[] buffer)
		{
			ResetLeader instance = new ResetLeader();
			using(var ms = new MemoryStream(buffer))
			    Deserialize(ms, instance);
			return instance;
		}

		public static ResetLeader Deserialize(byte[] buffer, ResetLeader instance)
		{
		    using(var ms = new MemoryStream(buffer))
		        Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads keys until ReadByte returns -1. An empty stream leaves LeaderId at its current
		/// value, which is 0 for a fresh instance.
		/// </summary>
		public static ResetLeader Deserialize(Stream stream, ResetLeader instance)
		{
		    while(true)
		    {
		        int keyByte = stream.ReadByte();
		        if (keyByte == -1)
		            break;
		        Key key;
		        switch (keyByte)
		        {
		            case 8:
		                
		                instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            default:
		                
		                // Any key other than 8 is decoded in full here. Field number 0 cannot
		                // occur in valid input, so it stops parsing. Other unknown fields are
		                // skipped, so extra fields from a sender do not break reading.
		                key = ProtocolParser.ReadKey((byte)keyByte, stream);
		                if(key.Field == 0)
		                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
		                ProtocolParser.SkipKey(stream, key);
		                continue;
		        }
		    }
		    return instance;
		}
		
		public static ResetLeader DeserializeLengthDelimited(Stream stream, ResetLeader instance)
		{
			// The prefix is a varint giving the body length in bytes. It is read as uint32 and
			// narrowed to int.
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		
		public static ResetLeader DeserializeLength(Stream stream, int length, ResetLeader instance)
		{
		    // Requires a stream with Position. Reaching the limit exactly ends the loop. Passing
		    // it means a field ran over the declared length, which throws.
		    long limit = stream.Position + length;
		    while(true)
		    {
		        if(stream.Position >= limit)
		        {
		            if (stream.Position == limit)
		                break;
		            else
		                throw new InvalidOperationException("Read past max limit");
		        }
		        int keyByte = stream.ReadByte();
		        if (keyByte == -1)
		            throw new System.IO.EndOfStreamException();
		        Key key;
		        switch (keyByte)
		        {
		            case 8:
		                
		                instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            default:
		                
		                key = ProtocolParser.ReadKey((byte)keyByte, stream);
		                if(key.Field == 0)
		                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
		                ProtocolParser.SkipKey(stream, key);
		                continue;
		        }
		    }
		    return instance;
		}

		public static void Serialize(Stream stream, ResetLeader instance)
		{
		    
			stream.WriteByte(8);
			// A negative LeaderId becomes a ten-byte varint because the cast to ulong
			// sign-extends. The (int) cast on reading restores the original value.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
		}
		
		public static byte[] SerializeToBytes(ResetLeader instance)
		{
			// ToArray copies only the bytes written, so the result is exactly the encoded message.
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
	}
	
}
