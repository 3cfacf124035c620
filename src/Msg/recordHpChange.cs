/*
 * Carries an HP change between a source and a destination unit in Protocol Buffers form, with the
 * new HP as a float and a reason code. The creating and byte-array overloads pass to three stream
 * readers that differ only in their stop rule: end of stream, a varint length prefix, or a given
 * length. Serialize writes the four fields in order, and SerializeToBytes collects them into an
 * array.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;
using System;

namespace Msg
{
	[System.Serializable()]
	public class RecordHpChange
	{
		public const int SrcUnitFieldID = 1;

		public const int DesUnitFieldID = 2;

		/// <summary>
		/// DesHp is field 3 with the fixed 32-bit wire type 5, so its key byte is 3 times 8 plus 5,
		/// which is 29. The other keys use wire type 0, giving 8, 16 and 32.
		/// </summary>
		public const int DesHpFieldID = 3;

		public const int HpChangeReasonFieldID = 4;

		public int SrcUnit { get; set; }

		public int DesUnit { get; set; }

		public float DesHp { get; set; }

		public int HpChangeReason { get; set; }

		public RecordHpChange()
		{
		}

		public static RecordHpChange Deserialize(Stream stream)
		{
			RecordHpChange instance = new RecordHpChange();
			Deserialize(stream, instance);
			return instance;
		}

		public static RecordHpChange DeserializeLengthDelimited(Stream stream)
		{
			RecordHpChange instance = new RecordHpChange();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RecordHpChange DeserializeLength(Stream stream, int length)
		{
			RecordHpChange instance = new RecordHpChange();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RecordHpChange Deserialize(byte[] buffer)
		{
			RecordHpChange instance = new RecordHpChange();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RecordHpChange Deserialize(byte[] buffer, RecordHpChange instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RecordHpChange Deserialize(Stream stream, RecordHpChange instance)
		{
			// Used only to read the four raw bytes of DesHp. The varints are read straight from
			// the stream, and both move the same position.
			System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);
			while (true)
			{
				int num = stream.ReadByte();
				if (num == -1)
				{
					// End of stream ends the record, so the stream must hold nothing after it.
					// Absent fields keep the values the instance already had.
					break;
				}
				switch (num)
				{
				case 8:
					instance.SrcUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 16:
					instance.DesUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 29:
					instance.DesHp = binaryReader.ReadSingle();
					continue;
				case 32:
					// The varint is cast to int, keeping its low 32 bits.
					instance.HpChangeReason = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				// Keys not matched above are finished by ReadKey from this byte, and SkipKey jumps
				// over their values using the wire type.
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

		public static RecordHpChange DeserializeLengthDelimited(Stream stream, RecordHpChange instance)
		{
			System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);
			// The length prefix is read before Position is sampled, so the end offset excludes the
			// prefix bytes.
			long num = (long)ProtocolParser.ReadUInt32(stream);
			num += stream.Position;
			while (true)
			{
				// Leaving exactly at the computed end is the normal exit. Past it, a value
				// overlapped the boundary and the read throws rather than returning the record.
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
					instance.SrcUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 16:
					instance.DesUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 29:
					instance.DesHp = binaryReader.ReadSingle();
					continue;
				case 32:
					instance.HpChangeReason = (int)ProtocolParser.ReadUInt64(stream);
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

		public static RecordHpChange DeserializeLength(Stream stream, int length, RecordHpChange instance)
		{
			System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);
			// The caller gives the length with no prefix, so the stream must be positioned at the
			// first key.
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
					instance.DesUnit = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				case 29:
					instance.DesHp = binaryReader.ReadSingle();
					continue;
				case 32:
					instance.HpChangeReason = (int)ProtocolParser.ReadUInt64(stream);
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

		public static void Serialize(Stream stream, RecordHpChange instance)
		{
			System.IO.BinaryWriter binaryWriter = new System.IO.BinaryWriter(stream);
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SrcUnit);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.DesUnit);
			stream.WriteByte(29);
			// Writes DesHp as four little-endian bytes after key 29, the layout ReadSingle
			// expects.
			binaryWriter.Write(instance.DesHp);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.HpChangeReason);
		}

		public static byte[] SerializeToBytes(RecordHpChange instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
