/*
 * Converts a building-upgrade reply between an object and protobuf wire bytes, with error code as
 * field 1, an optional BuildingInfo as field 2 and main-building experience as field 3. Reading
 * overloads without an instance argument allocate one and delegate to the overloads that do the
 * reading. Byte arrays are wrapped in a MemoryStream first. Serialize writes fields 1 to 3 in
 * order, and SerializeToBytes copies the result out of a MemoryStream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class BuildingUpgradeS2C
	{
		public BuildingUpgradeS2C()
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

		public static BuildingUpgradeS2C Deserialize(Stream stream)
		{
			var instance = new BuildingUpgradeS2C();
			Deserialize(stream, instance);
			return instance;
		}

		public static BuildingUpgradeS2C DeserializeLengthDelimited(Stream stream)
		{
			var instance = new BuildingUpgradeS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static BuildingUpgradeS2C DeserializeLength(Stream stream, int length)
		{
			var instance = new BuildingUpgradeS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static BuildingUpgradeS2C Deserialize(byte[] buffer)
		{
			var instance = new BuildingUpgradeS2C();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static BuildingUpgradeS2C Deserialize(byte[] buffer, BuildingUpgradeS2C instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Ends only when ReadByte returns -1, so any bytes after the message are parsed as part of
		/// it. The single-byte keys 8, 18 and 24 are handled directly.
		/// </summary>
		public static BuildingUpgradeS2C Deserialize(Stream stream, BuildingUpgradeS2C instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
					// The cast from the 64-bit varint keeps the low 32 bits, which restores
					// negative error codes that were written sign-extended.
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 18:
					// When BuildingInfo already exists, the nested message is merged into it. Any
					// values it already had are kept unless the input overwrites them.
					if (instance.BuildingInfo == null)
						instance.BuildingInfo = BuildingInfo.DeserializeLengthDelimited(stream);
					else
						BuildingInfo.DeserializeLengthDelimited(stream, instance.BuildingInfo);
					continue;
					case 24:
					instance.MainBuildExp = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}

				// Unmatched bytes start keys that are handled generically: field 0 throws, and any
				// other field is skipped according to its wire type.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint fieldId = key.Field;
				if (fieldId == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static BuildingUpgradeS2C DeserializeLengthDelimited(Stream stream, BuildingUpgradeS2C instance)
		{
			// The prefix gives the message length. The loop stops when Position reaches the
			// resulting end, and throws if a read carried it beyond that point.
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

		public static BuildingUpgradeS2C DeserializeLength(Stream stream, int length, BuildingUpgradeS2C instance)
		{
			// Bounded like the length-delimited form, but the length comes from the caller and no
			// prefix is consumed.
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

		public static void Serialize(Stream stream, BuildingUpgradeS2C instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			// Omitted when null, so a reader leaves its BuildingInfo as it was. ErrCode and
			// MainBuildExp are written regardless of value.
			if (instance.BuildingInfo != null)
			{
				stream.WriteByte(18);
				using (var msInstanceBuildingInfo = new MemoryStream())
				{
					BuildingInfo.Serialize(msInstanceBuildingInfo, instance.BuildingInfo);
					// Length is the scratch stream's data size, not its buffer's capacity, which
					// is why the write below is bounded by it.
					uint sizeInstanceBuildingInfo = (uint)msInstanceBuildingInfo.Length;
					ProtocolParser.WriteUInt32(stream, sizeInstanceBuildingInfo);
					stream.Write(msInstanceBuildingInfo.GetBuffer(), 0, (int)sizeInstanceBuildingInfo);
				}
			}

			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.MainBuildExp);
		}

		public static byte[] SerializeToBytes(BuildingUpgradeS2C instance)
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
