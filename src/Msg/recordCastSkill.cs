/*
 * Encodes a skill-cast record as Protocol Buffers bytes and reads it back: a source unit, a list
 * of target units and a skill id. The byte-array and instance-creating overloads all end in one of
 * three stream readers. These stop at end of stream, after a varint length prefix, or after a
 * caller-given length. Each reader first makes sure TargetList exists, then appends one target per
 * occurrence of key 16.
 */
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System;

namespace Msg
{
	[System.Serializable()]
	public class RecordCastSkill
	{
		public const int SrcUnitFieldID = 1;

		public const int TargetListFieldID = 2;

		public const int SkillIdFieldID = 3;

		public int SrcUnit { get; set; }

		/// <summary>
		/// Repeated field 2. Serialize writes each element under its own key rather than as one
		/// packed block.
		/// </summary>
		public List<int> TargetList { get; set; }

		public int SkillId { get; set; }

		public RecordCastSkill()
		{
		}

		public static RecordCastSkill Deserialize(Stream stream)
		{
			RecordCastSkill instance = new RecordCastSkill();
			Deserialize(stream, instance);
			return instance;
		}

		public static RecordCastSkill DeserializeLengthDelimited(Stream stream)
		{
			RecordCastSkill instance = new RecordCastSkill();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static RecordCastSkill DeserializeLength(Stream stream, int length)
		{
			RecordCastSkill instance = new RecordCastSkill();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static RecordCastSkill Deserialize(byte[] buffer)
		{
			RecordCastSkill instance = new RecordCastSkill();
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RecordCastSkill Deserialize(byte[] buffer, RecordCastSkill instance)
		{
			using (var ms = new System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static RecordCastSkill Deserialize(Stream stream, RecordCastSkill instance)
		{
			// A caller-supplied instance may have a null list. An existing list is kept, so
			// decoding into a reused instance appends to the targets it already holds.
			if (instance.TargetList == null)
			{
				instance.TargetList = new List<int>();
			}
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
					// Only key 16, field 2 as a varint, adds a target. A packed field 2 arrives
					// with key 18, is not matched, and is skipped by SkipKey.
					instance.TargetList.Add((int)ProtocolParser.ReadUInt64(stream));
					continue;
				case 24:
					instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				// Unmatched keys are parsed from this first byte and their values skipped. A field
				// number of 0 means the stream is out of step.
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

		public static RecordCastSkill DeserializeLengthDelimited(Stream stream, RecordCastSkill instance)
		{
			if (instance.TargetList == null)
			{
				instance.TargetList = new List<int>();
			}
			// The bound counts from the position after the prefix, so a prefix of 6 read at
			// position 0 ends reading at position 7.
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
				// Running out of bytes before the declared length ends is an error here, unlike in
				// the unbounded reader.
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
					instance.TargetList.Add((int)ProtocolParser.ReadUInt64(stream));
					continue;
				case 24:
					instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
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

		public static RecordCastSkill DeserializeLength(Stream stream, int length, RecordCastSkill instance)
		{
			if (instance.TargetList == null)
			{
				instance.TargetList = new List<int>();
			}
			// With a given length there is no prefix. Reaching exactly Position plus length ends
			// the loop, and going past it throws.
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
					instance.TargetList.Add((int)ProtocolParser.ReadUInt64(stream));
					continue;
				case 24:
					instance.SkillId = (int)ProtocolParser.ReadUInt64(stream);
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

		public static void Serialize(Stream stream, RecordCastSkill instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SrcUnit);
			// A null list writes no key 16 at all, which reads back as an empty list. Otherwise
			// targets go out in list order, and a target of -1 becomes a ten-byte varint.
			if (instance.TargetList != null)
			{
				foreach (int current in instance.TargetList)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)current);
				}
			}
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SkillId);
		}

		public static byte[] SerializeToBytes(RecordCastSkill instance)
		{
			using (var ms = new System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
