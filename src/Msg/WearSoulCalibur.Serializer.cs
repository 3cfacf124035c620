/*
 * Reads and writes a message of three integers, LeaderId, SoulCaliburId and Type, in protocol
 * buffer wire format as fields 1, 2 and 3. The public readers create or accept an instance and
 * hand off to three loops. These stop at end of stream, after the byte count in a varint prefix,
 * or after a length given by the caller. Serialize writes all three fields in field order, so
 * LeaderId 3, SoulCaliburId 7 and Type 1 encode as 08 03 10 07 18 01. Fields missing from the
 * input keep the instance's earlier values.
 */
using System.IO;
using System;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{
	public partial class WearSoulCalibur
	{
		public const int LeaderIdFieldID = 1;
		public const int SoulCaliburIdFieldID = 2;
		public const int TypeFieldID = 3;
		public static WearSoulCalibur Deserialize(Stream stream)
		{
			var instance = new WearSoulCalibur();
			WearSoulCalibur.Deserialize(stream, instance);
			return instance;
		}
		
		public static WearSoulCalibur DeserializeLengthDelimited(Stream stream)
		{
			WearSoulCalibur instance = new WearSoulCalibur();
			WearSoulCalibur.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static WearSoulCalibur DeserializeLength(Stream stream, int length)
		{
			WearSoulCalibur instance = new WearSoulCalibur();
			WearSoulCalibur.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static WearSoulCalibur Deserialize(byte[] buffer)
		{
			var instance = new WearSoulCalibur();
			using (var ms = new MemoryStream(buffer))
				WearSoulCalibur.Deserialize(ms, instance);
			return instance;
		}
		
		public static WearSoulCalibur Deserialize(byte[] buffer, WearSoulCalibur instance)
		{
			using (var ms = new MemoryStream(buffer))
				WearSoulCalibur.Deserialize(ms, instance);
			return instance;
		}

		public static WearSoulCalibur Deserialize(Stream stream, WearSoulCalibur instance)
		{
			// Only end of stream stops this loop, so a message inside a larger stream must be read
			// with a bounded overload.
			while (true)
			{
				int rawKey = stream.ReadByte();
				if (rawKey == -1)
					break;
				switch(rawKey)
				{
					// Keys 8, 16 and 24 are fields 1, 2 and 3 with varint wire type (field << 3).
					// A repeated key overwrites, so the last occurrence wins.
					case 8:
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.SoulCaliburId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// ReadKey finishes keys whose first byte matched no case, including
						// multi-byte keys for field numbers above 15.
						Key key = ProtocolParser.ReadKey((byte)rawKey, stream);
						switch(key.Field)
						{
							// Field 0 cannot occur in valid input, so the stream is treated as
							// corrupt.
							case 0:
								throw new Exception("Invalid field id: 0, something went wrong in the stream");
							default:
								ProtocolParser.SkipKey(stream, key); // Unknown field
								break;
						}
						break;
				}
			}
			return instance;
		}
		
		public static WearSoulCalibur DeserializeLengthDelimited(Stream stream, WearSoulCalibur instance)
		{
			// The limit is the prefixed count plus the position after the prefix. With prefix 06
			// at position 0 the limit is 7, exactly the six bytes of the example message.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while(stream.Position < limit)
			{
				int rawKey = stream.ReadByte();
				switch(rawKey)
				{
					case -1:
						throw new System.IO.EndOfStreamException();
					case 8:
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.SoulCaliburId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)rawKey, stream);
						switch(key.Field)
						{
							case 0:
								throw new Exception("Invalid field id: 0, something went wrong in the stream");
							default:
								ProtocolParser.SkipKey(stream, key); // Unknown field
break;
						}
						break;
				}
			}
			
			// Thrown when a value read straddled the limit, leaving Position past it.
			if(stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
            		return instance;
		}


		public static WearSoulCalibur DeserializeLength(Stream stream, int length, WearSoulCalibur instance)
		{
			// A length of 0 skips the loop and returns the instance untouched.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int rawKey = stream.ReadByte();
				switch(rawKey)
				{
					case -1:
						throw new System.IO.EndOfStreamException();
					case 8:
						instance.LeaderId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.SoulCaliburId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)rawKey, stream);
						switch(key.Field)
						{
							case 0:
								throw new Exception("Invalid field id: 0, something went wrong in the stream");
							default:
								ProtocolParser.SkipKey(stream, key); // Unknown field
break;
						}
						break;
				}
			}
			
			if(stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
            		return instance;
		}

		public static void Serialize(Stream stream, WearSoulCalibur instance)
		{
			// All three fields are written even when zero. A negative int cast to ulong becomes a
			// ten-byte varint.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.LeaderId);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SoulCaliburId);
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
		}
	
		public static byte[] SerializeToBytes(WearSoulCalibur instance)
		{
            using (var ms = new MemoryStream())
			{
            	WearSoulCalibur.Serialize(ms, instance);
				// ToArray returns only the written bytes, without a length prefix.
				return ms.ToArray();
			}
		}
	}
	
}
