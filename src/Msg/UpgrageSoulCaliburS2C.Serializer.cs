/*
 * Encodes and decodes a response that holds an error code, an optional nested SoulCalibur and a
 * repeated list of integer ids, in protocol buffer wire format. The three read loops differ only
 * in where they stop: at end of stream, after a varint length prefix, or after a length given by
 * the caller. Each loop first makes sure EatSoulCaliburIds is a list so that repeated entries can
 * be appended. The nested message is read and written through SoulCalibur's own length-delimited
 * methods. Serialize always writes the error code, writes the nested message only when it is not
 * null, and writes one key per list element.
 */
using System.Collections.Generic;
using System.IO;
using System;
using SilentOrbit.ProtocolBuffers;
namespace Msg
{
	public partial class UpgrageSoulCaliburS2C
	{
		public const int ErrCodeFieldID = 1;
		public const int SoulCaliburInfoFieldID = 2;
		public const int EatSoulCaliburIdsFieldID = 3;
		public static UpgrageSoulCaliburS2C Deserialize(Stream stream)
		{
			var instance = new UpgrageSoulCaliburS2C();
			UpgrageSoulCaliburS2C.Deserialize(stream, instance);
			return instance;
		}
		
		public static UpgrageSoulCaliburS2C DeserializeLengthDelimited(Stream stream)
		{
			UpgrageSoulCaliburS2C instance = new UpgrageSoulCaliburS2C();
			UpgrageSoulCaliburS2C.DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static UpgrageSoulCaliburS2C DeserializeLength(Stream stream, int length)
		{
			UpgrageSoulCaliburS2C instance = new UpgrageSoulCaliburS2C();
			UpgrageSoulCaliburS2C.DeserializeLength(stream, length, instance);
			return instance;
		}

		public static UpgrageSoulCaliburS2C Deserialize(byte[] buffer)
		{
			var instance = new UpgrageSoulCaliburS2C();
			using (var ms = new MemoryStream(buffer))
				UpgrageSoulCaliburS2C.Deserialize(ms, instance);
			return instance;
		}
		
		public static UpgrageSoulCaliburS2C Deserialize(byte[] buffer, UpgrageSoulCaliburS2C instance)
		{
			using (var ms = new MemoryStream(buffer))
				UpgrageSoulCaliburS2C.Deserialize(ms, instance);
			return instance;
		}

		public static UpgrageSoulCaliburS2C Deserialize(Stream stream, UpgrageSoulCaliburS2C instance)
		{
			// The list is created only when null. An existing list is kept and new ids are
			// appended after its entries, so reusing an instance adds up ids across calls.
			if (instance.EatSoulCaliburIds == null)
				instance.EatSoulCaliburIds = new List<int>();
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
					// reader consumes its own length prefix.
					case 18:
						// An object that is already present is passed to
						// SoulCalibur.DeserializeLengthDelimited rather than replaced.
						if(instance.SoulCaliburInfo == null)
						{
							instance.SoulCaliburInfo = SoulCalibur.DeserializeLengthDelimited(stream);
						}
						else
						{
							SoulCalibur.DeserializeLengthDelimited(stream, instance.SoulCaliburInfo);
						}
						continue;
					// Key 24 is field 3 as a varint ((3 << 3) | 0). Each occurrence adds exactly
					// one id, so three ids arrive as three separate keys.
					case 24:
						instance.EatSoulCaliburIds.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)rawKey, stream);
						switch(key.Field)
						{
							// Field number 0 is not valid in the wire format, so seeing it means
							// the reader is misaligned or the input is corrupt.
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
		
		public static UpgrageSoulCaliburS2C DeserializeLengthDelimited(Stream stream, UpgrageSoulCaliburS2C instance)
		{
			if (instance.EatSoulCaliburIds == null)
				instance.EatSoulCaliburIds = new List<int>();
			// The limit becomes the prefixed byte count plus the position just after the prefix.
			// Position must be readable on this stream.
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
						if(instance.SoulCaliburInfo == null)
						{
							instance.SoulCaliburInfo = SoulCalibur.DeserializeLengthDelimited(stream);
						}
						else
						{
							SoulCalibur.DeserializeLengthDelimited(stream, instance.SoulCaliburInfo);
						}
						continue;
					case 24:
						instance.EatSoulCaliburIds.Add((int)ProtocolParser.ReadUInt64(stream));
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
			
			// Thrown when the last value or nested message read crossed the limit.
			if(stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
            		return instance;
		}


		/// <summary>
		/// The caller supplies the byte count here, and the stream must report its Position.
		/// </summary>
		public static UpgrageSoulCaliburS2C DeserializeLength(Stream stream, int length, UpgrageSoulCaliburS2C instance)
		{
			if (instance.EatSoulCaliburIds == null)
				instance.EatSoulCaliburIds = new List<int>();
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
						if(instance.SoulCaliburInfo == null)
						{
							instance.SoulCaliburInfo = SoulCalibur.DeserializeLengthDelimited(stream);
						}
						else
						{
							SoulCalibur.DeserializeLengthDelimited(stream, instance.SoulCaliburInfo);
						}
						continue;
					case 24:
						instance.EatSoulCaliburIds.Add((int)ProtocolParser.ReadUInt64(stream));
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

		public static void Serialize(Stream stream, UpgrageSoulCaliburS2C instance)
		{
			// The error code is written even when it is zero, so every encoded message starts with
			// key 8.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			if(instance.SoulCaliburInfo != null)
			{
				// The length prefix has to come before the nested bytes, so the nested message is
				// first encoded into a scratch stream to learn its size.
				stream.WriteByte(18);			
	            using (var ms1 = new MemoryStream())
	            {
	            	SoulCalibur.Serialize(ms1, instance.SoulCaliburInfo);
	            	uint length1 = (uint)ms1.Length;
		           	ProtocolParser.WriteUInt32(stream, length1);
		          	// GetBuffer returns the scratch stream's underlying array, which may be longer
		          	// than the data, so only length1 bytes are copied.
		          	stream.Write(ms1.GetBuffer(), 0, (int)length1);
	            }
			}
			// Each id gets its own key 24, which is the form the readers accept. A null or empty
			// list writes nothing.
			if(instance.EatSoulCaliburIds != null)			foreach (var kvp in instance.EatSoulCaliburIds)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)kvp);
			}
		}
	
		public static byte[] SerializeToBytes(UpgrageSoulCaliburS2C instance)
		{
            using (var ms = new MemoryStream())
			{
            	UpgrageSoulCaliburS2C.Serialize(ms, instance);
				// ToArray copies only the bytes written, with no outer length prefix.
				return ms.ToArray();
			}
		}
	}
	
}
