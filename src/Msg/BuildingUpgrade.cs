/*
 * Converts a building-upgrade request between an object and protobuf wire bytes: a building type
 * under field 1 and an IsMoney flag under field 2. The instance-free overloads create an empty
 * object and forward it to the reading overloads, with byte arrays wrapped in a MemoryStream
 * first. Serialize emits both fields, and SerializeToBytes returns them as an array.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class BuildingUpgrade
	{
		public BuildingUpgrade()
		{
		}

		public int BuildType {
			get;
			set;
		}

		public bool IsMoney {
			get;
			set;
		}

		public static BuildingUpgrade Deserialize(Stream stream)
		{
			var instance = new BuildingUpgrade();
			Deserialize(stream, instance);
			return instance;
		}

		public static BuildingUpgrade DeserializeLengthDelimited(Stream stream)
		{
			var instance = new BuildingUpgrade();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static BuildingUpgrade DeserializeLength(Stream stream, int length)
		{
			var instance = new BuildingUpgrade();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static BuildingUpgrade Deserialize(byte[] buffer)
		{
			var instance = new BuildingUpgrade();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static BuildingUpgrade Deserialize(byte[] buffer, BuildingUpgrade instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Loops until end of stream, so nothing may follow the message. Key 8 is field 1 as a
		/// varint and key 16 is field 2 as a varint. Fields absent from the input keep whatever the
		/// instance already held.
		/// </summary>
		public static BuildingUpgrade Deserialize(Stream stream, BuildingUpgrade instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
					instance.BuildType = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 16:
					instance.IsMoney = ProtocolParser.ReadBool(stream);
					continue;
				}

				// Any other key is decoded in full and rejected if its field number is 0.
				// Otherwise its value is skipped by wire type, so unknown fields do not stop
				// parsing.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint fieldId = key.Field;
				if (fieldId == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static BuildingUpgrade DeserializeLengthDelimited(Stream stream, BuildingUpgrade instance)
		{
			// The byte-count prefix is turned into an absolute end position, so the stream must
			// report Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 8:
					instance.BuildType = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 16:
					instance.IsMoney = ProtocolParser.ReadBool(stream);
					continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint fieldId = key.Field;
				if (fieldId == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static BuildingUpgrade DeserializeLength(Stream stream, int length, BuildingUpgrade instance)
		{
			// The caller gives the byte count directly. A length of 0 returns the instance
			// untouched, and reading past the end throws.
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					case 8:
					instance.BuildType = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 16:
					instance.IsMoney = ProtocolParser.ReadBool(stream);
					continue;
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint fieldId = key.Field;
				if (fieldId == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static void Serialize(Stream stream, BuildingUpgrade instance)
		{
			// Both fields are always written, default values included. BuildType 5 with IsMoney
			// true produces the bytes 08 05 10 01.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.BuildType);
			stream.WriteByte(16);
			ProtocolParser.WriteBool(stream, instance.IsMoney);
		}

		public static byte[] SerializeToBytes(BuildingUpgrade instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The field IDs match the keys read above, since key = field &lt;&lt; 3 | wire type; field
		/// 2 as a varint is therefore 16.
		/// </summary>
		public const int BuildTypeFieldID = 1;

		public const int IsMoneyFieldID = 2;
	}
}
