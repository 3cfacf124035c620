/*
 * Encodes and decodes a reply made of an integer error code (field 1), an optional Part (field 3)
 * and an optional Reward (field 4), in the protocol buffers wire format. Nested messages travel
 * length-delimited. Reading passes them to the length-delimited readers of Part and Reward.
 * Writing serializes each one into a temporary buffer to learn its size before writing the prefix.
 * Field 2 has no case, so it is skipped like any unknown field. Reading into an existing instance
 * merges: scalars are overwritten and nested messages already present are filled in place.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[System.Serializable]
	public class ExchangeEquipS2C
	{
		public ExchangeEquipS2C()
		{
		}
		
		#region Format properties
		public const int ErrorCodeFieldID = 1;
		public const int PartFieldID = 3;
		public const int RewardFieldID = 4;
		#endregion
		
		
		#region ExchangeEquipS2C
		
		public int ErrorCode {
		    get;
		    set;
		}
		
		public Part Part {
		    get;
		    set;
		}
		
		public Reward Reward {
		    get;
		    set;
		}
		
		#endregion
		
		
		public static ExchangeEquipS2C Deserialize(Stream stream)
		{
		    var instance = new ExchangeEquipS2C();
		    Deserialize(stream, instance);
		    return instance;
		}
		
		public static ExchangeEquipS2C DeserializeLengthDelimited(Stream stream)
		{
		    ExchangeEquipS2C instance = new ExchangeEquipS2C();
		    ExchangeEquipS2C.DeserializeLengthDelimited(stream, instance);
		    return instance;
		}
		
		public static ExchangeEquipS2C DeserializeLength(Stream stream, int length)
		{
		    ExchangeEquipS2C instance = new ExchangeEquipS2C();
		    ExchangeEquipS2C.DeserializeLength(stream, length, instance);
		    return instance;
		}
		
		public static ExchangeEquipS2C Deserialize(byte[] buffer)
		{
			ExchangeEquipS2C instance = new ExchangeEquipS2C();
			using(var ms = new MemoryStream(buffer))
			    Deserialize(ms, instance);
			return instance;
		}

		public static ExchangeEquipS2C Deserialize(byte[] buffer, ExchangeEquipS2C instance)
		{
		    using(var ms = new MemoryStream(buffer))
		        Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// A key byte is the field number times 8 plus the wire type. So 8 is field 1 as a varint,
		/// 26 is field 3 (24) plus 2 for length-delimited, and 34 is field 4 (32) plus 2. This loop
		/// reads to the end of the stream, so use the limited readers when more data follows.
		/// </summary>
		public static ExchangeEquipS2C Deserialize(Stream stream, ExchangeEquipS2C instance)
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
		                
		                instance.ErrorCode = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 26:
		                
		                // If a Part already exists, its fields are updated from the input instead
		                // of being replaced, so values absent from the new bytes remain.
		                if(instance.Part == null)
		                    instance.Part = Part.DeserializeLengthDelimited(stream);
		                else
		                	Part.DeserializeLengthDelimited(stream, instance.Part);
		                continue;
		            case 34:
		                
		                if(instance.Reward == null)
		                    instance.Reward = Reward.DeserializeLengthDelimited(stream);
		                else
		                	Reward.DeserializeLengthDelimited(stream, instance.Reward);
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
		
		public static ExchangeEquipS2C DeserializeLengthDelimited(Stream stream, ExchangeEquipS2C instance)
		{
			// The prefix is a varint read as uint32 and cast to int. It gives the byte count of
			// the body that follows.
			long length = ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}
		
		public static ExchangeEquipS2C DeserializeLength(Stream stream, int length, ExchangeEquipS2C instance)
		{
		    // Needs a stream that reports Position. A field ending past the limit throws
		    // InvalidOperationException. A stream ending before the limit throws
		    // EndOfStreamException. For example, length 5 read at position 10 stops exactly at 15.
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
		                
		                instance.ErrorCode = (int)ProtocolParser.ReadUInt64(stream);
		                continue;
		            case 26:
		                
		                if(instance.Part == null)
		                    instance.Part = Part.DeserializeLengthDelimited(stream);
		                else
		                	Part.DeserializeLengthDelimited(stream, instance.Part);
		                continue;
		            case 34:
		                
		                if(instance.Reward == null)
		                    instance.Reward = Reward.DeserializeLengthDelimited(stream);
		                else
		                	Reward.DeserializeLengthDelimited(stream, instance.Reward);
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

		public static void Serialize(Stream stream, ExchangeEquipS2C instance)
		{
		    
			// ErrorCode is always written, even when it is 0. Part and Reward are written only
			// when they are not null.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrorCode);
			if(instance.Part != null)
			{
				stream.WriteByte(26);
				using(var msPart = new MemoryStream())
				{
					Part.Serialize(msPart, instance.Part);
					// The length prefix has to come before the body, so the body is built first.
					// GetBuffer returns the underlying array, which can be longer than the data,
					// so only size bytes are copied.
					uint size = (uint)msPart.Length;
					ProtocolParser.WriteUInt32(stream, size);
					stream.Write(msPart.GetBuffer(), 0, (int)size);
			   	}
			}
			if(instance.Reward != null)
			{
				stream.WriteByte(34);
				using(var msReward = new MemoryStream())
				{
					Reward.Serialize(msReward, instance.Reward);
					uint size = (uint)msReward.Length;
					ProtocolParser.WriteUInt32(stream, size);
					stream.Write(msReward.GetBuffer(), 0, (int)size);
			   	}
			}
		}
		
		public static byte[] SerializeToBytes(ExchangeEquipS2C instance)
		{
			using(var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
	}
	
}
