/*
 * Converts a building-creation reply between an object and protobuf wire bytes: an error code, an
 * optional nested BuildingInfo and a main-building experience value, under field numbers 1, 2 and
 * 3. Each overload without an instance argument creates an empty object and passes it to the
 * overload that does the reading. The byte-array forms wrap the buffer in a MemoryStream first.
 * Serialize writes the fields in field-number order, and SerializeToBytes gathers that output into
 * an array.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class BuildingCreateS2C
	{
		public BuildingCreateS2C()
		{
		}

		public int ErrCode {
			get;
			set;
		}

		public BuildingInfo BuildingInfo {
			get;
			set;
		}

		public int MainBuildExp {
			get;
			set;
		}

		public static BuildingCreateS2C Deserialize(Stream stream)
		{
			var instance = new BuildingCreateS2C();
			Deserialize(stream, instance);
			return instance;
		}

		public static BuildingCreateS2C DeserializeLengthDelimited(Stream stream)
		{
			var instance = new BuildingCreateS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static BuildingCreateS2C DeserializeLength(Stream stream, int length)
		{
			var instance = new BuildingCreateS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static BuildingCreateS2C Deserialize(byte[] buffer)
		{
			var instance = new BuildingCreateS2C();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static BuildingCreateS2C Deserialize(byte[] buffer, BuildingCreateS2C instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until ReadByte reports end of stream, so the stream must hold this message alone.
		/// A key byte is the field number shifted left three bits, OR'd with the wire type: 8 is
		/// field 1 varint, 18 is field 2 length-delimited and 24 is field 3 varint.
		/// </summary>
		public static BuildingCreateS2C Deserialize(Stream stream, BuildingCreateS2C instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
					// The varint is read as 64 bits and cast to int, so a negative ErrCode,
					// written as a sign-extended ulong, reads back unchanged.
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 18:
					// An existing BuildingInfo, whether from a repeated field 2 or a reused
					// instance, is merged into rather than replaced.
					if (instance.BuildingInfo == null)
						instance.BuildingInfo = BuildingInfo.DeserializeLengthDelimited(stream);
					else
						BuildingInfo.DeserializeLengthDelimited(stream, instance.BuildingInfo);
					continue;
					case 24:
					instance.MainBuildExp = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}

				// Other bytes begin keys this type does not handle, such as field numbers above
				// 15, whose keys span several bytes. Such a value is skipped according to its wire
				// type, and field number 0 is rejected as corrupt input.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint fieldId = key.Field;
				if (fieldId == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static BuildingCreateS2C DeserializeLengthDelimited(Stream stream, BuildingCreateS2C instance)
		{
			// A varint byte count comes first. Adding the position after it gives the absolute
			// end, which requires a seekable stream.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Landing exactly on the limit ends the message; being past it means the last
				// value crossed the boundary.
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
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 18:
					if (instance.BuildingInfo == null)
						instance.BuildingInfo = BuildingInfo.DeserializeLengthDelimited(stream);
					else
						BuildingInfo.DeserializeLengthDelimited(stream, instance.BuildingInfo);
					continue;
					case 24:
					instance.MainBuildExp = (int)ProtocolParser.ReadUInt64(stream);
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

		public static BuildingCreateS2C DeserializeLength(Stream stream, int length, BuildingCreateS2C instance)
		{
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
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 18:
					if (instance.BuildingInfo == null)
						instance.BuildingInfo = BuildingInfo.DeserializeLengthDelimited(stream);
					else
						BuildingInfo.DeserializeLengthDelimited(stream, instance.BuildingInfo);
					continue;
					case 24:
					instance.MainBuildExp = (int)ProtocolParser.ReadUInt64(stream);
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

		public static void Serialize(Stream stream, BuildingCreateS2C instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			if (instance.BuildingInfo != null)
			{
				stream.WriteByte(18);
				// The nested message is written to a scratch stream first because its length must
				// come before its body. GetBuffer can be longer than the data, so only
				// sizeInstanceBuildingInfo bytes are copied.
				using (var msInstanceBuildingInfo = new MemoryStream())
				{
					BuildingInfo.Serialize(msInstanceBuildingInfo, instance.BuildingInfo);
					uint sizeInstanceBuildingInfo = (uint)msInstanceBuildingInfo.Length;
					ProtocolParser.WriteUInt32(stream, sizeInstanceBuildingInfo);
					stream.Write(msInstanceBuildingInfo.GetBuffer(), 0, (int)sizeInstanceBuildingInfo);
				}
			}

			// MainBuildExp is written even when zero. For example, 300 becomes 24 followed by the
			// varint bytes 0xAC 0x02.
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MainBuildExp);
		}

		public static byte[] SerializeToBytes(BuildingCreateS2C instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public const int ErrCodeFieldID = 1;

		public const int BuildingInfoFieldID = 2;

		public const int MainBuildExpFieldID = 3;
	}
}
