/*
 * Reads and writes a passive-skill record in Protocol Buffers form: the source unit, a talent id,
 * an on or off flag and a destination unit. Every field is a varint, so no BinaryReader or
 * BinaryWriter is needed. The convenience overloads end in three stream readers that stop at end
 * of stream, after a varint length prefix, or after a caller-given length. Serialize writes all
 * four fields in field order.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System;

namespace Msg
{
	[System.Serializable()]
	public class RecordPassiveSkill
	{
		/// <summary>
		/// Key bytes are the field number times 8 with varint wire type 0: 8, 16, 24 and 32.
		/// </summary>
		public const int SrcUnitFieldID = 1;

		public const int TalentIdFieldID = 2;

		public const int ActiveFieldID = 3;

		public const int DesUnitFieldID = 4;

		public int SrcUnit { get; set; }

		public int TalentId { get; set; }

		public bool Active { get; set; }

		public int DesUnit { get; set; }

		public RecordPassiveSkill()
		{
		}

		public static RecordPassiveSkill Deserialize(Stream stream)
		{
			RecordPassiveSkill instance = new RecordPassiveSkill();
			Deserialize(stream, instance);
			return instance;
		}

		public static RecordPassiveSkill DeserializeLengthDelimited(Stream stream)
		{
			RecordPassiveSkill instance = new RecordPassiveSkill();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RecordPassiveSkill DeserializeLength(Stream stream, int length)
		{
			RecordPassiveSkill instance = new RecordPassiveSkill();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RecordPassiveSkill Deserialize(byte[] buffer)
		{
			RecordPassiveSkill instance = new RecordPassiveSkill();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Fields not in the buffer keep the values the instance had before the call.
		/// </summary>
		public static RecordPassiveSkill Deserialize(byte[] buffer, RecordPassiveSkill instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RecordPassiveSkill Deserialize(Stream stream, RecordPassiveSkill instance)
		{
			while (true)
			{
				int num = stream.ReadByte();
				if (num == -1)
				{
					break;
				}
				switch (num)
				{
				case 8:
					instance.SrcUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 16:
					// The 64-bit varint is cast to int, keeping the low 32 bits. A negative id
					// written by Serialize as a ten-byte varint reads back unchanged.
					instance.TalentId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					instance.Active = ProtocolParser.ReadBool(stream);
					continue;
				case 32:
					instance.DesUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				// Any unmatched key byte goes to ReadKey to finish the key and to SkipKey to step
				// over its value. Field number 0 is rejected as corrupt input.
				Key key = ProtocolParser.ReadKey((byte)num, stream);
				uint field = key.Field;
				if (field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static RecordPassiveSkill DeserializeLengthDelimited(Stream stream, RecordPassiveSkill instance)
		{
			// The length prefix is read first and the end offset is counted from just after it, so
			// a prefix of 8 at position 0 stops reading at 9.
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (true)
			{
				if (stream.Position >= num)
				{
					if (stream.Position == num)
					{
						break;
					}
					throw new System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Hitting end of stream before that offset throws, since the declared length was
				// not delivered.
				if (keyByte == -1)
				{
					throw new EndOfStreamException();
				}
				switch (keyByte)
				{
				case 8:
					instance.SrcUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 16:
					instance.TalentId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					instance.Active = ProtocolParser.ReadBool(stream);
					continue;
				case 32:
					instance.DesUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static RecordPassiveSkill DeserializeLength(Stream stream, int length, RecordPassiveSkill instance)
		{
			// The caller gives the length and there is no prefix. A length of 0 returns at once
			// with the instance unchanged.
			long num = stream.Position + (long)length;
			while (true)
			{
				if (stream.Position >= num)
				{
					if (stream.Position == num)
					{
						break;
					}
					throw new System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					throw new System.IO.EndOfStreamException();
				}
				switch (keyByte)
				{
				case 8:
					instance.SrcUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 16:
					instance.TalentId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					instance.Active = ProtocolParser.ReadBool(stream);
					continue;
				case 32:
					instance.DesUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint field = key.Field;
				if (field == 0)
				{
					throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static void Serialize(Stream stream, RecordPassiveSkill instance)
		{
			// All four fields are written even at default values, so a fresh instance still
			// produces four keys.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SrcUnit);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.TalentId);
			stream.WriteByte(24);
			ProtocolParser.WriteBool(stream, instance.Active);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.DesUnit);
		}

		public static byte[] SerializeToBytes(RecordPassiveSkill instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
