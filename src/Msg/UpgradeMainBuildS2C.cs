/*
 * Converts the main-building upgrade reply between an object and protobuf wire bytes: an error
 * code as field 1 and an optional BuildingInfo as field 2. The instance-free Deserialize overloads
 * create an empty object and forward it to the reading overloads, with byte arrays wrapped in a
 * MemoryStream first. Serialize always writes ErrCode and writes BuildingInfo only when it is set.
 * SerializeToBytes returns the written bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace Msg
{
	[global::System.Serializable]
	public class UpgradeMainBuildS2C
	{
		public UpgradeMainBuildS2C()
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

		public static UpgradeMainBuildS2C Deserialize(Stream stream)
		{
			var instance = new UpgradeMainBuildS2C();
			Deserialize(stream, instance);
			return instance;
		}

		public static UpgradeMainBuildS2C DeserializeLengthDelimited(Stream stream)
		{
			var instance = new UpgradeMainBuildS2C();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static UpgradeMainBuildS2C DeserializeLength(Stream stream, int length)
		{
			var instance = new UpgradeMainBuildS2C();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static UpgradeMainBuildS2C Deserialize(byte[] buffer)
		{
			var instance = new UpgradeMainBuildS2C();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static UpgradeMainBuildS2C Deserialize(byte[] buffer, UpgradeMainBuildS2C instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads keys until end of stream. Key 8 is field 1 as a varint and key 18 is field 2
		/// length-delimited; any other byte falls to the generic path below.
		/// </summary>
		public static UpgradeMainBuildS2C Deserialize(Stream stream, UpgradeMainBuildS2C instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				switch (keyByte)
				{
					case 8:
					instance.ErrCode = (int)ProtocolParser.ReadUInt64(stream);
					continue;
					case 18:
					// Merges into an existing BuildingInfo when one is present; otherwise it
					// allocates one from the length-delimited data.
					if (instance.BuildingInfo == null)
						instance.BuildingInfo = BuildingInfo.DeserializeLengthDelimited(stream);
					else
						BuildingInfo.DeserializeLengthDelimited(stream, instance.BuildingInfo);
					continue;
				}

				// For example, input carrying field 3 as a varint (key byte 24) lands here.
				// ReadKey yields field 3 with varint wire type, and SkipKey consumes its value
				// without storing it. A field number of 0 is treated as corrupt input.
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint fieldId = key.Field;
				if (fieldId == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static UpgradeMainBuildS2C DeserializeLengthDelimited(Stream stream, UpgradeMainBuildS2C instance)
		{
			// The leading varint is the body length. Added to the current position, it gives the
			// absolute end, so the stream must support Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Stopping exactly at the end finishes the message. Going past it means a value
				// overran the declared length, and parsing fails.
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
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint fieldId = key.Field;
				if (fieldId == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static UpgradeMainBuildS2C DeserializeLength(Stream stream, int length, UpgradeMainBuildS2C instance)
		{
			// The same bounded loop, but the caller supplies the length; a length of 0 reads
			// nothing.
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
				}

				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				uint fieldId = key.Field;
				if (fieldId == 0)
					throw new Exception("Invalid field id: 0, something went wrong in the stream");

				ProtocolParser.SkipKey(stream, key);
			}

			return instance;
		}

		public static void Serialize(Stream stream, UpgradeMainBuildS2C instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.ErrCode);
			// The nested body is serialized to a scratch stream so its length can be written
			// before it. Only Length bytes of GetBuffer are copied, because the buffer may be
			// larger.
			if (instance.BuildingInfo != null)
			{
				stream.WriteByte(18);
				using (var msInstanceBuildingInfo = new MemoryStream())
				{
					BuildingInfo.Serialize(msInstanceBuildingInfo, instance.BuildingInfo);
					uint sizeInstanceBuildingInfo = (uint)msInstanceBuildingInfo.Length;
					ProtocolParser.WriteUInt32(stream, sizeInstanceBuildingInfo);
					stream.Write(msInstanceBuildingInfo.GetBuffer(), 0, (int)sizeInstanceBuildingInfo);
				}
			}
		}

		public static byte[] SerializeToBytes(UpgradeMainBuildS2C instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public const int ErrCodeFieldID = 1;

		public const int BuildingInfoFieldID = 2;
	}
}
