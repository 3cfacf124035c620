/*
 * Encodes and decodes a response that holds an error code, an optional nested LeaderInfo and a
 * repeated list of nested SoulCalibur messages. Every read loop first makes sure SoulCaliburInfo
 * is a list, then dispatches on the key byte: 8 for the error code, 18 for LeaderInfo and 26 for
 * each SoulCalibur entry. The loops differ only in stopping at end of stream, after a length
 * prefix, or after a given length. Nested messages go through their own length-delimited readers
 * and writers. Serialize writes the error code, then LeaderInfo when it is set, then one
 * length-prefixed block per list entry.
 */
using System.Collections.Generic;
using System.IO;
using System;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{
	public partial class WearSoulCaliburS2C
	{
		public const int ErrCodeFieldID = 1;
		public const int LeaderInfoFieldID = 2;
		public const int SoulCaliburInfoFieldID = 3;
		public static WearSoulCaliburS2C Deserialize(Stream stream)
		{
			var instance = new WearSoulCaliburS2C();
			WearSoulCaliburS2C.Deserialize(stream, instance);
			return instance;
		}
		
		public static WearSoulCaliburS2C DeserializeLengthDelimited(Stream stream)
		{
			WearSoulCaliburS2C instance = new WearSoulCaliburS2C();
			WearSoulCaliburS2C.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static WearSoulCaliburS2C DeserializeLength(Stream stream, int length)
		{
			WearSoulCaliburS2C instance = new WearSoulCaliburS2C();
			WearSoulCaliburS2C.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static WearSoulCaliburS2C Deserialize(byte[] buffer)
		{
			var instance = new WearSoulCaliburS2C();
			using (var ms = new MemoryStream(buffer))
				WearSoulCaliburS2C.Deserialize(ms, instance);
			return instance;
		}
		
		public static WearSoulCaliburS2C Deserialize(byte[] buffer, WearSoulCaliburS2C instance)
		{
			using (var ms = new MemoryStream(buffer))
				WearSoulCaliburS2C.Deserialize(ms, instance);
			return instance;
		}

		public static WearSoulCaliburS2C Deserialize(Stream stream, WearSoulCaliburS2C instance)
		{
			// An existing list is kept, and decoded entries are appended after whatever it already
			// holds.
			if (instance.SoulCaliburInfo == null)
				instance.SoulCaliburInfo = new List<SoulCalibur>();
			while (true)
			{
				int rawKey = stream.ReadByte();
				if (rawKey == -1)
					break;
				switch(rawKey)
				{
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Key 18 is field 2 with length-delimited wire type ((2 << 3) | 2). The nested
					// reader takes its own length prefix.
					case 18:
						// A LeaderInfo already on the instance is passed to its reader instead of
						// being replaced by a new object.
						if(instance.LeaderInfo == null)
						{
							instance.LeaderInfo = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
						}
						else
						{
							Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
						}
						continue;
					// Key 26 is field 3, length-delimited ((3 << 3) | 2). Each occurrence always
					// adds a freshly read SoulCalibur, so two such keys give two list entries.
					case 26:
						instance.SoulCaliburInfo.Add(SoulCalibur.DeserializeLengthDelimited(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)rawKey, stream);
						switch(key.Field)
						{
							// Field number 0 is invalid on the wire, so the input is treated as
							// misaligned or corrupt.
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
		
		public static WearSoulCaliburS2C DeserializeLengthDelimited(Stream stream, WearSoulCaliburS2C instance)
		{
			if (instance.SoulCaliburInfo == null)
				instance.SoulCaliburInfo = new List<SoulCalibur>();
			// The limit is the prefixed byte count plus the position right after the prefix, so
			// the stream must report Position.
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
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.LeaderInfo == null)
						{
							instance.LeaderInfo = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
						}
						else
						{
							Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
						}
						continue;
					case 26:
						instance.SoulCaliburInfo.Add(SoulCalibur.DeserializeLengthDelimited(stream));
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
			
			// Thrown when the last nested message or value read crossed the limit.
			if(stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
            		return instance;
		}


		public static WearSoulCaliburS2C DeserializeLength(Stream stream, int length, WearSoulCaliburS2C instance)
		{
			if (instance.SoulCaliburInfo == null)
				instance.SoulCaliburInfo = new List<SoulCalibur>();
			// The caller's length is measured from the current Position. A length of 0 reads
			// nothing.
			long limit = stream.Position + length;
			while(stream.Position < limit)
			{
				int rawKey = stream.ReadByte();
				switch(rawKey)
				{
					case -1:
						throw new System.IO.EndOfStreamException();
					case 8:
						instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						if(instance.LeaderInfo == null)
						{
							instance.LeaderInfo = Msg.LeaderInfo.DeserializeLengthDelimited(stream);
						}
						else
						{
							Msg.LeaderInfo.DeserializeLengthDelimited(stream, instance.LeaderInfo);
						}
						continue;
					case 26:
						instance.SoulCaliburInfo.Add(SoulCalibur.DeserializeLengthDelimited(stream));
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

		public static void Serialize(Stream stream, WearSoulCaliburS2C instance)
		{
			// The error code is always written, even when it is zero.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			if(instance.LeaderInfo != null)
			{
				stream.WriteByte(18);			
	            // The nested message is encoded into a scratch stream first because its byte
	            // length must be written before its bytes.
	            using (var ms1 = new MemoryStream())
	            {
	            	Msg.LeaderInfo.Serialize(ms1, instance.LeaderInfo);
	            	uint length1 = (uint)ms1.Length;
		           	ProtocolParser.WriteUInt32(stream, length1);
		          	// Only length1 bytes are copied because GetBuffer's array can be longer than
		          	// the data written.
		          	stream.Write(ms1.GetBuffer(), 0, (int)length1);
	            }
			}
			// Each entry gets its own key 26, its own length prefix and its own scratch stream. A
			// null list writes nothing.
			if(instance.SoulCaliburInfo != null)			foreach (var kvp in instance.SoulCaliburInfo)
			{
				stream.WriteByte(26);			
	            using (var ms1 = new MemoryStream())
	            {
	            	SoulCalibur.Serialize(ms1, kvp);
	            	uint length1 = (uint)ms1.Length;
		           	ProtocolParser.WriteUInt32(stream, length1);
		          	stream.Write(ms1.GetBuffer(), 0, (int)length1);
	            }
			}
		}
	
		public static byte[] SerializeToBytes(WearSoulCaliburS2C instance)
		{
            using (var ms = new MemoryStream())
			{
            	WearSoulCaliburS2C.Serialize(ms, instance);
				// ToArray copies only the written bytes, without an outer length prefix.
				return ms.ToArray();
			}
		}
	}
	
}
