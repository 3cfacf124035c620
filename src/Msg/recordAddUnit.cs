/*
 * Turns a five-field unit record into Protocol Buffers bytes and back, using the SilentOrbit
 * ProtocolParser helpers. The one-line overloads create an instance or wrap a byte array in a
 * MemoryStream, then defer to three stream readers. Those readers differ only in where they stop:
 * at end of stream, after a varint length prefix, or after a caller-given byte count. Serialize
 * writes all five fields in field-number order.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System;

namespace Msg
{
	[System.Serializable()]
	public class RecordAddUnit
	{
		/// <summary>
		/// Each key byte below is the field number shifted left three bits plus the wire type.
		/// IsBuilding, field 1 as varint type 0, gives 8, and UnitHp, field 4 as fixed 32-bit type
		/// 5, gives 37.
		/// </summary>
		public const int IsBuildingFieldID = 1;

		public const int BuildOrLeaderTypeFieldID = 2;

		public const int UnitIdFieldID = 3;

		public const int UnitHpFieldID = 4;

		public const int SideIdFieldID = 5;

		public bool IsBuilding { get; set; }

		public int BuildOrLeaderType { get; set; }

		public int UnitId { get; set; }

		public float UnitHp { get; set; }

		public int SideId { get; set; }

		public RecordAddUnit()
		{
		}

		public static RecordAddUnit Deserialize(Stream stream)
		{
			RecordAddUnit instance = new RecordAddUnit();
			Deserialize(stream, instance);
			return instance;
		}

		public static RecordAddUnit DeserializeLengthDelimited(Stream stream)
		{
			RecordAddUnit instance = new RecordAddUnit();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RecordAddUnit DeserializeLength(Stream stream, int length)
		{
			RecordAddUnit instance = new RecordAddUnit();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RecordAddUnit Deserialize(byte[] buffer)
		{
			RecordAddUnit instance = new RecordAddUnit();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RecordAddUnit Deserialize(byte[] buffer, RecordAddUnit instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RecordAddUnit Deserialize(Stream stream, RecordAddUnit instance)
		{
			// Only UnitHp goes through this reader. The varint fields are read by ProtocolParser
			// on the same stream, so both share one position.
			System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);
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
					instance.IsBuilding = ProtocolParser.ReadBool(stream);
					continue;
				case 16:
					// The 64-bit varint is cast to int, keeping the low 32 bits. A negative value
					// that Serialize wrote sign-extended, such as -1 as ten bytes, reads back as
					// -1.
					instance.BuildOrLeaderType = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					instance.UnitId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 37:
					instance.UnitHp = binaryReader.ReadSingle();
					continue;
				case 40:
					instance.SideId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				// Other bytes begin a key this switch does not match, such as an unknown field or
				// a multi-byte key. ReadKey finishes the key from this byte and SkipKey discards
				// its value so the next key lines up.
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

		public static RecordAddUnit DeserializeLengthDelimited(Stream stream, RecordAddUnit instance)
		{
			System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);
			// The end offset is taken after the prefix is read. A prefix of 10 at position 0
			// leaves Position at 1, so reading stops at 11.
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (true)
			{
				// Stopping exactly at the end offset is the only normal exit. Overshooting means a
				// value crossed the boundary, which throws.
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
					throw new EndOfStreamException();
				}
				switch (keyByte)
				{
				case 8:
					instance.IsBuilding = ProtocolParser.ReadBool(stream);
					continue;
				case 16:
					instance.BuildOrLeaderType = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					instance.UnitId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 37:
					instance.UnitHp = binaryReader.ReadSingle();
					continue;
				case 40:
					instance.SideId = (int)ProtocolParser.ReadUInt64(stream);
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

		public static RecordAddUnit DeserializeLength(Stream stream, int length, RecordAddUnit instance)
		{
			System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);
			// No prefix is read here, and a length of 0 returns the instance untouched.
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
					instance.IsBuilding = ProtocolParser.ReadBool(stream);
					continue;
				case 16:
					instance.BuildOrLeaderType = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 24:
					instance.UnitId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 37:
					instance.UnitHp = binaryReader.ReadSingle();
					continue;
				case 40:
					instance.SideId = (int)ProtocolParser.ReadUInt64(stream);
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

		public static void Serialize(Stream stream, RecordAddUnit instance)
		{
			// Fields are written even when they hold default values, so a fresh instance still
			// yields five keys.
			System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(stream);
			stream.WriteByte(8);
			ProtocolParser.WriteBool(stream, instance.IsBuilding);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildOrLeaderType);
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.UnitId);
			stream.WriteByte(37);
			// Writes four little-endian bytes, matching the fixed 32-bit type in key 37 and
			// ReadSingle in the readers.
			binaryWriter.Write(instance.UnitHp);
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SideId);
		}

		public static byte[] SerializeToBytes(RecordAddUnit instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
