/*
 * Reads and writes a message whose only content is the integer MainId, stored in the protocol
 * buffers wire format as field 1 with varint encoding (key byte 8). Each deserialize overload
 * either creates an instance or takes one, then ends in one of two loops. One loop reads until the
 * stream runs out. The other stops at a byte limit, so the message can sit inside a larger stream.
 * Serialize writes the key and then the value, and SerializeToBytes wraps Serialize to return an
 * array.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[System.Serializable]
	public class ExchangeEquip
	{
		public ExchangeEquip()
		{
		}
		
		#region Format properties
		public const int MainIdFieldID = 1;
		#endregion
		
		
		#region ExchangeEquip
		
		/// <summary>
		/// On the wire this is a varint of the value cast to ulong. A negative number such as -1
		/// sign-extends to 0xFFFFFFFFFFFFFFFF and takes ten bytes. Reading casts back to int and
		/// gives -1 again.
		/// </summary>
		public int MainId {
		    get;
		    set;
		}
		
		#endregion
		
		
		public static ExchangeEquip Deserialize(Stream stream)
		{
		    var instance = new ExchangeEquip();
		    Deserialize(stream, instance);
		    return instance;
		}
		
		public static ExchangeEquip DeserializeLengthDelimited(Stream stream)
		{
		    ExchangeEquip instance = new ExchangeEquip();
		    ExchangeEquip.DeserializeLengthDelimited(stream, instance);
		    return instance;
		}
		
		public static ExchangeEquip DeserializeLength(Stream stream, int length)
		{
		    ExchangeEquip instance = new ExchangeEquip();
		    ExchangeEquip.DeserializeLength(stream, length, instance);
		    return instance;
		}
		
		public static ExchangeEquip Deserialize(byte[] buffer)
		{
			ExchangeEquip instance = new ExchangeEquip();
			using(var ms = new MemoryStream(buffer))
			    Deserialize(ms, instance);
			return instance;
		}

		public static ExchangeEquip Deserialize(byte[] buffer, ExchangeEquip instance)
		{
		    using(var ms = new MemoryStream(buffer))
		        Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Consumes the stream to its end, so the stream must hold only this message. Fields
		/// missing from the input leave the instance's current values unchanged.
		/// </summary>
		public static ExchangeEquip Deserialize(Stream stream, ExchangeEquip instance)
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
		                
		                instance.MainId = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            default:
		                
		                // ReadKey treats the byte already read as the first byte of the key
		                // varint. Keys for fields above 15, or with another wire type, are decoded
		                // here. The unknown field is then skipped rather than rejected.
		                key = ProtocolParser.ReadKey((byte)keyByte, stream);
		                if(key.Field == 0)
		                    throw new Exception("Invalid field id: 0, something went wrong in the stream");
		                ProtocolParser.SkipKey(stream, key);
		                continue;
		        }
		    }
		    return instance;
		}
		
		public static ExchangeEquip DeserializeLengthDelimited(Stream stream, ExchangeEquip instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		
		public static ExchangeEquip DeserializeLength(Stream stream, int length, ExchangeEquip instance)
		{
		    // The limit marks where this message ends. Reaching it exactly ends the loop. Passing
		    // it means a field ran past the declared length, which throws. If the stream ends
		    // before the limit, EndOfStreamException is thrown.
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
		                
		                instance.MainId = (int)ProtocolParser.ReadUInt64(stream);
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

		public static void Serialize(Stream stream, ExchangeEquip instance)
		{
		    
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MainId);
		}
		
		public static byte[] SerializeToBytes(ExchangeEquip instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
	}
	
}
