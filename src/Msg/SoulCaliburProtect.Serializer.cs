/*
 * Reads and writes a message of two integers, SoulCaliburId and Type, in the protocol buffer wire
 * format as a partial of the SoulCaliburProtect data class. Each public reader creates or takes an
 * instance and hands off to one of three loops. Deserialize(Stream, instance) stops at end of
 * stream, DeserializeLengthDelimited first reads a varint byte count, and DeserializeLength takes
 * the count from the caller. Serialize always writes both fields, so SoulCaliburId 5 and Type 2
 * become the bytes 08 05 10 02. Reading into an existing instance overwrites only the fields found
 * in the input.
 */
using System.IO;
using System;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{
	public partial class SoulCaliburProtect
	{
		public const int SoulCaliburIdFieldID = 1;
		public const int TypeFieldID = 2;
		public static SoulCaliburProtect Deserialize(Stream stream)
		{
			var instance = new SoulCaliburProtect();
			SoulCaliburProtect.Deserialize(stream, instance);
			return instance;
		}
		
		public static SoulCaliburProtect DeserializeLengthDelimited(Stream stream)
		{
			SoulCaliburProtect instance = new SoulCaliburProtect();
			SoulCaliburProtect.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static SoulCaliburProtect DeserializeLength(Stream stream, int length)
		{
			SoulCaliburProtect instance = new SoulCaliburProtect();
			SoulCaliburProtect.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static SoulCaliburProtect Deserialize(byte[] buffer)
		{
			var instance = new SoulCaliburProtect();
			using (var ms = new MemoryStream(buffer))
				SoulCaliburProtect.Deserialize(ms, instance);
			return instance;
		}
		
		public static SoulCaliburProtect Deserialize(byte[] buffer, SoulCaliburProtect instance)
		{
			using (var ms = new MemoryStream(buffer))
				SoulCaliburProtect.Deserialize(ms, instance);
			return instance;
		}

		public static SoulCaliburProtect Deserialize(Stream stream, SoulCaliburProtect instance)
		{
			// Only end of stream ends this loop, so the stream must hold nothing after this
			// message.
			while (true)
			{
				int rawKey = stream.ReadByte();
				if (rawKey == -1)
					break;
				switch(rawKey)
				{
					// Key 8 is field 1 with varint wire type ((1 << 3) | 0), and key 16 is field 2
					// ((2 << 3) | 0). Matching the whole byte avoids decoding the key for the
					// expected fields.
					case 8:
						// The 64-bit varint is cut to int, so a negative value written as a
						// sign-extended ten-byte varint comes back unchanged.
						instance.SoulCaliburId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.Type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						// ReadKey finishes decoding a key whose first byte matched no case. A
						// known field number sent with another wire type also ends up here.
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
			return instance;
		}
		
		public static SoulCaliburProtect DeserializeLengthDelimited(Stream stream, SoulCaliburProtect instance)
		{
			// The prefix counts the bytes after itself, so the limit is absolute. A one-byte
			// prefix of 4 read at position 10 leaves Position at 11 and gives a limit of 15.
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
						instance.SoulCaliburId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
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
			
			// Reached when the last value read ran past the limit, instead of reading on into
			// whatever follows.
			if(stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
            		return instance;
		}


		public static SoulCaliburProtect DeserializeLength(Stream stream, int length, SoulCaliburProtect instance)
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
						instance.SoulCaliburId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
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

		public static void Serialize(Stream stream, SoulCaliburProtect instance)
		{
			// A negative int cast to ulong is sign-extended, so it is written as a ten-byte
			// varint.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SoulCaliburId);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Type);
		}
	
		public static byte[] SerializeToBytes(SoulCaliburProtect instance)
		{
            using (var ms = new MemoryStream())
			{
            	SoulCaliburProtect.Serialize(ms, instance);
				// ToArray copies only the bytes written, giving the bare message with no length
				// prefix.
				return ms.ToArray();
			}
		}
	}
	
}
